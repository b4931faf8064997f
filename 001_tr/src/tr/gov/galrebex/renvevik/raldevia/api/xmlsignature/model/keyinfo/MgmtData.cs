using IKVM.Attributes;

namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.keyinfo
{
	/// <summary>ds:MgmtData: in-band key distribution data, kept as text.</summary>
	public class MgmtData : BaseElement, KeyInfoElement
	{
		private readonly string mData;

		public MgmtData(Context aContext, string aData) : base(aContext)
		{
			this.mData = aData;
			((org.w3c.dom.Node)this.mElement).setTextContent(aData);
		}

		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException" })]
		public MgmtData(org.w3c.dom.Element aElement, Context aContext) : base(aElement, aContext)
		{
			this.mData = tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.util.XmlUtil.getText(aElement);
		}

		public virtual string getData() { return this.mData; }

		public override string getLocalName() { return "MgmtData"; }
	}
}
