namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.document
{
	public partial class DOMDocument
	{
		/// <summary>
		/// The node set of a subtree (a whole document for same-document references): with comments when the
		/// alternate canonicalization is asked for (XPointer references), without them otherwise.
		/// </summary>
		public DOMDocument(org.w3c.dom.Node aNode, string aURI, bool aUseAlternateC14n)
			: base(aURI, "text/xml", null)
		{
			this.mNodeList = tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.util.XmlUtil.getNodeSet(aNode, aUseAlternateC14n);
			this.mUseAlternateC14n = aUseAlternateC14n;
		}
	}
}
