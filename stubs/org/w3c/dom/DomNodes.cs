// Stand-in for the Java DOM node classes: System.Xml node types that also implement the org.w3c.dom interfaces (generated boilerplate)
namespace org.w3c.dom
{
	public class DomElement : System.Xml.XmlElement, org.w3c.dom.Element
	{
		public DomElement(string prefix, string localName, string ns, System.Xml.XmlDocument doc) : base(prefix, localName, ns, doc) { }
		public virtual string getNodeName() => DomSupport.nodeName(this);
		public virtual string getNodeValue() => DomSupport.nodeValue(this);
		public virtual void setNodeValue(string v) => DomSupport.setNodeValue(this, v);
		public virtual short getNodeType() => DomSupport.nodeType(this);
		public virtual org.w3c.dom.Node getParentNode() => this.ParentNode as org.w3c.dom.Node;
		public virtual org.w3c.dom.NodeList getChildNodes() => new DomNodeList(this.ChildNodes);
		public virtual org.w3c.dom.Node getFirstChild() => DomSupport.first(this.FirstChild);
		public virtual org.w3c.dom.Node getLastChild() => DomSupport.last(this.LastChild);
		public virtual org.w3c.dom.Node getPreviousSibling() => DomSupport.last(this.PreviousSibling);
		public virtual org.w3c.dom.Node getNextSibling() => DomSupport.first(this.NextSibling);
		public virtual org.w3c.dom.NamedNodeMap getAttributes() => this.Attributes == null ? null : new DomNamedNodeMap(this.Attributes);
		public virtual org.w3c.dom.Document getOwnerDocument() => this.OwnerDocument as org.w3c.dom.Document;
		public virtual org.w3c.dom.Node insertBefore(org.w3c.dom.Node n, org.w3c.dom.Node r) => (org.w3c.dom.Node)this.InsertBefore(DomSupport.x(n), DomSupport.x(r));
		public virtual org.w3c.dom.Node replaceChild(org.w3c.dom.Node n, org.w3c.dom.Node o) => (org.w3c.dom.Node)this.ReplaceChild(DomSupport.x(n), DomSupport.x(o));
		public virtual org.w3c.dom.Node removeChild(org.w3c.dom.Node o) => (org.w3c.dom.Node)this.RemoveChild(DomSupport.x(o));
		public virtual org.w3c.dom.Node appendChild(org.w3c.dom.Node n) => DomSupport.append(this, n);
		public virtual bool hasChildNodes() => this.HasChildNodes;
		public virtual org.w3c.dom.Node cloneNode(bool deep) => (org.w3c.dom.Node)this.CloneNode(deep);
		public virtual void normalize() => this.Normalize();
		public virtual string getNamespaceURI() => DomSupport.nul(this.NamespaceURI);
		public virtual string getPrefix() => DomSupport.nul(this.Prefix);
		public virtual void setPrefix(string p) => this.Prefix = p ?? "";
		public virtual string getLocalName() => DomSupport.localName(this);
		public virtual bool hasAttributes() => this.Attributes != null && this.Attributes.Count > 0;
		public virtual string getBaseURI() => DomSupport.nul(this.BaseURI);
		public virtual string getTextContent() => DomSupport.textContent(this);
		public virtual void setTextContent(string t) => DomSupport.setTextContent(this, t);
		public virtual bool isSameNode(org.w3c.dom.Node o) => object.ReferenceEquals(this, o);
		public virtual string lookupPrefix(string ns) => DomSupport.lookupPrefix(this, ns);
		public virtual bool isDefaultNamespace(string ns) => DomSupport.lookupNamespaceURI(this, null) == ns;
		public virtual string lookupNamespaceURI(string p) => DomSupport.lookupNamespaceURI(this, p);
		public virtual bool isEqualNode(org.w3c.dom.Node o) => DomSupport.isEqualNode(this, o);
		public virtual string getTagName() => this.Name;
		public virtual string getAttribute(string name) => this.GetAttribute(name);
		public virtual void setAttribute(string name, string value) => this.SetAttribute(name, value);
		public virtual void removeAttribute(string name) => this.RemoveAttribute(name);
		public virtual org.w3c.dom.Attr getAttributeNode(string name) => this.GetAttributeNode(name) as org.w3c.dom.Attr;
		public virtual org.w3c.dom.Attr setAttributeNode(org.w3c.dom.Attr a) => this.SetAttributeNode((System.Xml.XmlAttribute)a) as org.w3c.dom.Attr;
		public virtual org.w3c.dom.NodeList getElementsByTagName(string name) => new DomNodeList(this.GetElementsByTagName(name));
		public virtual string getAttributeNS(string ns, string local) => this.GetAttribute(local, ns ?? "");
		public virtual void setAttributeNS(string ns, string qname, string value) => DomSupport.setAttributeNS(this, ns, qname, value);
		public virtual void removeAttributeNS(string ns, string local) => this.RemoveAttribute(local, ns ?? "");
		public virtual org.w3c.dom.Attr getAttributeNodeNS(string ns, string local) => this.GetAttributeNode(local, ns ?? "") as org.w3c.dom.Attr;
		public virtual org.w3c.dom.NodeList getElementsByTagNameNS(string ns, string local) => new DomNodeList(this.GetElementsByTagName(local, ns ?? ""));
		public virtual bool hasAttribute(string name) => this.HasAttribute(name);
		public virtual bool hasAttributeNS(string ns, string local) => this.HasAttribute(local, ns ?? "");
		public virtual void setIdAttribute(string name, bool isId) => DomSupport.setId(this.GetAttributeNode(name), isId);
		public virtual void setIdAttributeNS(string ns, string local, bool isId) => DomSupport.setId(this.GetAttributeNode(local, ns ?? ""), isId);
		public virtual void setIdAttributeNode(org.w3c.dom.Attr a, bool isId) => DomSupport.setId((System.Xml.XmlAttribute)a, isId);
	}

