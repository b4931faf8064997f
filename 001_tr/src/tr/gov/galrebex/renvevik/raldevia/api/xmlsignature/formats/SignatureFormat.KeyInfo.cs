using IKVM.Attributes;
using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.validator;

namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.formats
{
	public partial interface SignatureFormat
	{
		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException" })]
		void addKeyInfo(java.security.PublicKey aPublicKey);

		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException" })]
		SignatureValidationResult validateCore();
	}
}
