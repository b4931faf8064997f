namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.config
{
	public partial class Config
	{
		private AlgorithmsConfig mAlgorithmsConfig;

		partial void initAlgorithms()
		{
			this.mAlgorithmsConfig = new AlgorithmsConfig();
		}

		public virtual AlgorithmsConfig getAlgorithmsConfig() { return this.mAlgorithmsConfig; }
		public virtual void setAlgorithmsConfig(AlgorithmsConfig aConfig) { this.mAlgorithmsConfig = aConfig; }
	}
}