	public class DomAttr : System.Xml.XmlAttribute, org.w3c.dom.Attr
	{
		public DomAttr(string prefix, string localName, string ns, System.Xml.XmlDocument doc) : base(prefix, localName, ns, doc) { }
		public virtual string getNodeName() => DomSupport.nodeName(this);
		public virtual string getNodeValue() => DomSupport.nodeValue(this);
		public virtual void setNodeValue(string v) => DomSupport.setNodeValue(this, v);
		public virtual short getNodeType() => DomSupport.nodeType(this);
		public virtual org.w3c.dom.Node getParentNode() => this.ParentNode as org.w3c.dom.Node;
		public virtual org.w3c.dom.NodeList getChildNodes() => new DomNodeList(this.ChildNodes);
		public virtual org.w3c.dom.Node getFirstChild() => DomSupport.first(this.FirstChild);
		public virtual org.w3c.dom.Node getLastChild() => DomSupport.last(this.LastChild);
		public virtual org.w3c.dom.Node getPreviousSibling() => DomSupport.last(this.PreviousSibling);
		public virtual org.w3c.dom.Node getNextSibling() => DomSupport.first(this.NextSibling);
		public virtual org.w3c.dom.NamedNodeMap getAttributes() => this.Attributes == null ? null : new DomNamedNodeMap(this.Attributes);
		public virtual org.w3c.dom.Document getOwnerDocument() => this.OwnerDocument as org.w3c.dom.Document;
		public virtual org.w3c.dom.Node insertBefore(org.w3c.dom.Node n, org.w3c.dom.Node r) => (org.w3c.dom.Node)this.InsertBefore(DomSupport.x(n), DomSupport.x(r));
		public virtual org.w3c.dom.Node replaceChild(org.w3c.dom.Node n, org.w3c.dom.Node o) => (org.w3c.dom.Node)this.ReplaceChild(DomSupport.x(n), DomSupport.x(o));
		public virtual org.w3c.dom.Node removeChild(org.w3c.dom.Node o) => (org.w3c.dom.Node)this.RemoveChild(DomSupport.x(o));
		public virtual org.w3c.dom.Node appendChild(org.w3c.dom.Node n) => DomSupport.append(this, n);
		public virtual bool hasChildNodes() => this.HasChildNodes;
		public virtual org.w3c.dom.Node cloneNode(bool deep) => (org.w3c.dom.Node)this.CloneNode(deep);
		public virtual void normalize() => this.Normalize();
		public virtual string getNamespaceURI() => DomSupport.nul(this.NamespaceURI);
		public virtual string getPrefix() => DomSupport.nul(this.Prefix);
		public virtual void setPrefix(string p) => this.Prefix = p ?? "";
		public virtual string getLocalName() => DomSupport.localName(this);
		public virtual bool hasAttributes() => this.Attributes != null && this.Attributes.Count > 0;
		public virtual string getBaseURI() => DomSupport.nul(this.BaseURI);
		public virtual string getTextContent() => DomSupport.textContent(this);
		public virtual void setTextContent(string t) => DomSupport.setTextContent(this, t);
		public virtual bool isSameNode(org.w3c.dom.Node o) => object.ReferenceEquals(this, o);
		public virtual string lookupPrefix(string ns) => DomSupport.lookupPrefix(this, ns);
		public virtual bool isDefaultNamespace(string ns) => DomSupport.lookupNamespaceURI(this, null) == ns;
		public virtual string lookupNamespaceURI(string p) => DomSupport.lookupNamespaceURI(this, p);
		public virtual bool isEqualNode(org.w3c.dom.Node o) => DomSupport.isEqualNode(this, o);
		public virtual string getName() => this.Name;
		public virtual bool getSpecified() => this.Specified;
		public virtual string getValue() => this.Value;
		public virtual void setValue(string v) => this.Value = v;
		public virtual org.w3c.dom.Element getOwnerElement() => this.OwnerElement as org.w3c.dom.Element;
		public virtual bool isId() => DomSupport.isId(this);
	}

	public class DomText : System.Xml.XmlText, org.w3c.dom.Text
	{
		public DomText(string data, System.Xml.XmlDocument doc) : base(data, doc) { }
		public virtual string getNodeName() => DomSupport.nodeName(this);
		public virtual string getNodeValue() => DomSupport.nodeValue(this);
		public virtual void setNodeValue(string v) => DomSupport.setNodeValue(this, v);
		public virtual short getNodeType() => DomSupport.nodeType(this);
		public virtual org.w3c.dom.Node getParentNode() => this.ParentNode as org.w3c.dom.Node;
		public virtual org.w3c.dom.NodeList getChildNodes() => new DomNodeList(this.ChildNodes);
		public virtual org.w3c.dom.Node getFirstChild() => DomSupport.first(this.FirstChild);
		public virtual org.w3c.dom.Node getLastChild() => DomSupport.last(this.LastChild);
		public virtual org.w3c.dom.Node getPreviousSibling() => DomSupport.last(this.PreviousSibling);
		public virtual org.w3c.dom.Node getNextSibling() => DomSupport.first(this.NextSibling);
		public virtual org.w3c.dom.NamedNodeMap getAttributes() => this.Attributes == null ? null : new DomNamedNodeMap(this.Attributes);
		public virtual org.w3c.dom.Document getOwnerDocument() => this.OwnerDocument as org.w3c.dom.Document;
		public virtual org.w3c.dom.Node insertBefore(org.w3c.dom.Node n, org.w3c.dom.Node r) => (org.w3c.dom.Node)this.InsertBefore(DomSupport.x(n), DomSupport.x(r));
		public virtual org.w3c.dom.Node replaceChild(org.w3c.dom.Node n, org.w3c.dom.Node o) => (org.w3c.dom.Node)this.ReplaceChild(DomSupport.x(n), DomSupport.x(o));
		public virtual org.w3c.dom.Node removeChild(org.w3c.dom.Node o) => (org.w3c.dom.Node)this.RemoveChild(DomSupport.x(o));
		public virtual org.w3c.dom.Node appendChild(org.w3c.dom.Node n) => DomSupport.append(this, n);
		public virtual bool hasChildNodes() => this.HasChildNodes;
		public virtual org.w3c.dom.Node cloneNode(bool deep) => (org.w3c.dom.Node)this.CloneNode(deep);
		public virtual void normalize() => this.Normalize();
		public virtual string getNamespaceURI() => DomSupport.nul(this.NamespaceURI);
		public virtual string getPrefix() => DomSupport.nul(this.Prefix);
		public virtual void setPrefix(string p) => this.Prefix = p ?? "";
		public virtual string getLocalName() => DomSupport.localName(this);
		public virtual bool hasAttributes() => this.Attributes != null && this.Attributes.Count > 0;
		public virtual string getBaseURI() => DomSupport.nul(this.BaseURI);
		public virtual string getTextContent() => DomSupport.textContent(this);
		public virtual void setTextContent(string t) => DomSupport.setTextContent(this, t);
		public virtual bool isSameNode(org.w3c.dom.Node o) => object.ReferenceEquals(this, o);
		public virtual string lookupPrefix(string ns) => DomSupport.lookupPrefix(this, ns);
		public virtual bool isDefaultNamespace(string ns) => DomSupport.lookupNamespaceURI(this, null) == ns;
		public virtual string lookupNamespaceURI(string p) => DomSupport.lookupNamespaceURI(this, p);
		public virtual bool isEqualNode(org.w3c.dom.Node o) => DomSupport.isEqualNode(this, o);
		public virtual string getData() => this.Value;
		public virtual void setData(string d) => this.Value = d;
		public virtual int getLength() => this.Value == null ? 0 : this.Value.Length;
		public virtual void appendData(string a) => this.Value = this.Value + a;
		public virtual string getWholeText() => this.Value;
	}

