namespace tr.gov.galrebex.renvevik.raldevia.api.infra.directory
{
	using GenelDil = tr.gov.galrebex.renvevik.raldevia.api.common.bundle.GenelDil;

	/// <summary>
	/// Base of the directory tools: opens the LDAP connection (mConnection) to the directory a DirectoryInfo
	/// describes, keeps its type (mDizinTipi), and reports failures through the GenelDil messages instead of
	/// throwing, so that a tool's call returns false or null when the directory refuses.
	/// </summary>
	public class DirectoryBase : java.lang.Object
	{
		/// <summary>The messages the tools quote in their reports (GenelDil's language).</summary>
		public sealed class Messages : java.lang.Object
		{
			public string getString(string aKey)
			{
				return GenelDil.mesaj(aKey);
			}
		}

		private static readonly org.slf4j.Logger Log = org.slf4j.LoggerFactory.getLogger(global::ikvm.@internal.ClassLiteral<DirectoryBase>.Value);

		/// <summary>When set, a SampleInterface built with the preset type still takes the second type's settings.</summary>
		public static bool h;

		protected internal static Messages msRB = new Messages();

		protected internal javax.naming.directory.DirContext mConnection;

		protected internal string mDizinTipi;

		protected internal DirectoryInfo mDirectoryInfo;

		/// <summary>The text of the last failure reported, or null.</summary>
		protected internal string mMessage;

		/// <summary>Runs the static initialisation of the class (callers use it before the first instance).</summary>
		public static void InitializeStatics()
		{
		}

		public static void DoNothing()
		{
		}

		/// <summary>
		/// Connects to the directory: an ExternalDirectoryContext opens its own context; any other info gives
		/// ldap://IP:port, bound as the info's user when it has one. A refused connection is reported and leaves
		/// mConnection null (see isConnected).
		/// </summary>
		public DirectoryBase(DirectoryInfo aBB)
		{
			mDirectoryInfo = aBB;
			mDizinTipi = aBB.getType();
			try
			{
				if (aBB is ExternalDirectoryContext)
				{
					mConnection = ((ExternalDirectoryContext)aBB).openConnection();
				}
				else
				{
					java.util.Hashtable env = new java.util.Hashtable();
					env.put("java.naming.provider.url", "ldap://" + aBB.getIP() + ":" + aBB.getPort());
					if (aBB.getUserName() != null && aBB.getUserName().Length > 0)
					{
						env.put("java.naming.security.principal", aBB.getUserName());
						env.put("java.naming.security.credentials", aBB.getUserPassword() ?? "");
					}
					mConnection = new javax.naming.directory.InitialDirContext(env);
				}
			}
			catch (javax.naming.NamingException ex)
			{
				mMessage = ex.getMessage();
				Log.error("ldap://" + aBB.getIP() + ":" + aBB.getPort(), ex);
				mConnection = null;
			}
		}

		public virtual bool isConnected()
		{
			return mConnection != null;
		}

		/// <summary>Closes the connection; the tool is not connected afterwards.</summary>
		public virtual void close()
		{
			if (mConnection == null)
			{
				return;
			}
			try
			{
				mConnection.close();
			}
			catch (javax.naming.NamingException ex)
			{
				Log.warn(ex.getMessage(), ex);
			}
			mConnection = null;
		}

		/// <summary>Attribute names go to the directory trimmed and in lower case (LDAP names are case-insensitive).</summary>
		protected internal virtual string normalizeAttrName(string aAttrAdi)
		{
			if (aAttrAdi == null)
			{
				return null;
			}
			return aAttrAdi.Trim().ToLowerInvariant();
		}

		/// <summary>The text of the last failure the tool reported (null when none).</summary>
		public virtual string getMessage()
		{
			return mMessage;
		}

		protected internal virtual void _hataBildir(string aMesajKodu)
		{
			mMessage = GenelDil.mesaj(aMesajKodu);
			Log.warn(mMessage);
		}

		protected internal virtual void _hataBildir(System.Exception aHata, string aMesajKodu)
		{
			mMessage = GenelDil.mesaj(aMesajKodu);
			Log.warn(mMessage, aHata);
		}

		protected internal virtual void _hataBildir(System.Exception aHata, string aMesajKodu, object[] aArglar)
		{
			string[] args = new string[aArglar == null ? 0 : aArglar.Length];
			for (int i = 0; i < args.Length; i++)
			{
				args[i] = aArglar[i] == null ? null : java.lang.Object.instancehelper_toString(aArglar[i]);
			}
			mMessage = GenelDil.mesaj(aMesajKodu, args);
			Log.warn(mMessage, aHata);
		}

		/// <summary>A serious error: a misuse of the tool (wrong argument kinds, an unknown directory type).</summary>
		protected internal virtual void _hataBildirCiddi(string aMesajKodu)
		{
			mMessage = GenelDil.mesaj(aMesajKodu);
			Log.error(mMessage);
		}
	}
}
