using System.Collections.Generic;
using System.Xml;
using IKVM.Attributes;
using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.c14n;

namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.util
{
	/// <summary>DOM helpers of the XML signature code: canonical output, child selection, text and base64 content, node sets.</summary>
	public class XmlUtil : java.lang.Object
	{
		private const string XMLNS_NS = "http://www.w3.org/2000/xmlns/";

		/// <summary>Canonical octets of a node and its subtree.</summary>
		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException" })]
		public static byte[] outputDOM(org.w3c.dom.Node aNode, C14nMethod aC14nMethod)
		{
			return Canonicalizer.getInstance(aC14nMethod ?? C14nMethod.rea).canonicalizeSubtree(aNode);
		}

		/// <summary>Canonical octets of a node set.</summary>
		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException" })]
		public static byte[] outputDOM(org.w3c.dom.NodeList aNodes, C14nMethod aC14nMethod)
		{
			return Canonicalizer.getInstance(aC14nMethod ?? C14nMethod.rea).canonicalizeXPathNodeSet(aNodes);
		}

		/// <summary>The text content of an element (null for no element).</summary>
		public static string getText(org.w3c.dom.Node aNode)
		{
			return aNode == null ? null : aNode.getTextContent();
		}

		/// <summary>The text of the text nodes of a node set, in order.</summary>
		public static string getText(org.w3c.dom.NodeList aNodes)
		{
			java.lang.StringBuilder sb = new java.lang.StringBuilder();
			for (int i = 0; i < aNodes.getLength(); i++)
			{
				org.w3c.dom.Node n = aNodes.item(i);
				short type = n.getNodeType();
				if (type == org.w3c.dom.Node.__Fields.TEXT_NODE || type == org.w3c.dom.Node.__Fields.CDATA_SECTION_NODE)
				{
					sb.append(n.getNodeValue());
				}
			}
			return sb.toString();
		}

		/// <summary>The base64 content of an element, decoded (whitespace in it is allowed).</summary>
		public static byte[] getBase64DecodedText(org.w3c.dom.Element aElement)
		{
			string text = getText(aElement);
			if (text == null) return null;
			return System.Convert.FromBase64String(text.Replace("\r", "").Replace("\n", "").Replace(" ", "").Replace("\t", ""));
		}

		/// <summary>Replaces the content of an element with the base64 encoding of some bytes.</summary>
		public static void setBase64EncodedText(org.w3c.dom.Element aElement, byte[] aBytes)
		{
			removeChildren(aElement);
			if (aBytes != null)
			{
				((org.w3c.dom.Node)aElement).appendChild(aElement.getOwnerDocument().createTextNode(System.Convert.ToBase64String(aBytes)));
			}
		}

		public static void removeChildren(org.w3c.dom.Element aElement)
		{
			org.w3c.dom.Node child;
			while ((child = aElement.getFirstChild()) != null)
			{
				aElement.removeChild(child);
			}
		}

		/// <summary>The first element at or after a node among its siblings.</summary>
		public static org.w3c.dom.Element getNextElement(org.w3c.dom.Node aNode)
		{
			for (org.w3c.dom.Node n = aNode; n != null; n = n.getNextSibling())
			{
				if (n.getNodeType() == org.w3c.dom.Node.__Fields.ELEMENT_NODE) return (org.w3c.dom.Element)n;
			}
			return null;
		}

		/// <summary>The elements named (namespace, local name) among a node and its following siblings.</summary>
		public static org.w3c.dom.Element[] selectNodes(org.w3c.dom.Node aFirst, string aNamespace, string aLocalName)
		{
			List<org.w3c.dom.Element> found = new List<org.w3c.dom.Element>();
			for (org.w3c.dom.Node n = aFirst; n != null; n = n.getNextSibling())
			{
				if (n.getNodeType() != org.w3c.dom.Node.__Fields.ELEMENT_NODE) continue;
				if (aLocalName.Equals(n.getLocalName()) && (aNamespace ?? "").Equals(n.getNamespaceURI() ?? ""))
				{
					found.Add((org.w3c.dom.Element)n);
				}
			}
			return found.ToArray();
		}

		/// <summary>The first child element named (namespace, local name), or null.</summary>
		public static org.w3c.dom.Element selectFirstElement(org.w3c.dom.Node aFirst, string aNamespace, string aLocalName)
		{
			org.w3c.dom.Element[] all = selectNodes(aFirst, aNamespace, aLocalName);
			return all.Length == 0 ? null : all[0];
		}

		/// <summary>The child elements of an element, in order.</summary>
		[Signature("(Lorg/w3c/dom/Element;)Ljava/util/List<Lorg/w3c/dom/Element;>;")]
		public static java.util.List selectChildElements(org.w3c.dom.Element aElement)
		{
			java.util.ArrayList list = new java.util.ArrayList();
			for (org.w3c.dom.Node n = ((org.w3c.dom.Node)aElement).getFirstChild(); n != null; n = n.getNextSibling())
			{
				if (n.getNodeType() == org.w3c.dom.Node.__Fields.ELEMENT_NODE) list.add(n);
			}
			return list;
		}

		/// <summary>Declares a prefix on an element (xmlns:prefix, or xmlns for the empty prefix).</summary>
		public static void addNSAttribute(org.w3c.dom.Element aElement, string aPrefix, string aNamespace)
		{
			if (aPrefix == null || aPrefix.Length == 0)
			{
				aElement.setAttributeNS(XMLNS_NS, "xmlns", aNamespace);
			}
			else
			{
				aElement.setAttributeNS(XMLNS_NS, "xmlns:" + aPrefix, aNamespace);
			}
		}

		public static bool isDescendantOrSelf(org.w3c.dom.Node aAncestor, org.w3c.dom.Node aNode)
		{
			org.w3c.dom.Node n = aNode;
			if (n != null && n.getNodeType() == org.w3c.dom.Node.__Fields.ATTRIBUTE_NODE)
			{
				n = ((org.w3c.dom.Attr)n).getOwnerElement();
			}
			for (; n != null; n = n.getParentNode())
			{
				if (n == aAncestor) return true;
			}
			return false;
		}

		/// <summary>The xsd:dateTime content of an element.</summary>
		public static javax.xml.datatype.XMLGregorianCalendar getDate(org.w3c.dom.Element aElement)
		{
			string text = getText(aElement);
			if (text == null) return null;
			return javax.xml.datatype.DatatypeFactory.newInstance().newXMLGregorianCalendar(text.Trim());
		}

		/// <summary>
		/// Makes every namespace an element or attribute uses visible as an xmlns attribute in its scope, so that node-set
		/// canonicalization (which works from namespace attributes) sees the declarations of parsed or built documents.
		/// </summary>
		public static void circumventBug2650(org.w3c.dom.Document aDocument)
		{
			org.w3c.dom.Element root = aDocument.getDocumentElement();
			if (root != null) declareUsedNamespaces((XmlElement)root);
		}

		private static void declareUsedNamespaces(XmlElement e)
		{
			declare(e, e.Prefix, e.NamespaceURI);
			foreach (XmlAttribute a in e.Attributes)
			{
				if (a.NamespaceURI.Length > 0 && a.NamespaceURI != XMLNS_NS && a.Prefix.Length > 0 && a.Prefix != "xml") declare(e, a.Prefix, a.NamespaceURI);
			}
			for (XmlNode c = e.FirstChild; c != null; c = c.NextSibling)
			{
				XmlElement ce = c as XmlElement;
				if (ce != null) declareUsedNamespaces(ce);
			}
		}

		private static void declare(XmlElement e, string prefix, string ns)
		{
			if (prefix == "xml" || prefix == "xmlns") return;
			string declared = nearestDeclaration(e, prefix);
			if (declared == null ? ns.Length == 0 : declared == ns) return;
			XmlAttribute a = e.OwnerDocument.CreateAttribute(prefix.Length == 0 ? "" : "xmlns", prefix.Length == 0 ? "xmlns" : prefix, XMLNS_NS);
			a.Value = ns;
			e.Attributes.Append(a);
		}

		private static string nearestDeclaration(XmlElement e, string prefix)
		{
			for (XmlNode p = e; p != null && p.NodeType == XmlNodeType.Element; p = p.ParentNode)
			{
				XmlAttribute a = prefix.Length == 0 ? ((XmlElement)p).GetAttributeNode("xmlns") : ((XmlElement)p).GetAttributeNode(prefix, XMLNS_NS);
				if (a != null) return a.Value;
			}
			return null;
		}

		/// <summary>The XPath node set of a subtree: every element, its namespace and other attributes, text, PIs and (optionally) comments.</summary>
		public static org.w3c.dom.NodeList getNodeSet(org.w3c.dom.Node aNode, bool aWithComments)
		{
			List<XmlNode> nodes = new List<XmlNode>();
			collect((XmlNode)aNode, aWithComments, nodes);
			return new org.w3c.dom.DomNodeList(nodes);
		}

		private static void collect(XmlNode n, bool withComments, List<XmlNode> nodes)
		{
			if (n.NodeType == XmlNodeType.Comment && !withComments) return;
			if (n.NodeType == XmlNodeType.XmlDeclaration || n.NodeType == XmlNodeType.DocumentType) return;
			nodes.Add(n);
			if (n.Attributes != null)
			{
				foreach (XmlAttribute a in n.Attributes) nodes.Add(a);
			}
			for (XmlNode c = n.FirstChild; c != null; c = c.NextSibling)
			{
				collect(c, withComments, nodes);
			}
		}

		/// <summary>The element under (or at) a root whose Id, ID or id attribute has a value.</summary>
		public static org.w3c.dom.Element findByIdAttr(org.w3c.dom.Element aRoot, string aId)
		{
			if (aRoot == null || aId == null) return null;
			XmlElement e = (XmlElement)aRoot;
			if (e.GetAttribute("Id") == aId || e.GetAttribute("ID") == aId || e.GetAttribute("id") == aId) return aRoot;
			for (XmlNode c = e.FirstChild; c != null; c = c.NextSibling)
			{
				org.w3c.dom.Element ce = c as org.w3c.dom.Element;
				if (ce == null) continue;
				org.w3c.dom.Element found = findByIdAttr(ce, aId);
				if (found != null) return found;
			}
			return null;
		}
	}
}
