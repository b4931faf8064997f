/*
 * Changes a card's user PIN or PUK by sending raw ISO 7816-4 APDUs over the inherited mChannel.
 * Each public method first runs _init, which verifies mSPIN, calls the inherited phase check and
 * selects a fixed directory. It then selects the directory named by mParametre and sends the
 * change command. Every transmit stores its reply in the shared mResponse field and passes it to
 * _checkResult. A CardException is rethrown as RALDEVIAException with a message from z.
 */
using IKVM.Attributes;
using System.Runtime.CompilerServices;
using tr.gov.galrebex.renvevik.raldevia.api.common;

namespace tr.gov.galrebex.renvevik.raldevia.api.smartcard.pin
{
	public class AKIS12UserParolaDegistirici : AKISParolaDegistirici
	{
		/// <summary>
		/// Filled once by the static constructor. Index 0, 1 and 2 are the failure messages for
		/// PUK, security PIN and PIN. Index 3 is appended to the directory name in select errors, 4
		/// is the hex prefix of the select command, and 5 is the directory _init selects.
		/// </summary>
		[IKVM.Attributes.Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static string[] z;

		[SpecialName, MethodImpl(MethodImplOptions.NoInlining)]
		public static void RunTypeInitializer()
		{
		}

		/// <summary>
		/// The security PIN is verified before the phase check and any selection, so a wrong mSPIN
		/// fails before any directory changes.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException" })]
		protected internal virtual void _init()
		{
			this._verifySPIN();
			this._phaseControl();
			this._selectDizin(AKIS12UserParolaDegistirici.z[5]);
		}

		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException" })]
		protected internal virtual void _selectDizin(string aDizin)
		{
			try
			{
				AKIS12UserParolaDegistirici aKIS12UserParolaDegistirici = this;
				javax.smartcardio.CardChannel channel = this.mChannel;
				// The prefix and the name are joined and parsed as one base-16 number, so aDizin
				// must be hex digits. A non-hex name throws the parser's own exception, which is
				// not wrapped here.
				aKIS12UserParolaDegistirici.mResponse = channel.transmit(new javax.smartcardio.CommandAPDU(new java.math.BigInteger(AKIS12UserParolaDegistirici.z[4] + aDizin, 16).toByteArray()));
				this._checkResult(this.mResponse);
			}
			catch (javax.smartcardio.CardException ex)
			{
				throw new RALDEVIAException(aDizin + AKIS12UserParolaDegistirici.z[3], ex);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException" })]
		private void _changePIN(byte[] aYeniPin)
		{
			try
			{
				// INS 0x24 is CHANGE REFERENCE DATA, sent with P2 0x81 and only the new PIN as
				// data.
				this.mResponse = this.mChannel.transmit(new javax.smartcardio.CommandAPDU(0, 36, 1, 129, aYeniPin));
				// Status 6984 (105, 132) makes the code retry with INS 0x2C, RESET RETRY COUNTER,
				// P1 2, and the same PIN. Whichever reply came last is the one checked.
				if (this.mResponse.getSW1() == 105 && this.mResponse.getSW2() == 132)
				{
					this.mResponse = this.mChannel.transmit(new javax.smartcardio.CommandAPDU(0, 44, 2, 129, aYeniPin));
				}
				this._checkResult(this.mResponse);
			}
			catch (javax.smartcardio.CardException ex)
			{
				throw new RALDEVIAException(AKIS12UserParolaDegistirici.z[2], ex);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException" })]
		private void _changePUK(byte[] aYeniPuk)
		{
			try
			{
				// This is the same command as for the PIN, but with P2 0x82 and no fallback.
				this.mResponse = this.mChannel.transmit(new javax.smartcardio.CommandAPDU(0, 36, 1, 130, aYeniPuk));
				this._checkResult(this.mResponse);
			}
			catch (javax.smartcardio.CardException ex)
			{
				throw new RALDEVIAException(AKIS12UserParolaDegistirici.z[0], ex);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException" })]
		protected internal virtual void _verifySPIN()
		{
			try
			{
				// INS 0x20 is VERIFY with P2 1, carrying the inherited mSPIN.
				this.mResponse = this.mChannel.transmit(new javax.smartcardio.CommandAPDU(0, 32, 0, 1, this.mSPIN));
				this._checkResult(this.mResponse);
			}
			catch (javax.smartcardio.CardException ex)
			{
				throw new RALDEVIAException(AKIS12UserParolaDegistirici.z[1], ex);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public AKIS12UserParolaDegistirici()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException" })]
		public override void pinDegistir(byte[] aYeniPin)
		{
			this._init();
			this._selectDizin(this.mParametre.getMDizinAdi());
			this._changePIN(aYeniPin);
		}

		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException" })]
		public override void pukDegistir(byte[] aYeniPuk)
		{
			this._init();
			this._selectDizin(this.mParametre.getMDizinAdi());
			this._changePUK(aYeniPuk);
		}

		/// <summary>
		/// Each char is XORed with 40, 95, 101, 121 or 89, chosen by its position mod 5, and the
		/// result is interned. For example, position 7 gives 7 % 5 = 2, so that char uses 101.
		/// </summary>
		private static string decode(string text)
		{
			char[] chars = text.ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				int key;
				switch (i % 5)
				{
				case 0:
					key = 40;
					break;
				case 1:
					key = 95;
					break;
				case 2:
					key = 101;
					break;
				case 3:
					key = 121;
					break;
				default:
					key = 89;
					break;
				}
				chars[i] = (char)(chars[i] ^ key);
			}
			return string.Intern(new string(chars));
		}

		/// <summary>
		/// The base ResetState runs first, and z is assigned only after all six entries are
		/// decoded.
		/// </summary>
		static AKIS12UserParolaDegistirici()
		{
			AKISParolaDegistirici.ResetState();
			string[] array = new string[6];
			array[0] = AKIS12UserParolaDegistirici.decode("x\n.Y=M8\u000C\n-A-\u000C\u00150Z4\0\u0017y@>\u0011\u0018yG3\u0010\n-]");
			array[1] = AKIS12UserParolaDegistirici.decode("8233417910008793417");
			array[2] = AKIS12UserParolaDegistirici.decode("x\u0016+Y=M8\u000C\n-A-\u000C\u00150Z4\0\u0017y@>\u0011\u0018yG3\u0010\n-]");
			array[3] = AKIS12UserParolaDegistirici.decode("1025001030200214300731\t00224<38055420916201100380;0660003080");
			array[4] = AKIS12UserParolaDegistirici.decode("\u0018o$Mi\u0019oUIk");
			array[5] = AKIS12UserParolaDegistirici.decode("\u001B\u0019UI");
			AKIS12UserParolaDegistirici.z = array;
		}
	}
}
