using IKVM.Attributes;
using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model;
using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.keyinfo;
using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.util;
using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.validator;

namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.formats
{
	public partial class XMLDSig
	{
		/// <summary>Puts the public key into KeyInfo as ds:KeyValue.</summary>
		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException" })]
		public virtual void addKeyInfo(java.security.PublicKey aPublicKey)
		{
			this.mSignature.createOrGetKeyInfo().add(new KeyValue(this.mContext, aPublicKey));
		}

		/// <summary>Validates with the key found in KeyInfo (certificate first, then key value).</summary>
		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException" })]
		public virtual SignatureValidationResult validateCore()
		{
			KeyInfo keyInfo = this.mSignature.getKeyInfo();
			java.security.PublicKey publicKey = keyInfo == null ? null : keyInfo.resolvePublicKey();
			if (publicKey == null)
			{
				return new SignatureValidationResult(ValidationResultType.IncompleteResult, I18n.translate("validation.signature.noKey"), null);
			}
			return this.validateCore(publicKey);
		}
	}
}
