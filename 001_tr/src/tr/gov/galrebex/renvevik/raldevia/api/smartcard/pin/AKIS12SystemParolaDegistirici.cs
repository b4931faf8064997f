/*
 * Changes the PIN or PUK through the base class's channel. After base._init, it sends a single ISO
 * 7816-4 CHANGE REFERENCE DATA command (INS 0x24, P1 1) whose P2 is 1 for the PIN and 2 for the
 * PUK. The new value is sent as given, with no digit encoding or old-value prefix. Only
 * CardException is wrapped in RALDEVIAException; other exceptions pass through unchanged.
 */
using IKVM.Attributes;
using javax.smartcardio;
using tr.gov.galrebex.renvevik.raldevia.api.common;

namespace tr.gov.galrebex.renvevik.raldevia.api.smartcard.pin
{
	public class AKIS12SystemParolaDegistirici : AKIS12UserParolaDegistirici
	{
		private static readonly string[] Messages;

		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException" })]
		public override void pinDegistir(byte[] aYeniPin)
		{
			try
			{
				base._init();
				base.mResponse = base.mChannel.transmit(new CommandAPDU(0, 36, 1, 1, aYeniPin));
				this._checkResult(base.mResponse);
			}
			catch (CardException cause)
			{
				throw new RALDEVIAException(Messages[1], cause);
			}
		}

		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException" })]
		public override void pukDegistir(byte[] aYeniPuk)
		{
			try
			{
				base._init();
				base.mResponse = base.mChannel.transmit(new CommandAPDU(0, 36, 1, 2, aYeniPuk));
				this._checkResult(base.mResponse);
			}
			catch (CardException cause)
			{
				throw new RALDEVIAException(Messages[0], cause);
			}
		}

		public AKIS12SystemParolaDegistirici()
		{
		}

		public static void EnsureInitialized()
		{
		}

		/// <summary>
		/// Uses the same positional five-mask XOR unmasking as the other classes, with this class's
		/// own masks, followed by interning.
		/// </summary>
		private static string Decode(string text)
		{
			char[] chars = text.ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				int mask;
				switch (i % 5)
				{
				case 0:
					mask = 14;
					break;
				case 1:
					mask = 11;
					break;
				case 2:
					mask = 81;
					break;
				case 3:
					mask = 111;
					break;
				default:
					mask = 38;
					break;
				}
				chars[i] = (char)(chars[i] ^ mask);
			}
			return string.Intern(new string(chars));
		}

		static AKIS12SystemParolaDegistirici()
		{
			// The base type initializer runs before this type builds its message table.
			AKIS12UserParolaDegistirici.RunTypeInitializer();
			Messages = new string[]
			{
				Decode(""),
				Decode("")
			};
		}
	}
}
