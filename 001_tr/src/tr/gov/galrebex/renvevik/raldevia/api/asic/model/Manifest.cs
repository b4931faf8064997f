using IKVM.Attributes;

namespace tr.gov.galrebex.renvevik.raldevia.api.asic.model
{
	/// <summary>The ODF manifest (META-INF/manifest.xml) of a package, kept as read.</summary>
	public class Manifest : BaseASiCXMLDocument
	{
		[Throws("tr.gov.galrebex.renvevik.raldevia.api.signature.SignatureException")]
		public Manifest(java.io.InputStream aStream) : base(aStream)
		{
		}
	}
}
