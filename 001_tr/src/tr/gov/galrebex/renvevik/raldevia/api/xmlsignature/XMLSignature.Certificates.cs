using IKVM.Attributes;
using tr.gov.galrebex.renvevik.raldevia.api.asn.x509;
using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.validator;

namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature
{
	public partial class XMLSignature
	{
		/// <summary>Puts the signer's certificate into KeyInfo (XAdES formats also reference it from SigningCertificate).</summary>
		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException" })]
		public virtual void addKeyInfo(ECertificate aCertificate)
		{
			((tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.formats.XMLDSig)this.mSignatureFormat).addKeyInfo(aCertificate);
		}

		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException" })]
		public virtual SignatureValidationResult verify(ECertificate aCertificate)
		{
			return ((tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.formats.XMLDSig)this.mSignatureFormat).validateCore(aCertificate);
		}
	}
}
