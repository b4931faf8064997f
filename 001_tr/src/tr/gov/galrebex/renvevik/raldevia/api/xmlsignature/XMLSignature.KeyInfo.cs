using IKVM.Attributes;
using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model;
using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.validator;

namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature
{
	public partial class XMLSignature
	{
		private KeyInfo mKeyInfo;

		partial void parseKeyInfo(org.w3c.dom.Element aKeyInfoElement)
		{
			this.mKeyInfo = new KeyInfo(aKeyInfoElement, this.mContext);
		}

		public virtual KeyInfo getKeyInfo() { return this.mKeyInfo; }

		/// <summary>Validates the signature with the key from its KeyInfo (and, for XAdES, its signed properties).</summary>
		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException" })]
		public virtual SignatureValidationResult verify()
		{
			return ((tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.formats.XMLDSig)this.mSignatureFormat).validateCore();
		}

		/// <summary>The KeyInfo, created (after SignatureValue) if the signature has none yet.</summary>
		public virtual KeyInfo createOrGetKeyInfo()
		{
			if (this.mKeyInfo == null)
			{
				this.mKeyInfo = new KeyInfo(this.mContext);
				org.w3c.dom.Node after = ((org.w3c.dom.Node)this.mSignatureValueElement).getNextSibling();
				((org.w3c.dom.Node)this.mElement).insertBefore(this.mKeyInfo.getElement(), after);
				((org.w3c.dom.Node)this.mElement).insertBefore(this.mContext.getDocument().createTextNode("\n"), after);
			}
			return this.mKeyInfo;
		}

		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException" })]
		public virtual void addKeyInfo(java.security.PublicKey aPublicKey)
		{
			((tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.formats.XMLDSig)this.mSignatureFormat).addKeyInfo(aPublicKey);
		}
	}
}
