using IKVM.Attributes;

namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.keyinfo.x509
{
	/// <summary>ds:X509SubjectName: the distinguished name of a certificate's subject.</summary>
	public class X509SubjectName : X509DataElement
	{
		private readonly string mSubjectName;

		public X509SubjectName(Context aContext, string aSubjectName) : base(aContext)
		{
			this.mSubjectName = aSubjectName;
			((org.w3c.dom.Node)this.mElement).setTextContent(aSubjectName);
		}

		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException" })]
		public X509SubjectName(org.w3c.dom.Element aElement, Context aContext) : base(aElement, aContext)
		{
			this.mSubjectName = tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.util.XmlUtil.getText(aElement);
		}

		public virtual string getSubjectName() { return this.mSubjectName; }

		public override string getLocalName() { return "X509SubjectName"; }

		public override string toString() { return this.mSubjectName; }
	}
}
