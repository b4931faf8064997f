using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.core;
using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.util;

namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades
{
	public partial class CertID
	{
		/// <summary>The CertID of a certificate: digest of its encoding with the given method, issuer name and serial number.</summary>
		public CertID(Context aContext, tr.gov.galrebex.renvevik.raldevia.api.asn.x509.ECertificate aCertificate, DigestMethod aDigestMethod) : base(aContext)
		{
			this.mDigestMethod = aDigestMethod ?? DigestMethod.SHA_256;
			this.mDigestValue = KriptoUtil.digest(aCertificate.getEncoded(), this.mDigestMethod);
			this.mX509IssuerName = aCertificate.getIssuer().stringValue();
			this.mX509SerialNumber = aCertificate.getSerialNumber();
			this.addLineBreak();
			org.w3c.dom.Element certDigest = this.insertElement(this.getNamespace(), CERT_DIGEST);
			org.w3c.dom.Element digestMethod = createElement(aContext, Constants.NS_XMLDSIG, Constants.TAG_DIGESTMETHOD);
			digestMethod.setAttributeNS(null, Constants.ATTR_ALGORITHM, this.mDigestMethod.getUrl());
			((org.w3c.dom.Node)certDigest).appendChild(digestMethod);
			org.w3c.dom.Element digestValue = createElement(aContext, Constants.NS_XMLDSIG, Constants.TAG_DIGESTVALUE);
			XmlUtil.setBase64EncodedText(digestValue, this.mDigestValue);
			((org.w3c.dom.Node)certDigest).appendChild(digestValue);
			org.w3c.dom.Element issuerSerial = this.insertElement(this.getNamespace(), ISSUER_SERIAL);
			org.w3c.dom.Element issuerName = createElement(aContext, Constants.NS_XMLDSIG, ISSUER_NAME);
			((org.w3c.dom.Node)issuerName).setTextContent(this.mX509IssuerName);
			((org.w3c.dom.Node)issuerSerial).appendChild(issuerName);
			org.w3c.dom.Element serial = createElement(aContext, Constants.NS_XMLDSIG, SERIAL_NUMBER);
			((org.w3c.dom.Node)serial).setTextContent(this.mX509SerialNumber.toString());
			((org.w3c.dom.Node)issuerSerial).appendChild(serial);
		}
	}
}
