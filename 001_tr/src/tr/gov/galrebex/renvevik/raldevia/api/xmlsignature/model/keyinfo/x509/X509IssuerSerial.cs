using IKVM.Attributes;

namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.keyinfo.x509
{
	/// <summary>ds:X509IssuerSerial: a certificate's issuer name and serial number.</summary>
	public class X509IssuerSerial : X509DataElement
	{
		private readonly string mIssuerName;
		private readonly java.math.BigInteger mSerialNumber;

		public X509IssuerSerial(Context aContext, string aIssuerName, java.math.BigInteger aSerialNumber) : base(aContext)
		{
			this.mIssuerName = aIssuerName;
			this.mSerialNumber = aSerialNumber;
			this.addLineBreak();
			this.insertTextElement(this.getNamespace(), "X509IssuerName", aIssuerName);
			this.insertTextElement(this.getNamespace(), "X509SerialNumber", aSerialNumber.toString());
		}

		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException" })]
		public X509IssuerSerial(org.w3c.dom.Element aElement, Context aContext) : base(aElement, aContext)
		{
			this.mIssuerName = this.getChildText(this.getNamespace(), "X509IssuerName");
			string serial = this.getChildText(this.getNamespace(), "X509SerialNumber");
			if (this.mIssuerName == null || serial == null)
			{
				throw new XMLSignatureException("xml.WrongContent", "X509IssuerSerial");
			}
			this.mSerialNumber = new java.math.BigInteger(serial.Trim());
		}

		public virtual string getIssuerName() { return this.mIssuerName; }
		public virtual java.math.BigInteger getSerialNumber() { return this.mSerialNumber; }

		public override string getLocalName() { return "X509IssuerSerial"; }
	}
}
