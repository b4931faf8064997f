using IKVM.Attributes;

namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades
{
	/// <summary>xades:SignedDataObjectProperties: properties of the signed data objects (formats, commitments, content timestamps), kept in document order.</summary>
	public partial class SignedDataObjectProperties : XAdESBaseElement
	{
		public SignedDataObjectProperties(Context aContext) : base(aContext)
		{
			this.addLineBreak();
		}

		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException" })]
		public SignedDataObjectProperties(org.w3c.dom.Element aElement, Context aContext) : base(aElement, aContext)
		{
			this.parseDataObjectFormats(aContext);
			this.parseTimeStamps(aContext);
		}

		partial void parseDataObjectFormats(Context aContext);

		partial void parseTimeStamps(Context aContext);

		public override string getLocalName() { return "SignedDataObjectProperties"; }
	}
}
