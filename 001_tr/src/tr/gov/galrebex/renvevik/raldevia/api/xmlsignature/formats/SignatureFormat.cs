using IKVM.Attributes;
using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.validator;

namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.formats
{
	/// <summary>What a signature can do at its current level: sign, take key info, validate, counter-sign, and evolve to the next XAdES level.</summary>
	public interface SignatureFormat
	{
		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException" })]
		XMLSignature sign(tr.gov.galrebex.renvevik.raldevia.api.common.crypto.BaseSigner aSigner);

		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException" })]
		SignatureValidationResult validateCore(java.security.Key aKey);

		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException" })]
		XMLSignature createCounterSignature();

		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException" })]
		SignatureFormat evolveToT();

		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException" })]
		SignatureFormat evolveToC();

		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException" })]
		SignatureFormat evolveToX1();

		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException" })]
		SignatureFormat evolveToX2();

		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException" })]
		SignatureFormat evolveToXL();

		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException" })]
		SignatureFormat evolveToA();

		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException" })]
		SignatureFormat addArchiveTimeStamp();
	}
}
