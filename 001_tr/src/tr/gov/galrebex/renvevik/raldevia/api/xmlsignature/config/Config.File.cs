using IKVM.Attributes;

namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.config
{
	public partial class Config
	{
		/// <summary>
		/// Settings read from a configuration file: the file is read as the generic signature configuration and its
		/// algorithm, HTTP, locale, timestamp and parameter settings are taken over the way the XML provider converts them.
		/// </summary>
		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.signature.config.ConfigurationException" })]
		public Config(string aConfigPath) : this(new tr.gov.galrebex.renvevik.raldevia.api.signature.config.Config(aConfigPath))
		{
		}

		private Config(tr.gov.galrebex.renvevik.raldevia.api.signature.config.Config c)
		{
			this.initDefaults();
			this.mAlgorithmsConfig = new AlgorithmsConfig(c.getAlgorithmsConfig());
			this.mHttpConfig = new HttpConfig(c.getHttpConfig());
			this.mLocaleConfig = new LocaleConfig(c.getLocaleConfig());
			this.mTimestampConfig = new TimestampConfig(c.getTimestampConfig());
			this.mParameters.setAddTimestampValidationData(true);
			this.mParameters.setWriteReferencedValidationDataToFileOnUpgrade(c.getParameters().isWriteReferencedValidationDataToFileOnUpgrade());
		}
	}
}
