// Stand-in helpers for the Java DOM over System.Xml: node-type mapping, namespace lookups, node lists and attribute maps
using System.Runtime.CompilerServices;
using System.Xml;

namespace org.w3c.dom
{
	public static class DomSupport
	{
		private const string XMLNS_NS = "http://www.w3.org/2000/xmlns/";
		private static readonly ConditionalWeakTable<XmlAttribute, object> ids = new ConditionalWeakTable<XmlAttribute, object>();

		public static XmlNode x(Node n) { return (XmlNode)n; }

		public static string nul(string s) { return s == null || s.Length == 0 ? null : s; }

		/// <summary>The next node a Java DOM would show: the XML declaration (which Java does not model) is skipped.</summary>
		public static Node first(XmlNode n)
		{
			while (n != null && !(n is Node)) n = n.NextSibling;
			return (Node)n;
		}

		public static Node last(XmlNode n)
		{
			while (n != null && !(n is Node)) n = n.PreviousSibling;
			return (Node)n;
		}

		public static Node append(XmlNode parent, Node child)
		{
			XmlNode c = (XmlNode)child;
			parent.AppendChild(c);
			return child;
		}

		public static short nodeType(XmlNode n)
		{
			switch (n.NodeType)
			{
				case XmlNodeType.Element: return Node.__Fields.ELEMENT_NODE;
				case XmlNodeType.Attribute: return Node.__Fields.ATTRIBUTE_NODE;
				case XmlNodeType.Text:
				case XmlNodeType.Whitespace:
				case XmlNodeType.SignificantWhitespace: return Node.__Fields.TEXT_NODE;
				case XmlNodeType.CDATA: return Node.__Fields.CDATA_SECTION_NODE;
				case XmlNodeType.EntityReference: return Node.__Fields.ENTITY_REFERENCE_NODE;
				case XmlNodeType.Entity: return Node.__Fields.ENTITY_NODE;
				case XmlNodeType.ProcessingInstruction: return Node.__Fields.PROCESSING_INSTRUCTION_NODE;
				case XmlNodeType.Comment: return Node.__Fields.COMMENT_NODE;
				case XmlNodeType.Document: return Node.__Fields.DOCUMENT_NODE;
				case XmlNodeType.DocumentType: return Node.__Fields.DOCUMENT_TYPE_NODE;
				case XmlNodeType.DocumentFragment: return Node.__Fields.DOCUMENT_FRAGMENT_NODE;
				case XmlNodeType.Notation: return Node.__Fields.NOTATION_NODE;
				default: return 0;
			}
		}

		public static string nodeName(XmlNode n)
		{
			if (n.NodeType == XmlNodeType.Whitespace || n.NodeType == XmlNodeType.SignificantWhitespace) return "#text";
			return n.Name;
		}

		public static string nodeValue(XmlNode n)
		{
			switch (n.NodeType)
			{
				case XmlNodeType.Element:
				case XmlNodeType.Document:
				case XmlNodeType.DocumentFragment:
				case XmlNodeType.DocumentType:
				case XmlNodeType.EntityReference:
					return null;
				default:
					return n.Value;
			}
		}

		public static void setNodeValue(XmlNode n, string v)
		{
			if (nodeValue(n) != null || n.NodeType == XmlNodeType.Attribute || n is XmlCharacterData)
			{
				n.Value = v ?? "";
			}
		}

		public static string localName(XmlNode n)
		{
			if (n.NodeType == XmlNodeType.Element || n.NodeType == XmlNodeType.Attribute) return n.LocalName;
			return null;
		}

		public static string textContent(XmlNode n)
		{
			if (n.NodeType == XmlNodeType.Document || n.NodeType == XmlNodeType.DocumentType) return null;
			return n.InnerText;
		}

		public static void setTextContent(XmlNode n, string t)
		{
			if (n.NodeType == XmlNodeType.Document || n.NodeType == XmlNodeType.DocumentType) return;
			if (n.NodeType == XmlNodeType.Element || n.NodeType == XmlNodeType.DocumentFragment || n.NodeType == XmlNodeType.EntityReference)
			{
				while (n.FirstChild != null) n.RemoveChild(n.FirstChild);
				if (t != null && t.Length > 0) n.AppendChild(n.OwnerDocument.CreateTextNode(t));
				return;
			}
			n.Value = t ?? "";
		}

		private static XmlElement scopeElement(XmlNode n)
		{
			switch (n.NodeType)
			{
				case XmlNodeType.Element: return (XmlElement)n;
				case XmlNodeType.Document: return ((XmlDocument)n).DocumentElement;
				case XmlNodeType.Attribute: return ((XmlAttribute)n).OwnerElement;
				default:
					XmlNode p = n.ParentNode;
					while (p != null && p.NodeType != XmlNodeType.Element) p = p.ParentNode;
					return (XmlElement)p;
			}
		}

