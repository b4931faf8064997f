using IKVM.Attributes;

namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model
{
	/// <summary>An element with open content (ds:Object, XAdES AnyType): text, child nodes or base64 data.</summary>
	public abstract class Any : BaseElement
	{
		/// <summary>Class initialisation hook the subclasses call first; there is nothing to set up.</summary>
		public static void InitializeStatics()
		{
		}

		protected Any(Context aContext) : base(aContext)
		{
		}

		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException" })]
		protected Any(org.w3c.dom.Element aElement, Context aContext) : base(aElement, aContext)
		{
		}

		/// <summary>Appends a node; a node of another document is imported first.</summary>
		public virtual void addContent(org.w3c.dom.Node aNode)
		{
			org.w3c.dom.Node node = aNode;
			if (aNode.getOwnerDocument() != this.mElement.getOwnerDocument())
			{
				node = this.mElement.getOwnerDocument().importNode(aNode, true);
			}
			((org.w3c.dom.Node)this.mElement).appendChild(node);
		}

		public virtual void addContent(string aText)
		{
			((org.w3c.dom.Node)this.mElement).appendChild(this.mElement.getOwnerDocument().createTextNode(aText));
		}

		public virtual void addContentBase64(byte[] aBytes)
		{
			((org.w3c.dom.Node)this.mElement).appendChild(this.mElement.getOwnerDocument().createTextNode(System.Convert.ToBase64String(aBytes)));
		}

		public virtual org.w3c.dom.NodeList getContent()
		{
			return ((org.w3c.dom.Node)this.mElement).getChildNodes();
		}
	}
}