	public class DomWhitespace : System.Xml.XmlWhitespace, org.w3c.dom.Text
	{
		public DomWhitespace(string data, System.Xml.XmlDocument doc) : base(data, doc) { }
		public virtual string getNodeName() => DomSupport.nodeName(this);
		public virtual string getNodeValue() => DomSupport.nodeValue(this);
		public virtual void setNodeValue(string v) => DomSupport.setNodeValue(this, v);
		public virtual short getNodeType() => DomSupport.nodeType(this);
		public virtual org.w3c.dom.Node getParentNode() => this.ParentNode as org.w3c.dom.Node;
		public virtual org.w3c.dom.NodeList getChildNodes() => new DomNodeList(this.ChildNodes);
		public virtual org.w3c.dom.Node getFirstChild() => DomSupport.first(this.FirstChild);
		public virtual org.w3c.dom.Node getLastChild() => DomSupport.last(this.LastChild);
		public virtual org.w3c.dom.Node getPreviousSibling() => DomSupport.last(this.PreviousSibling);
		public virtual org.w3c.dom.Node getNextSibling() => DomSupport.first(this.NextSibling);
		public virtual org.w3c.dom.NamedNodeMap getAttributes() => this.Attributes == null ? null : new DomNamedNodeMap(this.Attributes);
		public virtual org.w3c.dom.Document getOwnerDocument() => this.OwnerDocument as org.w3c.dom.Document;
		public virtual org.w3c.dom.Node insertBefore(org.w3c.dom.Node n, org.w3c.dom.Node r) => (org.w3c.dom.Node)this.InsertBefore(DomSupport.x(n), DomSupport.x(r));
		public virtual org.w3c.dom.Node replaceChild(org.w3c.dom.Node n, org.w3c.dom.Node o) => (org.w3c.dom.Node)this.ReplaceChild(DomSupport.x(n), DomSupport.x(o));
		public virtual org.w3c.dom.Node removeChild(org.w3c.dom.Node o) => (org.w3c.dom.Node)this.RemoveChild(DomSupport.x(o));
		public virtual org.w3c.dom.Node appendChild(org.w3c.dom.Node n) => DomSupport.append(this, n);
		public virtual bool hasChildNodes() => this.HasChildNodes;
		public virtual org.w3c.dom.Node cloneNode(bool deep) => (org.w3c.dom.Node)this.CloneNode(deep);
		public virtual void normalize() => this.Normalize();
		public virtual string getNamespaceURI() => DomSupport.nul(this.NamespaceURI);
		public virtual string getPrefix() => DomSupport.nul(this.Prefix);
		public virtual void setPrefix(string p) => this.Prefix = p ?? "";
		public virtual string getLocalName() => DomSupport.localName(this);
		public virtual bool hasAttributes() => this.Attributes != null && this.Attributes.Count > 0;
		public virtual string getBaseURI() => DomSupport.nul(this.BaseURI);
		public virtual string getTextContent() => DomSupport.textContent(this);
		public virtual void setTextContent(string t) => DomSupport.setTextContent(this, t);
		public virtual bool isSameNode(org.w3c.dom.Node o) => object.ReferenceEquals(this, o);
		public virtual string lookupPrefix(string ns) => DomSupport.lookupPrefix(this, ns);
		public virtual bool isDefaultNamespace(string ns) => DomSupport.lookupNamespaceURI(this, null) == ns;
		public virtual string lookupNamespaceURI(string p) => DomSupport.lookupNamespaceURI(this, p);
		public virtual bool isEqualNode(org.w3c.dom.Node o) => DomSupport.isEqualNode(this, o);
		public virtual string getData() => this.Value;
		public virtual void setData(string d) => this.Value = d;
		public virtual int getLength() => this.Value == null ? 0 : this.Value.Length;
		public virtual void appendData(string a) => this.Value = this.Value + a;
		public virtual string getWholeText() => this.Value;
	}

