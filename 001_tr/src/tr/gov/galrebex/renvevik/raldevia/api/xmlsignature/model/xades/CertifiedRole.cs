namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades
{
	using Attribute = tr.gov.galrebex.renvevik.raldevia.asn.x509.Attribute;
	using AttributeCertificate = tr.gov.galrebex.renvevik.raldevia.asn.attrcert.AttributeCertificate;
	using AsnUtil = tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.util.AsnUtil;
	using XmlUtil = tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.util.XmlUtil;
	using Element = org.w3c.dom.Element;

	/// <summary>
	/// The &lt;xades:CertifiedRole&gt; element is used to indicate
	/// a role of the signer in one's working environment certified by an attribute
	/// authority. (In spirit of XAdES-EPES, the element is strongly recommended to be
	/// present whenever the SignerRole element is present in the context of digital
	/// signatures.)
	/// </summary>
	public class CertifiedRole : EncapsulatedPKIData
	{
		private AttributeCertificate mCertificate;

		public CertifiedRole(Context aBaglam, AttributeCertificate aCertificate, PKIEncodingType aEncoding) : base(aBaglam)
		{
			mEncoding = aEncoding != null ? aEncoding : tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.core.Constants.DEFAULT_PKI_ENCODING;

			this.mCertificate = aCertificate;
			this.setValue(AsnUtil.encode(this.mCertificate, this.mEncoding));
			this.mElement.setAttributeNS(null, tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.core.Constants.ATTR_ENCODING, this.mEncoding.getURI());

		}

		public CertifiedRole(Context aBaglam, AttributeCertificate aCertificate) : this(aBaglam, aCertificate, null)
		{
		}

		public CertifiedRole(Element aElement, Context aContext) : base(aElement, aContext)
		{

			byte[] certRoleBytes = XmlUtil.getBase64DecodedText(this.mElement);
			string attr = this.mElement.getAttributeNS(null, tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.core.Constants.ATTR_ENCODING);

			PKIEncodingType encodingOfCert = PKIEncodingType.resolve(attr);

			this.mCertificate = new AttributeCertificate();
			AsnUtil.decode(this.mCertificate, certRoleBytes, encodingOfCert);
		}

		public override PKIEncodingType getEncoding()
		{
			return mEncoding;
		}

		public virtual AttributeCertificate getCertificate()
		{
			return mCertificate;
		}

		public override string getLocalName()
		{
			return tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.core.Constants.NE_CERTIFIED_ROLE;
		}
	}
}
