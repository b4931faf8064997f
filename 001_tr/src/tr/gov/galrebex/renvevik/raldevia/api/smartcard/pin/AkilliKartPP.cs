/*
 * Holds a smart card object, a session id and two default strings as an IParolaParametre; every
 * field is set only in the constructor and has no setter. AKISParolaDegistirici.init rejects this
 * type, since it accepts only APDUPP.
 */
using System;
using tr.gov.galrebex.renvevik.raldevia.api.smartcard.pin;
using tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11;

namespace tr.gov.galrebex.renvevik.raldevia.api.smartcard.pin
{
	public class AkilliKartPP : java.lang.Object, IParolaParametre
	{
		private ISmartCard mAkilliKart;

		/// <summary>
		/// The session id is stored exactly as given, with no check on its value.
		/// </summary>
		private long mSessionID;

		private string mVarsayilanSifre;

		private string mVarsayilanPuk;

		public AkilliKartPP(ISmartCard aAkilliKart, long aSessionID, string aVarsayilanSifre, string aVarsayilanPuk)
		{
			mAkilliKart = aAkilliKart;
			mSessionID = aSessionID;
			mVarsayilanSifre = aVarsayilanSifre;
			mVarsayilanPuk = aVarsayilanPuk;
		}

		public virtual ISmartCard getMAkilliKart()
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
	}
}
