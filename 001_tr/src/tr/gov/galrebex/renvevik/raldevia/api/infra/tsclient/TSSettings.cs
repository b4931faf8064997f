namespace tr.gov.galrebex.renvevik.raldevia.api.infra.tsclient
{
	using DigestAlg = tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.DigestAlg;

	/// <summary>
	/// Settings of a timestamp server: its address, the digest algorithm of the imprint, the connection
	/// timeout, and the customer number and password that make the identity header when the server wants one.
	/// </summary>
	public class TSSettings : java.lang.Object
	{
		/// <summary>Connection timeout in milliseconds unless set.</summary>
		public const int DEFAULT_CONNECTION_TIMEOUT = 20000;

		private readonly string hostUrl;
		private readonly long customerID;
		private readonly string customerPassword;
		private readonly DigestAlg digestAlg;
		private readonly bool useIdentity;
		private int connectionTimeOut = DEFAULT_CONNECTION_TIMEOUT;

		/// <summary>A server that stamps without identifying the customer.</summary>
		public TSSettings(string aHostUrl, DigestAlg aDigestAlg)
		{
			hostUrl = aHostUrl;
			customerID = -1L;
			customerPassword = null;
			digestAlg = aDigestAlg;
			useIdentity = false;
		}

		/// <summary>A server that wants the customer's identity with every request.</summary>
		public TSSettings(string aHostUrl, long aCustomerID, string aCustomerPassword, DigestAlg aDigestAlg)
		{
			hostUrl = aHostUrl;
			customerID = aCustomerID;
			customerPassword = aCustomerPassword;
			digestAlg = aDigestAlg;
			useIdentity = true;
		}

		public virtual string getHostUrl() { return hostUrl; }

		public virtual long getCustomerID() { return customerID; }

		public virtual string getCustomerPassword() { return customerPassword; }

		public virtual DigestAlg getDigestAlg() { return digestAlg; }

		public virtual bool isUseIdentity() { return useIdentity; }

		public virtual int getConnectionTimeOut() { return connectionTimeOut; }

		public virtual void setConnectionTimeOut(int aConnectionTimeOut) { connectionTimeOut = aConnectionTimeOut; }
	}
}
