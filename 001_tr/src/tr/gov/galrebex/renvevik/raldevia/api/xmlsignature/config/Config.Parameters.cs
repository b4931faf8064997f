namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.config
{
	public partial class Config
	{
		private Parameters mParameters;

		partial void initDefaults()
		{
			this.mParameters = new Parameters();
		}

		public virtual Parameters getParameters() { return this.mParameters; }
		public virtual void setParameters(Parameters aParameters) { this.mParameters = aParameters; }
	}
}
