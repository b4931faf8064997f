namespace tr.gov.galrebex.renvevik.raldevia.api.signature.config
{
	/// <summary>HTTP settings for downloads (resolvers, CRL/OCSP/timestamp clients): timeout, proxy and basic authentication.</summary>
	public class HttpConfig : BaseConfigElement
	{
		private string mBasicAuthenticationUsername;
		private string mBasicAuthenticationPassword;
		private int mConnectionTimeoutInMilliseconds;
		private string mProxyHost;
		private string mProxyPort;
		private string mProxyUsername;
		private string mProxyPassword;

		public HttpConfig()
		{
		}

		public HttpConfig(org.w3c.dom.Element aElement) : base(aElement)
		{
		}

		public virtual string getBasicAuthenticationUsername() { return this.mBasicAuthenticationUsername; }
		public virtual void setBasicAuthenticationUsername(string aValue) { this.mBasicAuthenticationUsername = aValue; }
		public virtual string getBasicAuthenticationPassword() { return this.mBasicAuthenticationPassword; }
		public virtual void setBasicAuthenticationPassword(string aValue) { this.mBasicAuthenticationPassword = aValue; }
		public virtual int getConnectionTimeoutInMilliseconds() { return this.mConnectionTimeoutInMilliseconds; }
		public virtual void setConnectionTimeoutInMilliseconds(int aValue) { this.mConnectionTimeoutInMilliseconds = aValue; }
		public virtual string getProxyHost() { return this.mProxyHost; }
		public virtual void setProxyHost(string aValue) { this.mProxyHost = aValue; }
		public virtual string getProxyPort() { return this.mProxyPort; }
		public virtual void setProxyPort(string aValue) { this.mProxyPort = aValue; }
		public virtual string getProxyUsername() { return this.mProxyUsername; }
		public virtual void setProxyUsername(string aValue) { this.mProxyUsername = aValue; }
		public virtual string getProxyPassword() { return this.mProxyPassword; }
		public virtual void setProxyPassword(string aValue) { this.mProxyPassword = aValue; }
	}
}
