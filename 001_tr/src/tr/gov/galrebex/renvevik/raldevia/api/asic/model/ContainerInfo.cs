using IKVM.Attributes;

namespace tr.gov.galrebex.renvevik.raldevia.api.asic.model
{
	/// <summary>The OCF container document (META-INF/container.xml) of a package, kept as read.</summary>
	public class ContainerInfo : BaseASiCXMLDocument
	{
		[Throws("tr.gov.galrebex.renvevik.raldevia.api.signature.SignatureException")]
		public ContainerInfo(java.io.InputStream aStream) : base(aStream)
		{
		}
	}
}