	public class DomSignificantWhitespace : System.Xml.XmlSignificantWhitespace, org.w3c.dom.Text
	{
		public DomSignificantWhitespace(string data, System.Xml.XmlDocument doc) : base(data, doc) { }
		public virtual string getNodeName() => DomSupport.nodeName(this);
		public virtual string getNodeValue() => DomSupport.nodeValue(this);
		public virtual void setNodeValue(string v) => DomSupport.setNodeValue(this, v);
		public virtual short getNodeType() => DomSupport.nodeType(this);
		public virtual org.w3c.dom.Node getParentNode() => this.ParentNode as org.w3c.dom.Node;
		public virtual org.w3c.dom.NodeList getChildNodes() => new DomNodeList(this.ChildNodes);
		public virtual org.w3c.dom.Node getFirstChild() => DomSupport.first(this.FirstChild);
		public virtual org.w3c.dom.Node getLastChild() => DomSupport.last(this.LastChild);
		public virtual org.w3c.dom.Node getPreviousSibling() => DomSupport.last(this.PreviousSibling);
		public virtual org.w3c.dom.Node getNextSibling() => DomSupport.first(this.NextSibling);
		public virtual org.w3c.dom.NamedNodeMap getAttributes() => this.Attributes == null ? null : new DomNamedNodeMap(this.Attributes);
		public virtual org.w3c.dom.Document getOwnerDocument() => this.OwnerDocument as org.w3c.dom.Document;
		public virtual org.w3c.dom.Node insertBefore(org.w3c.dom.Node n, org.w3c.dom.Node r) => (org.w3c.dom.Node)this.InsertBefore(DomSupport.x(n), DomSupport.x(r));
		public virtual org.w3c.dom.Node replaceChild(org.w3c.dom.Node n, org.w3c.dom.Node o) => (org.w3c.dom.Node)this.ReplaceChild(DomSupport.x(n), DomSupport.x(o));
		public virtual org.w3c.dom.Node removeChild(org.w3c.dom.Node o) => (org.w3c.dom.Node)this.RemoveChild(DomSupport.x(o));
		public virtual org.w3c.dom.Node appendChild(org.w3c.dom.Node n) => DomSupport.append(this, n);
		public virtual bool hasChildNodes() => this.HasChildNodes;
		public virtual org.w3c.dom.Node cloneNode(bool deep) => (org.w3c.dom.Node)this.CloneNode(deep);
		public virtual void normalize() => this.Normalize();
		public virtual string getNamespaceURI() => DomSupport.nul(this.NamespaceURI);
		public virtual string getPrefix() => DomSupport.nul(this.Prefix);
		public virtual void setPrefix(string p) => this.Prefix = p ?? "";
		public virtual string getLocalName() => DomSupport.localName(this);
		public virtual bool hasAttributes() => this.Attributes != null && this.Attributes.Count > 0;
		public virtual string getBaseURI() => DomSupport.nul(this.BaseURI);
		public virtual string getTextContent() => DomSupport.textContent(this);
		public virtual void setTextContent(string t) => DomSupport.setTextContent(this, t);
		public virtual bool isSameNode(org.w3c.dom.Node o) => object.ReferenceEquals(this, o);
		public virtual string lookupPrefix(string ns) => DomSupport.lookupPrefix(this, ns);
		public virtual bool isDefaultNamespace(string ns) => DomSupport.lookupNamespaceURI(this, null) == ns;
		public virtual string lookupNamespaceURI(string p) => DomSupport.lookupNamespaceURI(this, p);
		public virtual bool isEqualNode(org.w3c.dom.Node o) => DomSupport.isEqualNode(this, o);
		public virtual string getData() => this.Value;
		public virtual void setData(string d) => this.Value = d;
		public virtual int getLength() => this.Value == null ? 0 : this.Value.Length;
		public virtual void appendData(string a) => this.Value = this.Value + a;
		public virtual string getWholeText() => this.Value;
	}

	public class DomCDATASection : System.Xml.XmlCDataSection, org.w3c.dom.CDATASection
	{
		public DomCDATASection(string data, System.Xml.XmlDocument doc) : base(data, doc) { }
		public virtual string getNodeName() => DomSupport.nodeName(this);
		public virtual string getNodeValue() => DomSupport.nodeValue(this);
		public virtual void setNodeValue(string v) => DomSupport.setNodeValue(this, v);
		public virtual short getNodeType() => DomSupport.nodeType(this);
		public virtual org.w3c.dom.Node getParentNode() => this.ParentNode as org.w3c.dom.Node;
		public virtual org.w3c.dom.NodeList getChildNodes() => new DomNodeList(this.ChildNodes);
		public virtual org.w3c.dom.Node getFirstChild() => DomSupport.first(this.FirstChild);
		public virtual org.w3c.dom.Node getLastChild() => DomSupport.last(this.LastChild);
		public virtual org.w3c.dom.Node getPreviousSibling() => DomSupport.last(this.PreviousSibling);
		public virtual org.w3c.dom.Node getNextSibling() => DomSupport.first(this.NextSibling);
		public virtual org.w3c.dom.NamedNodeMap getAttributes() => this.Attributes == null ? null : new DomNamedNodeMap(this.Attributes);
		public virtual org.w3c.dom.Document getOwnerDocument() => this.OwnerDocument as org.w3c.dom.Document;
		public virtual org.w3c.dom.Node insertBefore(org.w3c.dom.Node n, org.w3c.dom.Node r) => (org.w3c.dom.Node)this.InsertBefore(DomSupport.x(n), DomSupport.x(r));
		public virtual org.w3c.dom.Node replaceChild(org.w3c.dom.Node n, org.w3c.dom.Node o) => (org.w3c.dom.Node)this.ReplaceChild(DomSupport.x(n), DomSupport.x(o));
		public virtual org.w3c.dom.Node removeChild(org.w3c.dom.Node o) => (org.w3c.dom.Node)this.RemoveChild(DomSupport.x(o));
		public virtual org.w3c.dom.Node appendChild(org.w3c.dom.Node n) => DomSupport.append(this, n);
		public virtual bool hasChildNodes() => this.HasChildNodes;
		public virtual org.w3c.dom.Node cloneNode(bool deep) => (org.w3c.dom.Node)this.CloneNode(deep);
		public virtual void normalize() => this.Normalize();
		public virtual string getNamespaceURI() => DomSupport.nul(this.NamespaceURI);
		public virtual string getPrefix() => DomSupport.nul(this.Prefix);
		public virtual void setPrefix(string p) => this.Prefix = p ?? "";
		public virtual string getLocalName() => DomSupport.localName(this);
		public virtual bool hasAttributes() => this.Attributes != null && this.Attributes.Count > 0;
		public virtual string getBaseURI() => DomSupport.nul(this.BaseURI);
		public virtual string getTextContent() => DomSupport.textContent(this);
		public virtual void setTextContent(string t) => DomSupport.setTextContent(this, t);
		public virtual bool isSameNode(org.w3c.dom.Node o) => object.ReferenceEquals(this, o);
		public virtual string lookupPrefix(string ns) => DomSupport.lookupPrefix(this, ns);
		public virtual bool isDefaultNamespace(string ns) => DomSupport.lookupNamespaceURI(this, null) == ns;
		public virtual string lookupNamespaceURI(string p) => DomSupport.lookupNamespaceURI(this, p);
		public virtual bool isEqualNode(org.w3c.dom.Node o) => DomSupport.isEqualNode(this, o);
		public virtual string getData() => this.Value;
		public virtual void setData(string d) => this.Value = d;
		public virtual int getLength() => this.Value == null ? 0 : this.Value.Length;
		public virtual void appendData(string a) => this.Value = this.Value + a;
		public virtual string getWholeText() => this.Value;
	}

