/*
 * Carries the inputs for a password change in one of three shapes, chosen by the constructor used.
 * The first is a SmartCard with a session ID and the current PIN and PUK. The second is a SmartOp
 * with the current PIN and PUK. The third is a smartcardio Card with a directory name and PUK
 * bytes. Fields that the chosen constructor does not set keep their defaults, null references and
 * a session ID of 0. Callers should read only the getters that match the constructor they used.
 */
using System;
namespace tr.gov.galrebex.renvevik.raldevia.api.smartcard.pin
{
	public class ParolaParametre : global::java.lang.Object
	{
		private global::tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.SmartOp mKartIslem;
		private global::tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.SmartCard mAkilliKart;
		/// <summary>
		/// Set only by the SmartCard constructor; otherwise it stays 0.
		/// </summary>
		private long mSessionID;
		private string mVarsayilanSifre;
		private string mVarsayilanPuk;
		private string mDizinAdi;
		/// <summary>
		/// Filled from the aPuk argument of the Card constructor. getMSPIN returns this same array
		/// reference, so changes made through it are visible here.
		/// </summary>
		private byte[] mSPIN;
		private global::javax.smartcardio.Card mCard;
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public ParolaParametre(global::tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.SmartCard aAkilliKart, long aSessionID, string aVarsayilanSifre, string aVarsayilanPuk)
		{
			{
				mAkilliKart = aAkilliKart;
				mSessionID = aSessionID;
				mVarsayilanSifre = aVarsayilanSifre;
				mVarsayilanPuk = aVarsayilanPuk;
			}
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public ParolaParametre(global::tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.SmartOp aKartIslem, string aVarsayilanSifre, string aVarsayilanPuk)
		{
			{
				mKartIslem = aKartIslem;
				mVarsayilanSifre = aVarsayilanSifre;
				mVarsayilanPuk = aVarsayilanPuk;
			}
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public ParolaParametre(global::javax.smartcardio.Card aCard, string aDizinAdi, byte[] aPuk)
		{
			{
				// This shape sets no PIN or PUK strings, so getMVarsayilanSifre and
				// getMVarsayilanPuk return null for it.
				mCard = aCard;
				mSPIN = aPuk;
				mDizinAdi = aDizinAdi;
			}
		}

		public virtual global::tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.SmartOp getMKartIslem()
		{
			return mKartIslem;
		}

		public virtual global::tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.SmartCard getMAkilliKart()
		{
			return mAkilliKart;
		}

		public virtual long getMSessionID()
		{
			return mSessionID;
		}

		public virtual string getMVarsayilanSifre()
		{
			return mVarsayilanSifre;
		}

		public virtual string getMVarsayilanPuk()
		{
			return mVarsayilanPuk;
		}

		public virtual string getMDizinAdi()
		{
			return mDizinAdi;
		}

		public virtual byte[] getMSPIN()
		{
			return mSPIN;
		}

		public virtual global::javax.smartcardio.Card getMCard()
		{
			return mCard;
		}
	}
}
