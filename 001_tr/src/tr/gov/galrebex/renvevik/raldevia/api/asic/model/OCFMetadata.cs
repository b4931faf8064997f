using IKVM.Attributes;

namespace tr.gov.galrebex.renvevik.raldevia.api.asic.model
{
	/// <summary>The OCF metadata document (META-INF/metadata.xml) of a package, kept as read.</summary>
	public class OCFMetadata : BaseASiCXMLDocument
	{
		[Throws("tr.gov.galrebex.renvevik.raldevia.api.signature.SignatureException")]
		public OCFMetadata(java.io.InputStream aStream) : base(aStream)
		{
		}
	}
}
