/*
 * Extends the signature Context with one boolean, which all three constructors set to false and
 * only setSignWithTimestamp changes afterward.
 */
namespace tr.gov.galrebex.renvevik.raldevia.api.pades
{
	public class PAdESContext : tr.gov.galrebex.renvevik.raldevia.api.signature.Context
	{
		/// <summary>
		/// Read back unchanged by isSignWithTimestamp; this class never acts on the value itself.
		/// </summary>
		private bool signWithTimestamp;
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public PAdESContext(java.net.URI aBaseURI) : base(aBaseURI)
		{
			this.signWithTimestamp = false;
		}
		
		public virtual void setSignWithTimestamp(bool signWithTimestamp)
		{
			this.signWithTimestamp = signWithTimestamp;
		}
		
		/// <summary>
		/// With no explicit base call, C# runs the base class's parameterless constructor, so no
		/// base URI or config is passed.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public PAdESContext()
		{
			this.signWithTimestamp = false;
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public PAdESContext(java.net.URI aBaseURI, tr.gov.galrebex.renvevik.raldevia.api.signature.config.Config aConfig) : base(aBaseURI, aConfig)
		{
			this.signWithTimestamp = false;
		}
		
		public virtual bool isSignWithTimestamp()
		{
			return this.signWithTimestamp;
		}
	}
}
