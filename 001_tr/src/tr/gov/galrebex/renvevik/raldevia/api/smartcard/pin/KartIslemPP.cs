/*
 * Holds a SmartOp together with the current PIN and PUK strings, so a password changer can read
 * them back later. PKCS11ParolaDegistirici checks for this exact type and sends its calls to the
 * SmartOp branch.
 */
using System;
namespace tr.gov.galrebex.renvevik.raldevia.api.smartcard.pin
{
	/// <summary>
	/// The three fields are set once in the constructor and are only read afterwards, through the
	/// getters.
	/// </summary>
	public class KartIslemPP : global::java.lang.Object, IParolaParametre
	{
		private global::tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.SmartOp mKartIslem;
		private string mVarsayilanSifre;
		private string mVarsayilanPuk;
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public KartIslemPP(global::tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.SmartOp aKartIslem, string aVarsayilanSifre, string aVarsayilanPuk)
		{
			{
				mKartIslem = aKartIslem;
				mVarsayilanSifre = aVarsayilanSifre;
				mVarsayilanPuk = aVarsayilanPuk;
			}
		}

		public virtual global::tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.SmartOp getMKartIslem()
		{
			return mKartIslem;
		}

		public virtual string getMVarsayilanSifre()
		{
			return mVarsayilanSifre;
		}

		public virtual string getMVarsayilanPuk()
		{
			return mVarsayilanPuk;
		}
	}
}
