namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature
{
	public partial class XMLSignature
	{
		/// <summary>
		/// A parsed signature that carries qualifying properties gets the format of its XAdES level; other signatures
		/// keep the XML-DSig format (new ones take a public key or a certificate in KeyInfo).
		/// </summary>
		partial void initFormat()
		{
			if (this.mSignatureValue != null && this.getQualifyingProperties() != null)
			{
				this.mSignatureFormat = tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.core.SignatureFormatSupport.construct(this.getSignatureType(), this.mContext, this);
			}
		}
	}
}
