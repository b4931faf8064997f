/*
 * Changes the PIN or PUK on the card over an APDU channel held by the base class. init stores the
 * system PIN from the parameters in digit-value form. Each change first verifies that PIN, then
 * runs the base phase check, then sends the change command. The PUK path first reads a status
 * record whose seventh byte decides whether to change, refuse or do nothing.
 */
using System;

using IKVM.Attributes;
using javax.smartcardio;
using tr.gov.galrebex.renvevik.raldevia.api.common;
using tr.gov.galrebex.renvevik.raldevia.api.common.util;

namespace tr.gov.galrebex.renvevik.raldevia.api.smartcard.pin
{
	public class AKIS10ParolDegistirici : AKISParolaDegistirici
	{
		private static readonly string[] Messages;

		/// <summary>
		/// Works on a copy and subtracts 48 from each byte, which turns ASCII digits into their
		/// values, so "1234" becomes 1,2,3,4. Other bytes wrap modulo 256.
		/// </summary>
		private byte[] pinEncode(byte[] oldPin)
		{
			byte[] array = new byte[oldPin.Length];
			Array.Copy(oldPin, 0, array, 0, oldPin.Length);
			for (int i = 0; i < array.Length; i++)
			{
				array[i] = (byte)(array[i] - 48);
			}
			return array;
		}

		/// <summary>
		/// Lays out [old length][old bytes][new length][new bytes]. For example, a 4-byte old value
		/// and a 6-byte new value give a 12-byte array that starts with 4 and holds 6 at index 5.
		/// </summary>
		private byte[] ChangePINData(byte[] aOldPIN, byte[] aNewPIN)
		{
			int num = 0;
			byte[] array = new byte[2 + aOldPIN.Length + aNewPIN.Length];
			array[num++] = (byte)aOldPIN.Length;
			Array.Copy(aOldPIN, 0, array, num, aOldPIN.Length);
			num += aOldPIN.Length;
			array[num++] = (byte)aNewPIN.Length;
			Array.Copy(aNewPIN, 0, array, num, aNewPIN.Length);
			return array;
		}

		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException" })]
		private void verifySPIN()
		{
			try
			{
				// Sends ISO 7816-4 VERIFY (INS 0x20) with the encoded system PIN. Only
				// CardException is wrapped here, so other exceptions pass up unchanged.
				base.mResponse = base.mChannel.transmit(new CommandAPDU(0, 32, 0, 0, base.mSPIN));
				this._checkResult(base.mResponse);
			}
			catch (CardException cause)
			{
				throw new RALDEVIAException(Messages[3], cause);
			}
		}

		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException" })]
		private void changeSPIN()
		{
			try
			{
				base.mResponse = base.mChannel.transmit(new CommandAPDU(128, 25, 5, 61, HexConverter.hexStringToByteArray(base.mParametre.getMDizinAdi())));
				this._checkResult(base.mResponse);
			}
			catch (Exception cause)
			{
				throw new RALDEVIAException(Messages[1], cause);
			}
		}

		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException" })]
		private void ChangePIN(byte[] aNewPIN)
		{
			try
			{
				// Sends INS 0x24 with P1 2. P2 is the second byte of the hex-decoded directory
				// name, so that name must decode to at least two bytes.
				base.mResponse = base.mChannel.transmit(new CommandAPDU(0, 36, 2, (int)HexConverter.hexStringToByteArray(base.mParametre.getMDizinAdi())[1], aNewPIN));
				this._checkResult(base.mResponse);
			}
			catch (Exception cause)
			{
				throw new RALDEVIAException(Messages[4], cause);
			}
		}

		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException" })]
		private byte[] _getTryCount(int aFileId1, int aFileId2)
		{
			try
			{
				// The five-argument constructor sets Ne, so aFileId2 is the expected response
				// length rather than command data.
				base.mResponse = base.mChannel.transmit(new CommandAPDU(0, 202, 1, aFileId1, aFileId2));
				this._checkResult(base.mResponse);
				byte[] data = base.mResponse.getData();
				Array.Copy(data, 0, data, 0, data.Length - 2);
				return data;
			}
			catch (Exception cause)
			{
				throw new RALDEVIAException(Messages[0], cause);
			}
		}

		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException" })]
		private void ChangePUK(byte[] aNewPUK)
		{
			try
			{
				base.mResponse = base.mChannel.transmit(new CommandAPDU(0, 36, 1, (int)HexConverter.hexStringToByteArray(base.mParametre.getMDizinAdi())[1], aNewPUK));
				this._checkResult(base.mResponse);
			}
			catch (Exception cause)
			{
				throw new RALDEVIAException(Messages[4], cause);
			}
		}

		public AKIS10ParolDegistirici()
		{
		}

		public override void init(IParolaParametre aParametre)
		{
			base.init(aParametre);
			base.mSPIN = pinEncode(base.mParametre.getMSPIN());
		}

		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException" })]
		public override void pinDegistir(byte[] aYeniPin)
		{
			byte[] array = pinEncode(aYeniPin);
			// The encoded new PIN fills both the old and the new fields of the change data.
			byte[] array2 = ChangePINData(array, array);
			verifySPIN();
			base._phaseControl();
			changeSPIN();
			ChangePIN(array2);
		}

		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException" })]
		public override void pukDegistir(byte[] aYeniPuk)
		{
			byte[] array = pinEncode(aYeniPuk);
			// The encoded system PIN fills the old-value field and the encoded new PUK fills the
			// new one.
			byte[] aNewPUK = ChangePINData(base.mSPIN, array);
			verifySPIN();
			base._phaseControl();
			byte[] array2 = this._getTryCount(4, 10);
			// Byte 6 of the status record refuses the change at 0xAA and proceeds at 0xA0; any
			// other value ends the call without a change. The read needs at least seven bytes and
			// sits outside any wrapping.
			if ((sbyte)array2[6] == -86)
			{
				throw new RALDEVIAException(Messages[2]);
			}
			if ((sbyte)array2[6] == -96)
			{
				this.ChangePUK(aNewPUK);
			}
		}

		public static void EnsureInitialized()
		{
		}

		private static string Decode(string text)
		{
			char[] chars = text.ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				int mask;
				switch (i % 5)
				{
				case 0:
					mask = 80;
					break;
				case 1:
					mask = 72;
					break;
				case 2:
					mask = 34;
					break;
				case 3:
					mask = 62;
					break;
				default:
					mask = 127;
					break;
				}
				chars[i] = (char)(chars[i] ^ mask);
			}
			return string.Intern(new string(chars));
		}

		static AKIS10ParolDegistirici()
		{
			AKISParolaDegistirici.ResetState();
			Messages = new string[]
			{
				Decode("7-Vw\u000C?\u000BCL\u001B\u0014)V_>\u001B\u0001q\u001E\u000618ēRŎ\"#GP_8)V__?$Wš\u000B%"),
				Decode("\0!L\u001E\r5;GJ\u00135%G\u001E\u00171<CMŎ"),
				Decode("\u001B)PJ_\u001F$W"),
				Decode("\0=I\u001E\t5:KX\u0006p-FW\u00135%GZ\u0016"),
				Decode("\u0013 CP\u00185hP[\u00195:GP\u001C5hF_\u000B1hJ_\u000B1;ē")
			};
		}
	}
}
