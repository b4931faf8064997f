using tr.gov.galrebex.renvevik.raldevia.api.crypto.alg;

namespace tr.gov.galrebex.renvevik.raldevia.api.signature.config
{
	/// <summary>The timestamp server to use: its URL, the customer id and password, and the digest algorithm of the requests.</summary>
	public class TimestampConfig : BaseConfigElement
	{
		private string mHost;
		private string mUserId;
		private string mPassword;
		private DigestAlg mDigestAlg;

		public TimestampConfig(org.w3c.dom.Element aElement) : base(aElement)
		{
		}

		public TimestampConfig(string aHost, string aUserId, string aPassword, DigestAlg aDigestAlg)
		{
			this.mHost = aHost;
			this.mUserId = aUserId;
			this.mPassword = aPassword;
			this.mDigestAlg = aDigestAlg;
		}

		public virtual string getHost() { return this.mHost; }
		public virtual string getUserId() { return this.mUserId; }
		public virtual string getPassword() { return this.mPassword; }
		public virtual DigestAlg getDigestAlg() { return this.mDigestAlg ?? DigestAlg.SHA256; }

		/// <summary>The timestamp client settings (an empty or non-numeric user id means no customer identity).</summary>
		public virtual tr.gov.galrebex.renvevik.raldevia.api.infra.tsclient.TSSettings getSettings()
		{
			long customerId;
			if (this.mUserId != null && long.TryParse(this.mUserId, out customerId))
			{
				return new tr.gov.galrebex.renvevik.raldevia.api.infra.tsclient.TSSettings(this.mHost, customerId, this.mPassword, this.getDigestAlg());
			}
			return new tr.gov.galrebex.renvevik.raldevia.api.infra.tsclient.TSSettings(this.mHost, this.getDigestAlg());
		}
	}
}
