using IKVM.Attributes;
using tr.gov.galrebex.renvevik.raldevia.api.signature;

namespace tr.gov.galrebex.renvevik.raldevia.api.asic.model.signatures
{
	/// <summary>Reads a signature container entry of a package: XAdES signatures (*.xml) or a CAdES signature (*.p7s).</summary>
	public class SignaturesFactory : java.lang.Object
	{
		private SignaturesFactory()
		{
		}

		public static bool isXAdES(string aEntryName)
		{
			return aEntryName != null && aEntryName.ToLowerInvariant().EndsWith(".xml", System.StringComparison.Ordinal);
		}

		[Throws("tr.gov.galrebex.renvevik.raldevia.api.signature.SignatureException")]
		public static SignatureContainerEntryImpl readSignatureContainer(Context aContext, PackageContents aContents, java.io.InputStream aStream, string aEntryName)
		{
			SignatureContainer container = isXAdES(aEntryName)
				? (SignatureContainer)new ASiCSignatures(aContext, aContents)
				: SignatureFactory.createContainer(SignatureFormat.CadesValue, aContext);
			container.read(aStream);
			return new SignatureContainerEntryImpl(aEntryName, container);
		}
	}
}
