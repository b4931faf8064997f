/*
 * Serves as the base for changers that replace a card's PIN or PUK by sending raw APDUs, leaving
 * the actual pinDegistir and pukDegistir steps to subclasses. init must run first: it accepts only
 * an APDUPP, then keeps that parameter, the card's basic channel and its byte array. _phaseControl
 * then sends one fixed command on that channel, and _checkResult turns any non-success status into
 * a RALDEVIAException. Error texts come from a table built once in the static constructor.
 */
using System;
using java.lang;
using javax.smartcardio;
using tr.gov.galrebex.renvevik.raldevia.api.common;
using tr.gov.galrebex.renvevik.raldevia.api.smartcard.pin;
using ikvm.@internal;

namespace tr.gov.galrebex.renvevik.raldevia.api.smartcard.pin
{
	public abstract class AKISParolaDegistirici : java.lang.Object, KartParolaDegistirici
	{
		protected internal CardChannel mChannel;

		protected internal Card mCard;

		protected internal ResponseAPDU mResponse;

		protected internal byte[] mSPIN;

		protected internal APDUPP mParametre;

		public static int DefaultFlags;

		private static string[] messages;

		public abstract void pinDegistir(byte[] yeniSifre);

		public abstract void pukDegistir(byte[] pukKilidiAcmaKodu);

		public static void ResetState() { }

		protected internal virtual void _checkResult(ResponseAPDU aAPDU)
		{
			// 36864 is 0x9000, the ISO 7816 status word for normal completion; any other status
			// throws, with the status appended in hex.
			if (aAPDU.getSW() != 36864)
			{
				string text = new StringBuilder().append(messages[3]).append(Integer.toHexString(aAPDU.getSW())).toString();
				throw new RALDEVIAException(text);
			}
		}

		public AKISParolaDegistirici()
		{
		}

		public virtual void init(IParolaParametre aParametre)
		{
			// Any parameter type other than APDUPP is rejected, and the message names both the
			// expected and the actual class.
			if (!(aParametre is APDUPP))
			{
				string text = new StringBuilder().append(messages[2]).append(ClassLiteral<APDUPP>.Value.toString())
					.append(messages[1])
					.append(ikvm.runtime.Util.getClassFromObject(aParametre).toString())
					.toString();
				throw new IllegalArgumentException(text);
			}
			mParametre = (APDUPP)aParametre;
			// _phaseControl transmits on this channel, so calling it before init leaves mChannel
			// null.
			mChannel = mParametre.getMCard().getBasicChannel();
			mSPIN = mParametre.getMSPIN();
		}

		protected internal virtual void _phaseControl()
		{
			try
			{
				// Sends class 0x80, instruction 9, P1 0, P2 2 with no data; only a CardException
				// from transmit is wrapped, while a status failure from _checkResult propagates
				// unwrapped.
				mResponse = mChannel.transmit(new CommandAPDU(128, 9, 0, 2));
				_checkResult(mResponse);
			}
			catch (CardException t)
			{
				string text = messages[0];
				throw new RALDEVIAException(text, t);
			}
		}

		static AKISParolaDegistirici()
		{
			// Index 0 is used for transmit failure, 1 and 2 around the class names in init, and 3
			// before the hex status.
			string[] array = new string[4];
			array[0] = DecodeMessage("tajG\u0019Gfe@\u000Eke+M\u001Dthy_\u0019j)cU\u0008e)dX\tś}~");
			array[1] = DecodeMessage("$}bD\u0015jmn\u0014\u0018anbXRClgQ\u0012$}bD\\>");
			array[2] = DecodeMessage("");
			array[3] = DecodeMessage("WfeA\u001F$mdS\u000EqejZ\u001Diho]F");
			messages = array;
		}

		private static string DecodeMessage(string text)
		{
			char[] chars = text.ToCharArray();
			// Each character is XORed with a key cycling 4, 9, 11, 52, 124 by position mod 5; for
			// example, index 7 gives 7 mod 5 = 2, so its key is 11.
			for (int i = 0; i < chars.Length; i++)
			{
				int key;
				switch (i % 5)
				{
				case 0:
					key = 4;
					break;
				case 1:
					key = 9;
					break;
				case 2:
					key = 11;
					break;
				case 3:
					key = 52;
					break;
				default:
					key = 124;
					break;
				}
				chars[i] = (char)(chars[i] ^ key);
			}
			// Interning lets equal decoded texts share one string instance.
			return string.Intern(new string(chars));
		}
	}
}