	public class DomComment : System.Xml.XmlComment, org.w3c.dom.Comment
	{
		public DomComment(string data, System.Xml.XmlDocument doc) : base(data, doc) { }
		public virtual string getNodeName() => DomSupport.nodeName(this);
		public virtual string getNodeValue() => DomSupport.nodeValue(this);
		public virtual void setNodeValue(string v) => DomSupport.setNodeValue(this, v);
		public virtual short getNodeType() => DomSupport.nodeType(this);
		public virtual org.w3c.dom.Node getParentNode() => this.ParentNode as org.w3c.dom.Node;
		public virtual org.w3c.dom.NodeList getChildNodes() => new DomNodeList(this.ChildNodes);
		public virtual org.w3c.dom.Node getFirstChild() => DomSupport.first(this.FirstChild);
		public virtual org.w3c.dom.Node getLastChild() => DomSupport.last(this.LastChild);
		public virtual org.w3c.dom.Node getPreviousSibling() => DomSupport.last(this.PreviousSibling);
		public virtual org.w3c.dom.Node getNextSibling() => DomSupport.first(this.NextSibling);
		public virtual org.w3c.dom.NamedNodeMap getAttributes() => this.Attributes == null ? null : new DomNamedNodeMap(this.Attributes);
		public virtual org.w3c.dom.Document getOwnerDocument() => this.OwnerDocument as org.w3c.dom.Document;
		public virtual org.w3c.dom.Node insertBefore(org.w3c.dom.Node n, org.w3c.dom.Node r) => (org.w3c.dom.Node)this.InsertBefore(DomSupport.x(n), DomSupport.x(r));
		public virtual org.w3c.dom.Node replaceChild(org.w3c.dom.Node n, org.w3c.dom.Node o) => (org.w3c.dom.Node)this.ReplaceChild(DomSupport.x(n), DomSupport.x(o));
		public virtual org.w3c.dom.Node removeChild(org.w3c.dom.Node o) => (org.w3c.dom.Node)this.RemoveChild(DomSupport.x(o));
		public virtual org.w3c.dom.Node appendChild(org.w3c.dom.Node n) => DomSupport.append(this, n);
		public virtual bool hasChildNodes() => this.HasChildNodes;
		public virtual org.w3c.dom.Node cloneNode(bool deep) => (org.w3c.dom.Node)this.CloneNode(deep);
		public virtual void normalize() => this.Normalize();
		public virtual string getNamespaceURI() => DomSupport.nul(this.NamespaceURI);
		public virtual string getPrefix() => DomSupport.nul(this.Prefix);
		public virtual void setPrefix(string p) => this.Prefix = p ?? "";
		public virtual string getLocalName() => DomSupport.localName(this);
		public virtual bool hasAttributes() => this.Attributes != null && this.Attributes.Count > 0;
		public virtual string getBaseURI() => DomSupport.nul(this.BaseURI);
		public virtual string getTextContent() => DomSupport.textContent(this);
		public virtual void setTextContent(string t) => DomSupport.setTextContent(this, t);
		public virtual bool isSameNode(org.w3c.dom.Node o) => object.ReferenceEquals(this, o);
		public virtual string lookupPrefix(string ns) => DomSupport.lookupPrefix(this, ns);
		public virtual bool isDefaultNamespace(string ns) => DomSupport.lookupNamespaceURI(this, null) == ns;
		public virtual string lookupNamespaceURI(string p) => DomSupport.lookupNamespaceURI(this, p);
		public virtual bool isEqualNode(org.w3c.dom.Node o) => DomSupport.isEqualNode(this, o);
		public virtual string getData() => this.Value;
		public virtual void setData(string d) => this.Value = d;
		public virtual int getLength() => this.Value == null ? 0 : this.Value.Length;
		public virtual void appendData(string a) => this.Value = this.Value + a;
	}

