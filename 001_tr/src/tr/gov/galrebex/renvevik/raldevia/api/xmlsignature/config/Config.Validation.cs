namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.config
{
	public partial class Config
	{
		private ValidationConfig mValidationConfig;

		public virtual ValidationConfig getValidationConfig() { return this.mValidationConfig; }
		public virtual void setValidationConfig(ValidationConfig aConfig) { this.mValidationConfig = aConfig; }
	}
}
