using IKVM.Attributes;
using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.core;
using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.util;

namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades
{
	/// <summary>xades:CertID: a certificate named by the digest of its encoding and its issuer and serial number (optionally a URI).</summary>
	public partial class CertID : XAdESBaseElement
	{
		internal const string CERT_DIGEST = "CertDigest";
		internal const string ISSUER_SERIAL = "IssuerSerial";
		internal const string ISSUER_NAME = "X509IssuerName";
		internal const string SERIAL_NUMBER = "X509SerialNumber";

		private DigestMethod mDigestMethod;
		private byte[] mDigestValue;
		private string mX509IssuerName;
		private java.math.BigInteger mX509SerialNumber;
		private string mURI;

		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException" })]
		public CertID(org.w3c.dom.Element aElement, Context aContext) : base(aElement, aContext)
		{
			this.mURI = this.getAttribute(aElement, Constants.ATTR_URI);
			org.w3c.dom.Element certDigest = this.selectChildElement(this.getNamespace(), CERT_DIGEST);
			org.w3c.dom.Element issuerSerial = this.selectChildElement(this.getNamespace(), ISSUER_SERIAL);
			if (certDigest == null || issuerSerial == null)
			{
				throw new XMLSignatureException("xml.WrongContent", "CertID");
			}
			org.w3c.dom.Element digestMethod = XmlUtil.selectFirstElement(((org.w3c.dom.Node)certDigest).getFirstChild(), Constants.NS_XMLDSIG, Constants.TAG_DIGESTMETHOD);
			org.w3c.dom.Element digestValue = XmlUtil.selectFirstElement(((org.w3c.dom.Node)certDigest).getFirstChild(), Constants.NS_XMLDSIG, Constants.TAG_DIGESTVALUE);
			org.w3c.dom.Element issuerName = XmlUtil.selectFirstElement(((org.w3c.dom.Node)issuerSerial).getFirstChild(), Constants.NS_XMLDSIG, ISSUER_NAME);
			org.w3c.dom.Element serial = XmlUtil.selectFirstElement(((org.w3c.dom.Node)issuerSerial).getFirstChild(), Constants.NS_XMLDSIG, SERIAL_NUMBER);
			if (digestMethod == null || digestValue == null || issuerName == null || serial == null)
			{
				throw new XMLSignatureException("xml.WrongContent", "CertID");
			}
			this.mDigestMethod = DigestMethod.resolve(this.getAttribute(digestMethod, Constants.ATTR_ALGORITHM));
			this.mDigestValue = XmlUtil.getBase64DecodedText(digestValue);
			this.mX509IssuerName = XmlUtil.getText(issuerName);
			this.mX509SerialNumber = new java.math.BigInteger(XmlUtil.getText(serial).Trim());
		}

		public virtual DigestMethod getDigestMethod() { return this.mDigestMethod; }
		public virtual byte[] getDigestValue() { return this.mDigestValue; }
		public virtual string getX509IssuerName() { return this.mX509IssuerName; }
		public virtual java.math.BigInteger getX509SerialNumber() { return this.mX509SerialNumber; }
		public virtual string getURI() { return this.mURI; }

		public virtual void setURI(string aURI)
		{
			this.mURI = aURI;
			this.mElement.setAttributeNS(null, Constants.ATTR_URI, aURI);
		}

		/// <summary>What a certificate must match to be the referenced one: issuer and serial number, and the digest of its encoding.</summary>
		public virtual tr.gov.galrebex.renvevik.raldevia.api.signature.certval.CertificateSearchCriteria toSearchCriteria()
		{
			tr.gov.galrebex.renvevik.raldevia.api.signature.certval.CertificateSearchCriteria criteria = new tr.gov.galrebex.renvevik.raldevia.api.signature.certval.CertificateSearchCriteria(this.mX509IssuerName, this.mX509SerialNumber);
			if (this.mDigestMethod != null)
			{
				criteria.setDigestAlg(this.mDigestMethod.getAlgorithm());
				criteria.setDigestValue(this.mDigestValue);
			}
			return criteria;
		}

		public override string getLocalName() { return "CertID"; }

		public override string toString()
		{
			return "CertID[issuer=" + this.mX509IssuerName + ", serial=" + (this.mX509SerialNumber == null ? null : this.mX509SerialNumber.toString()) + "]";
		}
	}
}
