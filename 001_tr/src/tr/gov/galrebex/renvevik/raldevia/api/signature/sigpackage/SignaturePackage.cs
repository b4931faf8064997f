using IKVM.Attributes;

namespace tr.gov.galrebex.renvevik.raldevia.api.signature.sigpackage
{
	/// <summary>A package (ASiC) holding signed data and one or more signature containers.</summary>
	public interface SignaturePackage
	{
		Context getContext();

		PackageType getPackageType();

		SignatureFormat getSignatureFormat();

		[Signature("()Ljava/util/List<Ltr/gov/galrebex/renvevik/raldevia/api/signature/SignatureContainer;>;")]
		java.util.List getContainers();

		[Throws("tr.gov.galrebex.renvevik.raldevia.api.signature.SignatureException")]
		void write(java.io.OutputStream aStream);
	}
}
