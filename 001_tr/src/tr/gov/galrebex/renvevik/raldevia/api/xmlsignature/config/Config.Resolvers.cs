namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.config
{
	public partial class Config
	{
		private ResolversConfig mResolversConfig = new ResolversConfig(new java.util.ArrayList());

		public virtual ResolversConfig getResolversConfig() { return this.mResolversConfig; }
		public virtual void setResolversConfig(ResolversConfig aConfig) { this.mResolversConfig = aConfig; }
	}
}
