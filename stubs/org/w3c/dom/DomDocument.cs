// Stand-in for the Java DOM Document: an XmlDocument whose node factory makes the org.w3c.dom node classes, plus DOM helpers
using System.Xml;

namespace org.w3c.dom
{
	public partial class DomDocument : XmlDocument, Document
	{
		private string xmlEncoding;
		private string documentURI;

		public DomDocument()
		{
			this.PreserveWhitespace = true;
			this.XmlResolver = null;
		}

		/// <summary>Parses a stream the way a namespace-aware Java DocumentBuilder does: whitespace kept, no external entities, no XML declaration node.</summary>
		public static DomDocument parse(System.IO.Stream stream, string systemId)
		{
			DomDocument doc = new DomDocument();
			XmlReaderSettings settings = new XmlReaderSettings();
			settings.DtdProcessing = DtdProcessing.Parse;
			settings.XmlResolver = null;
			using (XmlReader reader = systemId == null ? XmlReader.Create(stream, settings) : XmlReader.Create(stream, settings, systemId))
			{
				doc.Load(reader);
			}
			doc.afterLoad(systemId);
			return doc;
		}

		public static DomDocument parse(System.IO.TextReader textReader, string systemId)
		{
			DomDocument doc = new DomDocument();
			XmlReaderSettings settings = new XmlReaderSettings();
			settings.DtdProcessing = DtdProcessing.Parse;
			settings.XmlResolver = null;
			using (XmlReader reader = systemId == null ? XmlReader.Create(textReader, settings) : XmlReader.Create(textReader, settings, systemId))
			{
				doc.Load(reader);
			}
			doc.afterLoad(systemId);
			return doc;
		}

		/// <summary>A Java-DOM copy of any .NET XmlDocument (for callers holding System.Xml documents).</summary>
		public static DomDocument from(XmlDocument source)
		{
			if (source is DomDocument)
			{
				return (DomDocument)source;
			}
			DomDocument doc = new DomDocument();
			foreach (XmlNode child in source.ChildNodes)
			{
				if (child.NodeType == XmlNodeType.XmlDeclaration)
				{
					doc.xmlEncoding = ((XmlDeclaration)child).Encoding;
					continue;
				}
				doc.AppendChild(doc.ImportNode(child, true));
			}
			return doc;
		}

		private void afterLoad(string systemId)
		{
			this.documentURI = systemId;
			XmlNode first = this.FirstChild;
			if (first != null && first.NodeType == XmlNodeType.XmlDeclaration)
			{
				string enc = ((XmlDeclaration)first).Encoding;
				this.xmlEncoding = enc == null || enc.Length == 0 ? null : enc;
				this.RemoveChild(first);
			}
		}

		public override XmlElement CreateElement(string prefix, string localName, string namespaceURI) { return new DomElement(prefix, localName, namespaceURI, this); }
		public override XmlAttribute CreateAttribute(string prefix, string localName, string namespaceURI)
		{
			if (prefix == "xmlns" || (prefix.Length == 0 && localName == "xmlns"))
			{
				namespaceURI = "http://www.w3.org/2000/xmlns/";
			}
			return new DomAttr(prefix, localName, namespaceURI, this);
		}
		public override XmlText CreateTextNode(string text) { return new DomText(text, this); }
		public override XmlWhitespace CreateWhitespace(string text) { return new DomWhitespace(text, this); }
		public override XmlSignificantWhitespace CreateSignificantWhitespace(string text) { return new DomSignificantWhitespace(text, this); }
		public override XmlCDataSection CreateCDataSection(string data) { return new DomCDATASection(data, this); }
		public override XmlComment CreateComment(string data) { return new DomComment(data, this); }
		public override XmlProcessingInstruction CreateProcessingInstruction(string target, string data) { return new DomProcessingInstruction(target, data, this); }
		public override XmlDocumentFragment CreateDocumentFragment() { return new DomDocumentFragment(this); }
		public override XmlDocumentType CreateDocumentType(string name, string publicId, string systemId, string internalSubset) { return new DomDocumentType(name, publicId, systemId, internalSubset, this); }
		public override XmlEntityReference CreateEntityReference(string name) { return new DomEntityReference(name, this); }

		public override XmlNode CloneNode(bool deep)
		{
			DomDocument doc = new DomDocument();
			doc.xmlEncoding = this.xmlEncoding;
			doc.documentURI = this.documentURI;
			if (deep)
			{
				foreach (XmlNode child in this.ChildNodes)
				{
					doc.AppendChild(doc.ImportNode(child, true));
				}
			}
			return doc;
		}

		public virtual DocumentType getDoctype() { return this.DocumentType as DocumentType; }
		public virtual Element getDocumentElement() { return this.DocumentElement as Element; }
		public virtual Element createElement(string tagName) { return (Element)this.CreateElement(tagName); }
		public virtual DocumentFragment createDocumentFragment() { return (DocumentFragment)this.CreateDocumentFragment(); }
		public virtual Text createTextNode(string data) { return (Text)this.CreateTextNode(data); }
		public virtual Comment createComment(string data) { return (Comment)this.CreateComment(data); }
		public virtual CDATASection createCDATASection(string data) { return (CDATASection)this.CreateCDataSection(data); }
		public virtual ProcessingInstruction createProcessingInstruction(string target, string data) { return (ProcessingInstruction)this.CreateProcessingInstruction(target, data); }
		public virtual Attr createAttribute(string name) { return (Attr)this.CreateAttribute(name); }
		public virtual NodeList getElementsByTagName(string tagname) { return new DomNodeList(this.GetElementsByTagName(tagname)); }
		public virtual Node importNode(Node importedNode, bool deep) { return (Node)this.ImportNode((XmlNode)importedNode, deep); }
		public virtual Element createElementNS(string namespaceURI, string qualifiedName) { return (Element)this.CreateElement(qualifiedName, namespaceURI ?? ""); }
		public virtual Attr createAttributeNS(string namespaceURI, string qualifiedName) { return (Attr)this.CreateAttribute(qualifiedName, namespaceURI ?? ""); }
		public virtual NodeList getElementsByTagNameNS(string namespaceURI, string localName) { return new DomNodeList(this.GetElementsByTagName(localName, namespaceURI ?? "")); }
		public virtual string getXmlEncoding() { return this.xmlEncoding; }
		public virtual string getDocumentURI() { return this.documentURI; }
		public virtual void setDocumentURI(string uri) { this.documentURI = uri; }
		public virtual void normalizeDocument() { this.Normalize(); }

		public virtual Node adoptNode(Node source)
		{
			XmlNode node = (XmlNode)source;
			if (node.OwnerDocument == this)
			{
				if (node.ParentNode != null) node.ParentNode.RemoveChild(node);
				return source;
			}
			return (Node)this.ImportNode(node, true);
		}

		/// <summary>Elements whose attribute was marked as ID (setIdAttribute*) or declared ID by a DTD.</summary>
		public virtual Element getElementById(string elementId)
		{
			XmlElement byDtd = this.GetElementById(elementId);
			if (byDtd != null)
			{
				return byDtd as Element;
			}
			return DomSupport.findMarkedId(this.DocumentElement, elementId) as Element;
		}
	}
}
