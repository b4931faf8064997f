using IKVM.Attributes;

namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.validator
{
	/// <summary>One check run on a signature during validation.</summary>
	public interface Validator
	{
		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException" })]
		ValidationResult validate(tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignature aSignature, tr.gov.galrebex.renvevik.raldevia.api.asn.x509.ECertificate aCertificate);
	}
}
