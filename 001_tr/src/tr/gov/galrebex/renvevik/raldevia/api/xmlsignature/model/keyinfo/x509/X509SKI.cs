using IKVM.Attributes;

namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.keyinfo.x509
{
	/// <summary>ds:X509SKI: the subject key identifier of a certificate, base64 encoded.</summary>
	public class X509SKI : X509DataElement
	{
		private readonly byte[] mSKIBytes;

		public X509SKI(Context aContext, byte[] aSKIBytes) : base(aContext)
		{
			this.mSKIBytes = aSKIBytes;
			tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.util.XmlUtil.setBase64EncodedText(this.mElement, aSKIBytes);
		}

		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException" })]
		public X509SKI(org.w3c.dom.Element aElement, Context aContext) : base(aElement, aContext)
		{
			this.mSKIBytes = tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.util.XmlUtil.getBase64DecodedText(aElement);
		}

		public virtual byte[] getSKIBytes() { return this.mSKIBytes; }

		public override string getLocalName() { return "X509SKI"; }
	}
}
