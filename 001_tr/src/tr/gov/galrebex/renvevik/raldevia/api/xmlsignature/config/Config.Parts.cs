namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.config
{
	public partial class Config
	{
		private HttpConfig mHttpConfig;
		private LocaleConfig mLocaleConfig;
		private TimestampConfig mTimestampConfig;

		public virtual HttpConfig getHttpConfig() { return this.mHttpConfig; }
		public virtual void setHttpConfig(HttpConfig aConfig) { this.mHttpConfig = aConfig; }
		public virtual LocaleConfig getLocaleConfig() { return this.mLocaleConfig; }
		public virtual void setLocaleConfig(LocaleConfig aConfig) { this.mLocaleConfig = aConfig; }
		public virtual TimestampConfig getTimestampConfig() { return this.mTimestampConfig; }
		public virtual void setTimestampConfig(TimestampConfig aConfig) { this.mTimestampConfig = aConfig; }
	}
}
