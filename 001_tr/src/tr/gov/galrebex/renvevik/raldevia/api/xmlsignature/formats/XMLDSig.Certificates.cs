using IKVM.Attributes;
using tr.gov.galrebex.renvevik.raldevia.api.asn.x509;
using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.keyinfo;
using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.validator;

namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.formats
{
	public partial class XMLDSig
	{
		/// <summary>Puts the certificate into KeyInfo as ds:X509Data/ds:X509Certificate.</summary>
		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException" })]
		public virtual void addKeyInfo(ECertificate aCertificate)
		{
			X509Data x509Data = new X509Data(this.mContext);
			x509Data.add(new tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.keyinfo.x509.X509Certificate(this.mContext, aCertificate));
			this.mSignature.createOrGetKeyInfo().add(x509Data);
		}

		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException" })]
		public virtual SignatureValidationResult validateCore(ECertificate aCertificate)
		{
			java.security.PublicKey publicKey;
			try
			{
				publicKey = tr.gov.galrebex.renvevik.raldevia.api.crypto.util.KeyUtil.decodePublicKey(aCertificate.getSubjectPublicKeyInfo());
			}
			catch (tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.CryptoException ex)
			{
				throw new XMLSignatureException(ex, "core.cannotDecodePublicKey", aCertificate);
			}
			return this.validateCore(publicKey);
		}
	}
}