	public class DomProcessingInstruction : System.Xml.XmlProcessingInstruction, org.w3c.dom.ProcessingInstruction
	{
		public DomProcessingInstruction(string target, string data, System.Xml.XmlDocument doc) : base(target, data, doc) { }
		public virtual string getNodeName() => DomSupport.nodeName(this);
		public virtual string getNodeValue() => DomSupport.nodeValue(this);
		public virtual void setNodeValue(string v) => DomSupport.setNodeValue(this, v);
		public virtual short getNodeType() => DomSupport.nodeType(this);
		public virtual org.w3c.dom.Node getParentNode() => this.ParentNode as org.w3c.dom.Node;
		public virtual org.w3c.dom.NodeList getChildNodes() => new DomNodeList(this.ChildNodes);
		public virtual org.w3c.dom.Node getFirstChild() => DomSupport.first(this.FirstChild);
		public virtual org.w3c.dom.Node getLastChild() => DomSupport.last(this.LastChild);
		public virtual org.w3c.dom.Node getPreviousSibling() => DomSupport.last(this.PreviousSibling);
		public virtual org.w3c.dom.Node getNextSibling() => DomSupport.first(this.NextSibling);
		public virtual org.w3c.dom.NamedNodeMap getAttributes() => this.Attributes == null ? null : new DomNamedNodeMap(this.Attributes);
		public virtual org.w3c.dom.Document getOwnerDocument() => this.OwnerDocument as org.w3c.dom.Document;
		public virtual org.w3c.dom.Node insertBefore(org.w3c.dom.Node n, org.w3c.dom.Node r) => (org.w3c.dom.Node)this.InsertBefore(DomSupport.x(n), DomSupport.x(r));
		public virtual org.w3c.dom.Node replaceChild(org.w3c.dom.Node n, org.w3c.dom.Node o) => (org.w3c.dom.Node)this.ReplaceChild(DomSupport.x(n), DomSupport.x(o));
		public virtual org.w3c.dom.Node removeChild(org.w3c.dom.Node o) => (org.w3c.dom.Node)this.RemoveChild(DomSupport.x(o));
		public virtual org.w3c.dom.Node appendChild(org.w3c.dom.Node n) => DomSupport.append(this, n);
		public virtual bool hasChildNodes() => this.HasChildNodes;
		public virtual org.w3c.dom.Node cloneNode(bool deep) => (org.w3c.dom.Node)this.CloneNode(deep);
		public virtual void normalize() => this.Normalize();
		public virtual string getNamespaceURI() => DomSupport.nul(this.NamespaceURI);
		public virtual string getPrefix() => DomSupport.nul(this.Prefix);
		public virtual void setPrefix(string p) => this.Prefix = p ?? "";
		public virtual string getLocalName() => DomSupport.localName(this);
		public virtual bool hasAttributes() => this.Attributes != null && this.Attributes.Count > 0;
		public virtual string getBaseURI() => DomSupport.nul(this.BaseURI);
		public virtual string getTextContent() => DomSupport.textContent(this);
		public virtual void setTextContent(string t) => DomSupport.setTextContent(this, t);
		public virtual bool isSameNode(org.w3c.dom.Node o) => object.ReferenceEquals(this, o);
		public virtual string lookupPrefix(string ns) => DomSupport.lookupPrefix(this, ns);
		public virtual bool isDefaultNamespace(string ns) => DomSupport.lookupNamespaceURI(this, null) == ns;
		public virtual string lookupNamespaceURI(string p) => DomSupport.lookupNamespaceURI(this, p);
		public virtual bool isEqualNode(org.w3c.dom.Node o) => DomSupport.isEqualNode(this, o);
		public virtual string getTarget() => this.Target;
		public virtual string getData() => this.Data;
		public virtual void setData(string d) => this.Data = d;
	}

	public class DomDocumentFragment : System.Xml.XmlDocumentFragment, org.w3c.dom.DocumentFragment
	{
		public DomDocumentFragment(System.Xml.XmlDocument doc) : base(doc) { }
		public virtual string getNodeName() => DomSupport.nodeName(this);
		public virtual string getNodeValue() => DomSupport.nodeValue(this);
		public virtual void setNodeValue(string v) => DomSupport.setNodeValue(this, v);
		public virtual short getNodeType() => DomSupport.nodeType(this);
		public virtual org.w3c.dom.Node getParentNode() => this.ParentNode as org.w3c.dom.Node;
		public virtual org.w3c.dom.NodeList getChildNodes() => new DomNodeList(this.ChildNodes);
		public virtual org.w3c.dom.Node getFirstChild() => DomSupport.first(this.FirstChild);
		public virtual org.w3c.dom.Node getLastChild() => DomSupport.last(this.LastChild);
		public virtual org.w3c.dom.Node getPreviousSibling() => DomSupport.last(this.PreviousSibling);
		public virtual org.w3c.dom.Node getNextSibling() => DomSupport.first(this.NextSibling);
		public virtual org.w3c.dom.NamedNodeMap getAttributes() => this.Attributes == null ? null : new DomNamedNodeMap(this.Attributes);
		public virtual org.w3c.dom.Document getOwnerDocument() => this.OwnerDocument as org.w3c.dom.Document;
		public virtual org.w3c.dom.Node insertBefore(org.w3c.dom.Node n, org.w3c.dom.Node r) => (org.w3c.dom.Node)this.InsertBefore(DomSupport.x(n), DomSupport.x(r));
		public virtual org.w3c.dom.Node replaceChild(org.w3c.dom.Node n, org.w3c.dom.Node o) => (org.w3c.dom.Node)this.ReplaceChild(DomSupport.x(n), DomSupport.x(o));
		public virtual org.w3c.dom.Node removeChild(org.w3c.dom.Node o) => (org.w3c.dom.Node)this.RemoveChild(DomSupport.x(o));
		public virtual org.w3c.dom.Node appendChild(org.w3c.dom.Node n) => DomSupport.append(this, n);
		public virtual bool hasChildNodes() => this.HasChildNodes;
		public virtual org.w3c.dom.Node cloneNode(bool deep) => (org.w3c.dom.Node)this.CloneNode(deep);
		public virtual void normalize() => this.Normalize();
		public virtual string getNamespaceURI() => DomSupport.nul(this.NamespaceURI);
		public virtual string getPrefix() => DomSupport.nul(this.Prefix);
		public virtual void setPrefix(string p) => this.Prefix = p ?? "";
		public virtual string getLocalName() => DomSupport.localName(this);
		public virtual bool hasAttributes() => this.Attributes != null && this.Attributes.Count > 0;
		public virtual string getBaseURI() => DomSupport.nul(this.BaseURI);
		public virtual string getTextContent() => DomSupport.textContent(this);
		public virtual void setTextContent(string t) => DomSupport.setTextContent(this, t);
		public virtual bool isSameNode(org.w3c.dom.Node o) => object.ReferenceEquals(this, o);
		public virtual string lookupPrefix(string ns) => DomSupport.lookupPrefix(this, ns);
		public virtual bool isDefaultNamespace(string ns) => DomSupport.lookupNamespaceURI(this, null) == ns;
		public virtual string lookupNamespaceURI(string p) => DomSupport.lookupNamespaceURI(this, p);
		public virtual bool isEqualNode(org.w3c.dom.Node o) => DomSupport.isEqualNode(this, o);
	}