		public static string lookupNamespaceURI(XmlNode n, string prefix)
		{
			string p = prefix ?? "";
			for (XmlElement e = scopeElement(n); e != null; e = e.ParentNode as XmlElement)
			{
				if (e.NamespaceURI.Length > 0 && e.Prefix == p) return e.NamespaceURI;
				foreach (XmlAttribute a in e.Attributes)
				{
					if (a.NamespaceURI != XMLNS_NS) continue;
					if ((p.Length == 0 && a.Prefix.Length == 0 && a.LocalName == "xmlns") || (p.Length > 0 && a.Prefix == "xmlns" && a.LocalName == p))
					{
						return nul(a.Value);
					}
				}
			}
			return null;
		}

		public static string lookupPrefix(XmlNode n, string ns)
		{
			if (ns == null || ns.Length == 0) return null;
			for (XmlElement e = scopeElement(n); e != null; e = e.ParentNode as XmlElement)
			{
				if (e.NamespaceURI == ns && e.Prefix.Length > 0) return e.Prefix;
				foreach (XmlAttribute a in e.Attributes)
				{
					if (a.NamespaceURI == XMLNS_NS && a.Prefix == "xmlns" && a.Value == ns && lookupNamespaceURI(n, a.LocalName) == ns) return a.LocalName;
				}
			}
			return null;
		}

		public static bool isEqualNode(XmlNode a, Node b)
		{
			XmlNode o = b as XmlNode;
			if (o == null) return false;
			return a.NodeType == o.NodeType && a.OuterXml == o.OuterXml;
		}

		public static void setAttributeNS(XmlElement e, string ns, string qname, string value)
		{
			int colon = qname.IndexOf(':');
			string prefix = colon < 0 ? "" : qname.Substring(0, colon);
			string local = colon < 0 ? qname : qname.Substring(colon + 1);
			string uri = ns ?? "";
			if (prefix == "xmlns" || (prefix.Length == 0 && local == "xmlns")) uri = XMLNS_NS;
			XmlAttribute a = e.GetAttributeNode(local, uri);
			if (a == null)
			{
				a = e.OwnerDocument.CreateAttribute(prefix, local, uri);
				a.Value = value;
				e.SetAttributeNode(a);
			}
			else
			{
				if (a.Prefix != prefix) a.Prefix = prefix;
				a.Value = value;
			}
		}

		public static void setId(XmlAttribute a, bool isId)
		{
			if (a == null) return;
			ids.Remove(a);
			if (isId) ids.Add(a, a);
		}

		public static bool isId(XmlAttribute a)
		{
			object o;
			return ids.TryGetValue(a, out o);
		}

		public static XmlElement findMarkedId(XmlElement e, string id)
		{
			if (e == null) return null;
			foreach (XmlAttribute a in e.Attributes)
			{
				if (a.Value == id && isId(a)) return e;
			}
			for (XmlNode c = e.FirstChild; c != null; c = c.NextSibling)
			{
				XmlElement ce = c as XmlElement;
				if (ce == null) continue;
				XmlElement found = findMarkedId(ce, id);
				if (found != null) return found;
			}
			return null;
		}
	}

	/// <summary>A Java NodeList over a live System.Xml node list (nodes Java does not model are skipped).</summary>
	public class DomNodeList : NodeList
	{
		private readonly XmlNodeList list;
		private readonly System.Collections.Generic.IList<XmlNode> nodes;

		public DomNodeList(XmlNodeList list) { this.list = list; }
		public DomNodeList(System.Collections.Generic.IList<XmlNode> nodes) { this.nodes = nodes; }

		public virtual Node item(int index)
		{
			if (this.nodes != null) return index < 0 || index >= this.nodes.Count ? null : this.nodes[index] as Node;
			int seen = 0;
			for (int i = 0; i < this.list.Count; i++)
			{
				Node n = this.list[i] as Node;
				if (n == null) continue;
				if (seen == index) return n;
				seen++;
			}
			return null;
		}

		public virtual int getLength()
		{
			if (this.nodes != null) return this.nodes.Count;
			int count = 0;
			for (int i = 0; i < this.list.Count; i++)
			{
				if (this.list[i] is Node) count++;
			}
			return count;
		}
	}

	/// <summary>A Java NamedNodeMap over an element's attribute collection.</summary>
	public class DomNamedNodeMap : NamedNodeMap
	{
		private readonly XmlAttributeCollection map;

		public DomNamedNodeMap(XmlAttributeCollection map) { this.map = map; }
		public virtual Node getNamedItem(string name) { return this.map[name] as Node; }
		public virtual Node getNamedItemNS(string namespaceURI, string localName) { return this.map[localName, namespaceURI ?? ""] as Node; }
		public virtual Node setNamedItem(Node arg) { return this.map.SetNamedItem((XmlNode)arg) as Node; }
		public virtual Node removeNamedItem(string name) { return this.map.RemoveNamedItem(name) as Node; }
		public virtual Node item(int index) { return index < 0 || index >= this.map.Count ? null : this.map[index] as Node; }
		public virtual int getLength() { return this.map.Count; }
	}
}
