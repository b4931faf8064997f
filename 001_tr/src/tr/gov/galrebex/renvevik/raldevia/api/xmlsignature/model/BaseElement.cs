using IKVM.Attributes;
using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.core;

namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model
{
	/// <summary>
	/// Base of every signature model element: wraps one DOM element of the context's document, either built new
	/// (namespace and name from the subclass, prefix from the configuration's prefix map) or read from a parsed one.
	/// </summary>
	public abstract class BaseElement : java.lang.Object
	{
		protected internal org.w3c.dom.Element mElement;
		protected internal Context mContext;
		protected internal string mId;

		/// <summary>A process-wide switch the converted namespace-context code reads and flips.</summary>
		public static bool a;

		/// <summary>Class initialisation hook the subclasses call first; there is nothing to set up.</summary>
		public static void InitializeStatics()
		{
		}

		protected BaseElement(Context aContext)
		{
			this.mContext = aContext;
			this.mElement = createElement(aContext, this.getNamespace(), this.getLocalName());
		}

		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException" })]
		protected BaseElement(org.w3c.dom.Element aElement, Context aContext)
		{
			if (aElement == null)
			{
				throw new XMLSignatureException("xml.WrongElement", this.getLocalName());
			}
			this.mElement = aElement;
			this.mContext = aContext;
			this.checkNamespace();
			string id = getAttribute(aElement, Constants.ATTR_ID);
			if (id != null)
			{
				this.mId = id;
				if (aContext != null)
				{
					aContext.getIdRegistry().Register(id, aElement);
				}
			}
		}

		/// <summary>A parsed element must be in this element type's namespace.</summary>
		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException" })]
		protected internal virtual void checkNamespace()
		{
			string expected = this.getNamespace() ?? "";
			string actual = ((org.w3c.dom.Node)this.mElement).getNamespaceURI() ?? "";
			if (!expected.Equals(actual))
			{
				throw new XMLSignatureException("xml.WrongNamespace", ((org.w3c.dom.Node)this.mElement).getLocalName(), actual, expected);
			}
		}

		/// <summary>A new element of the context's document, qualified with the prefix configured for the namespace.</summary>
		public static org.w3c.dom.Element createElement(Context aContext, string aNamespace, string aLocalName)
		{
			string prefix = null;
			if (aContext.getConfig() != null && aContext.getConfig().getNsPrefixMap() != null)
			{
				prefix = aContext.getConfig().getNsPrefixMap().getPrefix(aNamespace);
			}
			string qname = prefix == null || prefix.Length == 0 ? aLocalName : prefix + ":" + aLocalName;
			return aContext.getDocument().createElementNS(aNamespace, qname);
		}

		/// <summary>A new element of this element's document, in the given namespace.</summary>
		public virtual org.w3c.dom.Element createElement(string aNamespace, string aLocalName)
		{
			return createElement(this.mContext, aNamespace, aLocalName);
		}

		/// <summary>The XML-DSig namespace; XAdES elements override it.</summary>
		public virtual string getNamespace()
		{
			return Constants.NS_XMLDSIG;
		}

		public abstract string getLocalName();

		public virtual org.w3c.dom.Element getElement()
		{
			return this.mElement;
		}

		/// <summary>The DOM document this element belongs to.</summary>
		public virtual org.w3c.dom.Document getDocument()
		{
			return this.mContext.getDocument();
		}

		public virtual Context getContext()
		{
			return this.mContext;
		}

		public virtual string getId()
		{
			return this.mId;
		}

		/// <summary>Sets the Id attribute, marks it as an ID of the document and registers it in the context.</summary>
		public virtual void setId(string aId)
		{
			if (aId == null)
			{
				this.mElement.removeAttributeNS(null, Constants.ATTR_ID);
			}
			else
			{
				this.mElement.setAttributeNS(null, Constants.ATTR_ID, aId);
				this.mElement.setIdAttributeNS(null, Constants.ATTR_ID, true);
				this.mContext.getIdRegistry().Register(aId, this.mElement);
			}
			this.mId = aId;
		}

		public virtual void addLineBreak()
		{
			((org.w3c.dom.Node)this.mElement).appendChild(this.mContext.getDocument().createTextNode("\n"));
		}

		/// <summary>Appends a line break to a child element being built.</summary>
		public virtual void addLineBreak(org.w3c.dom.Element aElement)
		{
			((org.w3c.dom.Node)aElement).appendChild(this.mContext.getDocument().createTextNode("\n"));
		}

		/// <summary>The value of an unqualified attribute, or null when it is absent.</summary>
		public virtual string getAttribute(org.w3c.dom.Element aElement, string aAttributeName)
		{
			org.w3c.dom.Attr attr = aElement.getAttributeNodeNS(null, aAttributeName);
			return attr == null ? null : attr.getValue();
		}

		public virtual org.w3c.dom.Element selectChildElement(string aNamespace, string aLocalName)
		{
			return tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.util.XmlUtil.selectFirstElement(((org.w3c.dom.Node)this.mElement).getFirstChild(), aNamespace, aLocalName);
		}

		public virtual org.w3c.dom.Element[] selectChildren(string aNamespace, string aLocalName)
		{
			return tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.util.XmlUtil.selectNodes(((org.w3c.dom.Node)this.mElement).getFirstChild(), aNamespace, aLocalName);
		}

		public virtual string getChildText(string aNamespace, string aLocalName)
		{
			org.w3c.dom.Element e = this.selectChildElement(aNamespace, aLocalName);
			return e == null ? null : tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.util.XmlUtil.getText(e);
		}

		public virtual string getNodeText(org.w3c.dom.Node aNode)
		{
			return tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.util.XmlUtil.getText(aNode);
		}

		/// <summary>Appends a new child element (followed by a line break) and returns it.</summary>
		public virtual org.w3c.dom.Element insertElement(string aNamespace, string aLocalName)
		{
			org.w3c.dom.Element e = createElement(this.mContext, aNamespace, aLocalName);
			((org.w3c.dom.Node)this.mElement).appendChild(e);
			this.addLineBreak();
			return e;
		}

		public virtual org.w3c.dom.Element insertTextElement(string aNamespace, string aLocalName, string aText)
		{
			org.w3c.dom.Element e = this.insertElement(aNamespace, aLocalName);
			((org.w3c.dom.Node)e).setTextContent(aText);
			return e;
		}

		public virtual org.w3c.dom.Element insertBase64EncodedElement(string aNamespace, string aLocalName, byte[] aValue)
		{
			org.w3c.dom.Element e = this.insertElement(aNamespace, aLocalName);
			tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.util.XmlUtil.setBase64EncodedText(e, aValue);
			return e;
		}

		/// <summary>Appends an element holding a ds:CryptoBinary (base64 of the unsigned big-endian value).</summary>
		public virtual org.w3c.dom.Element addBigIntegerElement(java.math.BigInteger aValue, string aNamespace, string aLocalName)
		{
			return this.insertBase64EncodedElement(aNamespace, aLocalName, toCryptoBinary(aValue));
		}

		public virtual java.math.BigInteger getBigIntegerFromElement(string aNamespace, string aLocalName)
		{
			org.w3c.dom.Element e = this.selectChildElement(aNamespace, aLocalName);
			if (e == null) return null;
			return new java.math.BigInteger(1, tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.util.XmlUtil.getBase64DecodedText(e));
		}

		private static byte[] toCryptoBinary(java.math.BigInteger aValue)
		{
			byte[] bytes = aValue.toByteArray();
			if (bytes.Length > 1 && bytes[0] == 0)
			{
				byte[] trimmed = new byte[bytes.Length - 1];
				System.Array.Copy(bytes, 1, trimmed, 0, trimmed.Length);
				return trimmed;
			}
			return bytes;
		}
	}
}