	public class DomDocumentType : System.Xml.XmlDocumentType, org.w3c.dom.DocumentType
	{
		public DomDocumentType(string name, string publicId, string systemId, string internalSubset, System.Xml.XmlDocument doc) : base(name, publicId, systemId, internalSubset, doc) { }
		public virtual string getNodeName() => DomSupport.nodeName(this);
		public virtual string getNodeValue() => DomSupport.nodeValue(this);
		public virtual void setNodeValue(string v) => DomSupport.setNodeValue(this, v);
		public virtual short getNodeType() => DomSupport.nodeType(this);
		public virtual org.w3c.dom.Node getParentNode() => this.ParentNode as org.w3c.dom.Node;
		public virtual org.w3c.dom.NodeList getChildNodes() => new DomNodeList(this.ChildNodes);
		public virtual org.w3c.dom.Node getFirstChild() => DomSupport.first(this.FirstChild);
		public virtual org.w3c.dom.Node getLastChild() => DomSupport.last(this.LastChild);
		public virtual org.w3c.dom.Node getPreviousSibling() => DomSupport.last(this.PreviousSibling);
		public virtual org.w3c.dom.Node getNextSibling() => DomSupport.first(this.NextSibling);
		public virtual org.w3c.dom.NamedNodeMap getAttributes() => this.Attributes == null ? null : new DomNamedNodeMap(this.Attributes);
		public virtual org.w3c.dom.Document getOwnerDocument() => this.OwnerDocument as org.w3c.dom.Document;
		public virtual org.w3c.dom.Node insertBefore(org.w3c.dom.Node n, org.w3c.dom.Node r) => (org.w3c.dom.Node)this.InsertBefore(DomSupport.x(n), DomSupport.x(r));
		public virtual org.w3c.dom.Node replaceChild(org.w3c.dom.Node n, org.w3c.dom.Node o) => (org.w3c.dom.Node)this.ReplaceChild(DomSupport.x(n), DomSupport.x(o));
		public virtual org.w3c.dom.Node removeChild(org.w3c.dom.Node o) => (org.w3c.dom.Node)this.RemoveChild(DomSupport.x(o));
		public virtual org.w3c.dom.Node appendChild(org.w3c.dom.Node n) => DomSupport.append(this, n);
		public virtual bool hasChildNodes() => this.HasChildNodes;
		public virtual org.w3c.dom.Node cloneNode(bool deep) => (org.w3c.dom.Node)this.CloneNode(deep);
		public virtual void normalize() => this.Normalize();
		public virtual string getNamespaceURI() => DomSupport.nul(this.NamespaceURI);
		public virtual string getPrefix() => DomSupport.nul(this.Prefix);
		public virtual void setPrefix(string p) => this.Prefix = p ?? "";
		public virtual string getLocalName() => DomSupport.localName(this);
		public virtual bool hasAttributes() => this.Attributes != null && this.Attributes.Count > 0;
		public virtual string getBaseURI() => DomSupport.nul(this.BaseURI);
		public virtual string getTextContent() => DomSupport.textContent(this);
		public virtual void setTextContent(string t) => DomSupport.setTextContent(this, t);
		public virtual bool isSameNode(org.w3c.dom.Node o) => object.ReferenceEquals(this, o);
		public virtual string lookupPrefix(string ns) => DomSupport.lookupPrefix(this, ns);
		public virtual bool isDefaultNamespace(string ns) => DomSupport.lookupNamespaceURI(this, null) == ns;
		public virtual string lookupNamespaceURI(string p) => DomSupport.lookupNamespaceURI(this, p);
		public virtual bool isEqualNode(org.w3c.dom.Node o) => DomSupport.isEqualNode(this, o);
		public virtual string getName() => this.Name;
		public virtual string getPublicId() => this.PublicId;
		public virtual string getSystemId() => this.SystemId;
	}

