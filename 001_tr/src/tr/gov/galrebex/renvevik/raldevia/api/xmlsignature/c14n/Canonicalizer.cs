using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography.Xml;
using System.Xml;
using IKVM.Attributes;

namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.c14n
{
	/// <summary>
	/// Canonical XML (inclusive 1.0/1.1 and exclusive, with or without comments) of octets, of a subtree or of an
	/// XPath node set; the serialisation itself is done by the C14N transforms of System.Security.Cryptography.Xml.
	/// </summary>
	public class Canonicalizer : java.lang.Object
	{
		private const string XMLNS_NS = "http://www.w3.org/2000/xmlns/";
		private const string XML_NS = "http://www.w3.org/XML/1998/namespace";

		private readonly C14nMethod mMethod;
		private string mInclusiveNamespaces;

		private Canonicalizer(C14nMethod aMethod)
		{
			this.mMethod = aMethod;
		}

		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.UnknownAlgorithmException" })]
		public static Canonicalizer getInstance(string aAlgorithmURI)
		{
			return new Canonicalizer(C14nMethod.resolve(aAlgorithmURI));
		}

		public static Canonicalizer getInstance(C14nMethod aMethod)
		{
			return new Canonicalizer(aMethod);
		}

		/// <summary>Prefixes that exclusive canonicalization treats inclusively (the InclusiveNamespaces PrefixList).</summary>
		public virtual void setInclusiveNamespaces(string aPrefixList)
		{
			this.mInclusiveNamespaces = aPrefixList;
		}

		private Transform newTransform()
		{
			if (this.mMethod.isExclusive())
			{
				XmlDsigExcC14NTransform t = new XmlDsigExcC14NTransform(this.mMethod.isWithComments());
				if (this.mInclusiveNamespaces != null) t.InclusiveNamespacesPrefixList = this.mInclusiveNamespaces;
				return t;
			}
			return new XmlDsigC14NTransform(this.mMethod.isWithComments());
		}

		private byte[] run(object input)
		{
			Transform t = this.newTransform();
			t.LoadInput(input);
			using (Stream s = (Stream)t.GetOutput(typeof(Stream)))
			using (MemoryStream ms = new MemoryStream())
			{
				s.CopyTo(ms);
				return ms.ToArray();
			}
		}

		/// <summary>Canonical form of a serialised XML document.</summary>
		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException" })]
		public virtual byte[] canonicalize(byte[] aBytes)
		{
			try
			{
				org.w3c.dom.DomDocument doc = org.w3c.dom.DomDocument.parse(new MemoryStream(aBytes), null);
				return this.run(doc);
			}
			catch (XmlException ex)
			{
				throw new XMLSignatureException(ex, ex.Message);
			}
		}

		/// <summary>Canonical form of a node and its descendants, with the namespace context (and xml:* attributes) of its ancestors.</summary>
		public virtual byte[] canonicalizeSubtree(org.w3c.dom.Node aNode)
		{
			XmlNode node = (XmlNode)aNode;
			if (node.NodeType == XmlNodeType.Document)
			{
				return this.run(node);
			}
			XmlElement element = node as XmlElement;
			if (element == null)
			{
				List<XmlNode> single = new List<XmlNode>();
				single.Add(node);
				return this.run(new NodeListAdapter(single));
			}
			XmlDocument copy = new XmlDocument();
			copy.PreserveWhitespace = true;
			XmlElement root = (XmlElement)copy.ImportNode(element, true);
			copy.AppendChild(root);
			for (XmlNode p = element.ParentNode; p != null && p.NodeType == XmlNodeType.Element; p = p.ParentNode)
			{
				foreach (XmlAttribute a in p.Attributes)
				{
					bool ns = a.NamespaceURI == XMLNS_NS;
					bool xmlAttr = a.NamespaceURI == XML_NS && !this.mMethod.isExclusive();
					if (!ns && !xmlAttr) continue;
					if (root.HasAttribute(a.LocalName, a.NamespaceURI)) continue;
					XmlAttribute c = copy.CreateAttribute(a.Prefix, a.LocalName, a.NamespaceURI);
					c.Value = a.Value;
					root.Attributes.Append(c);
				}
			}
			return this.run(copy);
		}

		/// <summary>Canonical form of an XPath node set (every node to output is in the list, attributes and namespace declarations included).</summary>
		public virtual byte[] canonicalizeXPathNodeSet(org.w3c.dom.NodeList aNodes)
		{
			List<XmlNode> nodes = new List<XmlNode>();
			for (int i = 0; i < aNodes.getLength(); i++)
			{
				XmlNode n = (XmlNode)aNodes.item(i);
				if (n != null) nodes.Add(n);
			}
			if (nodes.Count == 0) return new byte[0];
			return this.run(new NodeListAdapter(nodes));
		}

		/// <summary>A System.Xml node list over a fixed list of nodes.</summary>
		internal sealed class NodeListAdapter : XmlNodeList
		{
			private readonly List<XmlNode> nodes;
			internal NodeListAdapter(List<XmlNode> nodes) { this.nodes = nodes; }
			public override int Count { get { return this.nodes.Count; } }
			public override XmlNode Item(int index) { return index < 0 || index >= this.nodes.Count ? null : this.nodes[index]; }
			public override System.Collections.IEnumerator GetEnumerator() { return this.nodes.GetEnumerator(); }
		}
	}
}
