namespace tr.gov.galrebex.renvevik.raldevia.api.infra.directory
{
	/// <summary>
	/// Directory settings held as given: address, port, directory type, bind user and password, and the
	/// store's directory record fields (number, mode, working point, search and RDN options, default flag).
	/// </summary>
	public class StaticDirectoryInfo : java.lang.Object, DirectoryInfo
	{
		private readonly long mDizinNo;
		private readonly string mIP;
		private readonly int mPort;
		private readonly int mDizinMod;
		private readonly string mType;
		private readonly string mDizinCalismaNoktasi;
		private readonly bool mDizindeMailIleAramaYap;
		private readonly bool mDizindeRdnTekillestir;
		private readonly bool mVarsayilan;
		private readonly string mUserName;
		private readonly string mUserPassword;

		public StaticDirectoryInfo(string aIP, int aPort, string aType, string aUserName, string aUserPassword)
			: this(0L, aIP, aPort, 0, aType, null, false, false, false, aUserName, aUserPassword)
		{
		}

		public StaticDirectoryInfo(long aDizinNo, string aIP, int aPort, int aDizinMod, string aType, string aDizinCalismaNoktasi, bool aDizindeMailIleAramaYap, bool aDizindeRdnTekillestir, bool aVarsayilan, string aUserName, string aUserPassword)
		{
			mDizinNo = aDizinNo;
			mIP = aIP;
			mPort = aPort;
			mDizinMod = aDizinMod;
			mType = aType;
			mDizinCalismaNoktasi = aDizinCalismaNoktasi;
			mDizindeMailIleAramaYap = aDizindeMailIleAramaYap;
			mDizindeRdnTekillestir = aDizindeRdnTekillestir;
			mVarsayilan = aVarsayilan;
			mUserName = aUserName;
			mUserPassword = aUserPassword;
		}

		public virtual long getDizinNo() { return mDizinNo; }

		public virtual string getIP() { return mIP; }

		public virtual int getPort() { return mPort; }

		public virtual int getDizinMod() { return mDizinMod; }

		public virtual string getType() { return mType; }

		public virtual string getDizinCalismaNoktasi() { return mDizinCalismaNoktasi; }

		public virtual bool isDizindeMailIleAramaYap() { return mDizindeMailIleAramaYap; }

		public virtual bool isDizindeRdnTekillestir() { return mDizindeRdnTekillestir; }

		public virtual bool isVarsayilan() { return mVarsayilan; }

		public virtual string getUserName() { return mUserName; }

		public virtual string getUserPassword() { return mUserPassword; }
	}
}
