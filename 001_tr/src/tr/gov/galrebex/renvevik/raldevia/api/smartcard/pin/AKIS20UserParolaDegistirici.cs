/*
 * Changes a card's user PIN or PUK through a card command library instead of raw APDUs. init must
 * run first: it builds a PC/SC transmitter for the terminal taken from mParametre and gets
 * AkisCommands from CIFFactory. Each public method then runs _init, which selects the master file
 * and a fixed directory by name and then verifies mSPIN against reference 2. Only after that is
 * the change issued. Failures are rethrown as RALDEVIAException with a message from z.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.commands;
using tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.functions;
using tr.gov.galrebex.renvevik.raldevia.api.common;

namespace tr.gov.galrebex.renvevik.raldevia.api.smartcard.pin
{
	public class AKIS20UserParolaDegistirici : AKISParolaDegistirici
	{
		/// <summary>
		/// Both fields stay null until init sets them, and every card operation here goes through
		/// AkisCommands.
		/// </summary>
		internal AbstractAkisCommands AkisCommands;
		internal ICommandTransmitter CommandTransmitter;
		/// <summary>
		/// Filled once by the static constructor. Index 0 is the directory _init selects, 5 is the
		/// charset for directory names, 4 is appended to the name in select errors, and 1, 2, 3 and
		/// 6 are messages.
		/// </summary>
		[IKVM.Attributes.Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static string[] z;

		[SpecialName, MethodImpl(MethodImplOptions.NoInlining)]
		public static void InitializeTypeData()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException" })]
		protected internal virtual void _init()
		{
			this._selectDizin(AKIS20UserParolaDegistirici.z[0]);
			this._verifySPIN();
		}

		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException" })]
		private void _changePIN(byte[] aYeniPin)
		{
			try
			{
				// A PIN change is sent as an unlock of reference 2 using mSPIN, with reference 1
				// and the new value. Any exception, not only a card error, becomes
				// RALDEVIAException.
				this.AkisCommands.unlockDFPIN((byte)2, this.mSPIN, (byte)1, aYeniPin);
			}
			catch (Exception ex)
			{
				throw new RALDEVIAException(AKIS20UserParolaDegistirici.z[6], ex);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException" })]
		private void _changePUK(byte[] aYeniPuk)
		{
			try
			{
				// A PUK change goes through changeDFPIN on reference 2, with mSPIN passed as the
				// second argument.
				this.AkisCommands.changeDFPIN((byte)2, this.mSPIN, aYeniPuk);
			}
			catch (Exception ex)
			{
				throw new RALDEVIAException(AKIS20UserParolaDegistirici.z[3], ex);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException" })]
		protected internal virtual void _selectDizin(string aDizin)
		{
			try
			{
				this.AkisCommands.selectMF();
				// The name is encoded with the charset named by z[5]. An unknown charset raises
				// UnsupportedEncodingException, which gets the same message as a card error.
				this.AkisCommands.selectDFByName(java.lang.String.instancehelper_getBytes(aDizin, AKIS20UserParolaDegistirici.z[5]));
			}
			catch (javax.smartcardio.CardException ex)
			{
				throw new RALDEVIAException(aDizin + AKIS20UserParolaDegistirici.z[4], ex);
			}
			catch (java.io.UnsupportedEncodingException ex2)
			{
				throw new RALDEVIAException(aDizin + AKIS20UserParolaDegistirici.z[4], ex2);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException" })]
		protected internal virtual void _verifySPIN()
		{
			try
			{
				this.AkisCommands.verify((byte)2, this.mSPIN, false);
			}
			catch (Exception ex)
			{
				throw new RALDEVIAException(AKIS20UserParolaDegistirici.z[1], ex);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public AKIS20UserParolaDegistirici()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void init(IParolaParametre aParametre)
		{
			base.init(aParametre);
			javax.smartcardio.CardTerminal terminal = this.mParametre.getTerminal();
			try
			{
				this.CommandTransmitter = new CommandTransmitterPCSC(terminal, false);
				this.AkisCommands = CIFFactory.getAkisCIFInstance(this.CommandTransmitter);
			}
			catch (Exception ex)
			{
				// A setup failure surfaces as an unchecked RuntimeException rather than
				// RALDEVIAException.
				throw new java.lang.RuntimeException(AKIS20UserParolaDegistirici.z[2], ex);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException" })]
		public override void pinDegistir(byte[] aYeniPin)
		{
			// No directory from the parameters is selected here; only the fixed one chosen in
			// _init is used.
			this._init();
			this._changePIN(aYeniPin);
		}

		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException" })]
		public override void pukDegistir(byte[] aYeniPuk)
		{
			this._init();
			this._changePUK(aYeniPuk);
		}

		/// <summary>
		/// This uses the same position-cycled XOR with keys 16, 51, 113, 11 and 111. For example,
		/// position 6 gives 6 % 5 = 1, so it uses 51.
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
					key = 16;
					break;
				case 1:
					key = 51;
					break;
				case 2:
					key = 113;
					break;
				case 3:
					key = 11;
					break;
				default:
					key = 111;
					break;
				}
				chars[i] = (char)(chars[i] ^ key);
			}
			return string.Intern(new string(chars));
		}

		/// <summary>
		/// The base ResetState runs first, and z is assigned only after all seven entries are
		/// decoded.
		/// </summary>
		static AKIS20UserParolaDegistirici()
		{
			AKISParolaDegistirici.ResetState();
			string[] array = new string[7];
			array[0] = AKIS20UserParolaDegistirici.decode("@x2XB!\u0006");
			array[1] = AKIS20UserParolaDegistirici.decode("");
			array[2] = AKIS20UserParolaDegistirici.decode("");
			array[3] = AKIS20UserParolaDegistirici.decode("@f:+\u000BuT\u0018x\u001ByA\u0018g\u0006bX\u0014eOxR\u0005jO\u007F_\u0004x\u001Be");
			array[4] = AKIS20UserParolaDegistirici.decode("");
			array[5] = AKIS20UserParolaDegistirici.decode("Q`2B&");
			array[6] = AKIS20UserParolaDegistirici.decode("@z?+\u000BuT\u0018x\u001ByA\u0018g\u0006bX\u0014eOxR\u0005jO\u007F_\u0004x\u001Be");
			AKIS20UserParolaDegistirici.z = array;
		}
	}
}