	public class DomEntityReference : System.Xml.XmlEntityReference, org.w3c.dom.EntityReference
	{
		public DomEntityReference(string name, System.Xml.XmlDocument doc) : base(name, doc) { }
		public virtual string getNodeName() => DomSupport.nodeName(this);
		public virtual string getNodeValue() => DomSupport.nodeValue(this);
		public virtual void setNodeValue(string v) => DomSupport.setNodeValue(this, v);
		public virtual short getNodeType() => DomSupport.nodeType(this);
		public virtual org.w3c.dom.Node getParentNode() => this.ParentNode as org.w3c.dom.Node;
		public virtual org.w3c.dom.NodeList getChildNodes() => new DomNodeList(this.ChildNodes);
		public virtual org.w3c.dom.Node getFirstChild() => DomSupport.first(this.FirstChild);
		public virtual org.w3c.dom.Node getLastChild() => DomSupport.last(this.LastChild);
		public virtual org.w3c.dom.Node getPreviousSibling() => DomSupport.last(this.PreviousSibling);
		public virtual org.w3c.dom.Node getNextSibling() => DomSupport.first(this.NextSibling);
		public virtual org.w3c.dom.NamedNodeMap getAttributes() => this.Attributes == null ? null : new DomNamedNodeMap(this.Attributes);
		public virtual org.w3c.dom.Document getOwnerDocument() => this.OwnerDocument as org.w3c.dom.Document;
		public virtual org.w3c.dom.Node insertBefore(org.w3c.dom.Node n, org.w3c.dom.Node r) => (org.w3c.dom.Node)this.InsertBefore(DomSupport.x(n), DomSupport.x(r));
		public virtual org.w3c.dom.Node replaceChild(org.w3c.dom.Node n, org.w3c.dom.Node o) => (org.w3c.dom.Node)this.ReplaceChild(DomSupport.x(n), DomSupport.x(o));
		public virtual org.w3c.dom.Node removeChild(org.w3c.dom.Node o) => (org.w3c.dom.Node)this.RemoveChild(DomSupport.x(o));
		public virtual org.w3c.dom.Node appendChild(org.w3c.dom.Node n) => DomSupport.append(this, n);
		public virtual bool hasChildNodes() => this.HasChildNodes;
		public virtual org.w3c.dom.Node cloneNode(bool deep) => (org.w3c.dom.Node)this.CloneNode(deep);
		public virtual void normalize() => this.Normalize();
		public virtual string getNamespaceURI() => DomSupport.nul(this.NamespaceURI);
		public virtual string getPrefix() => DomSupport.nul(this.Prefix);
		public virtual void setPrefix(string p) => this.Prefix = p ?? "";
		public virtual string getLocalName() => DomSupport.localName(this);
		public virtual bool hasAttributes() => this.Attributes != null && this.Attributes.Count > 0;
		public virtual string getBaseURI() => DomSupport.nul(this.BaseURI);
		public virtual string getTextContent() => DomSupport.textContent(this);
		public virtual void setTextContent(string t) => DomSupport.setTextContent(this, t);
		public virtual bool isSameNode(org.w3c.dom.Node o) => object.ReferenceEquals(this, o);
		public virtual string lookupPrefix(string ns) => DomSupport.lookupPrefix(this, ns);
		public virtual bool isDefaultNamespace(string ns) => DomSupport.lookupNamespaceURI(this, null) == ns;
		public virtual string lookupNamespaceURI(string p) => DomSupport.lookupNamespaceURI(this, p);
		public virtual bool isEqualNode(org.w3c.dom.Node o) => DomSupport.isEqualNode(this, o);
	}

	public partial class DomDocument
	{
		public virtual string getNodeName() => DomSupport.nodeName(this);
		public virtual string getNodeValue() => DomSupport.nodeValue(this);
		public virtual void setNodeValue(string v) => DomSupport.setNodeValue(this, v);
		public virtual short getNodeType() => DomSupport.nodeType(this);
		public virtual org.w3c.dom.Node getParentNode() => this.ParentNode as org.w3c.dom.Node;
		public virtual org.w3c.dom.NodeList getChildNodes() => new DomNodeList(this.ChildNodes);
		public virtual org.w3c.dom.Node getFirstChild() => DomSupport.first(this.FirstChild);
		public virtual org.w3c.dom.Node getLastChild() => DomSupport.last(this.LastChild);
		public virtual org.w3c.dom.Node getPreviousSibling() => DomSupport.last(this.PreviousSibling);
		public virtual org.w3c.dom.Node getNextSibling() => DomSupport.first(this.NextSibling);
		public virtual org.w3c.dom.NamedNodeMap getAttributes() => this.Attributes == null ? null : new DomNamedNodeMap(this.Attributes);
		public virtual org.w3c.dom.Document getOwnerDocument() => this.OwnerDocument as org.w3c.dom.Document;
		public virtual org.w3c.dom.Node insertBefore(org.w3c.dom.Node n, org.w3c.dom.Node r) => (org.w3c.dom.Node)this.InsertBefore(DomSupport.x(n), DomSupport.x(r));
		public virtual org.w3c.dom.Node replaceChild(org.w3c.dom.Node n, org.w3c.dom.Node o) => (org.w3c.dom.Node)this.ReplaceChild(DomSupport.x(n), DomSupport.x(o));
		public virtual org.w3c.dom.Node removeChild(org.w3c.dom.Node o) => (org.w3c.dom.Node)this.RemoveChild(DomSupport.x(o));
		public virtual org.w3c.dom.Node appendChild(org.w3c.dom.Node n) => DomSupport.append(this, n);
		public virtual bool hasChildNodes() => this.HasChildNodes;
		public virtual org.w3c.dom.Node cloneNode(bool deep) => (org.w3c.dom.Node)this.CloneNode(deep);
		public virtual void normalize() => this.Normalize();
		public virtual string getNamespaceURI() => DomSupport.nul(this.NamespaceURI);
		public virtual string getPrefix() => DomSupport.nul(this.Prefix);
		public virtual void setPrefix(string p) => this.Prefix = p ?? "";
		public virtual string getLocalName() => DomSupport.localName(this);
		public virtual bool hasAttributes() => this.Attributes != null && this.Attributes.Count > 0;
		public virtual string getBaseURI() => DomSupport.nul(this.BaseURI);
		public virtual string getTextContent() => DomSupport.textContent(this);
		public virtual void setTextContent(string t) => DomSupport.setTextContent(this, t);
		public virtual bool isSameNode(org.w3c.dom.Node o) => object.ReferenceEquals(this, o);
		public virtual string lookupPrefix(string ns) => DomSupport.lookupPrefix(this, ns);
		public virtual bool isDefaultNamespace(string ns) => DomSupport.lookupNamespaceURI(this, null) == ns;
		public virtual string lookupNamespaceURI(string p) => DomSupport.lookupNamespaceURI(this, p);
		public virtual bool isEqualNode(org.w3c.dom.Node o) => DomSupport.isEqualNode(this, o);
	}
}
