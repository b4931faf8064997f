using IKVM.Attributes;
using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.validator;

namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.formats
{
	public partial interface SignatureFormat
	{
		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException" })]
		void addKeyInfo(tr.gov.galrebex.renvevik.raldevia.api.asn.x509.ECertificate aCertificate);

		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException" })]
		SignatureValidationResult validateCore(tr.gov.galrebex.renvevik.raldevia.api.asn.x509.ECertificate aCertificate);
	}
}
