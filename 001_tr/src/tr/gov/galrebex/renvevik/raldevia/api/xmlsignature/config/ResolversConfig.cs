using IKVM.Attributes;

namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.config
{
	/// <summary>The resolver classes (or instances) the engine is configured with.</summary>
	public class ResolversConfig : java.lang.Object
	{
		private readonly java.util.List mResolvers;

		public ResolversConfig(java.util.List aResolvers)
		{
			this.mResolvers = aResolvers ?? new java.util.ArrayList();
		}

		public virtual java.util.List getResolvers() { return this.mResolvers; }
	}
}
