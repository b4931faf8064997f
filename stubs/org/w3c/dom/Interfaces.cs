// Stand-in for the Java org.w3c.dom interfaces (Node, Element, Document, NodeList, ...); implemented over System.Xml in DomNodes.cs
namespace org.w3c.dom
{
	public interface Node
	{
		string getNodeName();
		string getNodeValue();
		void setNodeValue(string nodeValue);
		short getNodeType();
		Node getParentNode();
		NodeList getChildNodes();
		Node getFirstChild();
		Node getLastChild();
		Node getPreviousSibling();
		Node getNextSibling();
		NamedNodeMap getAttributes();
		Document getOwnerDocument();
		Node insertBefore(Node newChild, Node refChild);
		Node replaceChild(Node newChild, Node oldChild);
		Node removeChild(Node oldChild);
		Node appendChild(Node newChild);
		bool hasChildNodes();
		Node cloneNode(bool deep);
		void normalize();
		string getNamespaceURI();
		string getPrefix();
		void setPrefix(string prefix);
		string getLocalName();
		bool hasAttributes();
		string getBaseURI();
		string getTextContent();
		void setTextContent(string textContent);
		bool isSameNode(Node other);
		string lookupPrefix(string namespaceURI);
		bool isDefaultNamespace(string namespaceURI);
		string lookupNamespaceURI(string prefix);
		bool isEqualNode(Node arg);

		public static class __Fields
		{
			public const short ELEMENT_NODE = 1;
			public const short ATTRIBUTE_NODE = 2;
			public const short TEXT_NODE = 3;
			public const short CDATA_SECTION_NODE = 4;
			public const short ENTITY_REFERENCE_NODE = 5;
			public const short ENTITY_NODE = 6;
			public const short PROCESSING_INSTRUCTION_NODE = 7;
			public const short COMMENT_NODE = 8;
			public const short DOCUMENT_NODE = 9;
			public const short DOCUMENT_TYPE_NODE = 10;
			public const short DOCUMENT_FRAGMENT_NODE = 11;
			public const short NOTATION_NODE = 12;
		}
	}

	public interface NodeList
	{
		Node item(int index);
		int getLength();
	}

	public interface NamedNodeMap
	{
		Node getNamedItem(string name);
		Node getNamedItemNS(string namespaceURI, string localName);
		Node setNamedItem(Node arg);
		Node removeNamedItem(string name);
		Node item(int index);
		int getLength();
	}

	public interface Element : Node
	{
		string getTagName();
		string getAttribute(string name);
		void setAttribute(string name, string value);
		void removeAttribute(string name);
		Attr getAttributeNode(string name);
		Attr setAttributeNode(Attr newAttr);
		NodeList getElementsByTagName(string name);
		string getAttributeNS(string namespaceURI, string localName);
		void setAttributeNS(string namespaceURI, string qualifiedName, string value);
		void removeAttributeNS(string namespaceURI, string localName);
		Attr getAttributeNodeNS(string namespaceURI, string localName);
		NodeList getElementsByTagNameNS(string namespaceURI, string localName);
		bool hasAttribute(string name);
		bool hasAttributeNS(string namespaceURI, string localName);
		void setIdAttribute(string name, bool isId);
		void setIdAttributeNS(string namespaceURI, string localName, bool isId);
		void setIdAttributeNode(Attr idAttr, bool isId);
	}

	public interface Attr : Node
	{
		string getName();
		bool getSpecified();
		string getValue();
		void setValue(string value);
		Element getOwnerElement();
		bool isId();
	}

	public interface CharacterData : Node
	{
		string getData();
		void setData(string data);
		int getLength();
		void appendData(string arg);
	}

	public interface Text : CharacterData
	{
		string getWholeText();
	}

	public interface Comment : CharacterData
	{
	}

	public interface CDATASection : Text
	{
	}

	public interface ProcessingInstruction : Node
	{
		string getTarget();
		string getData();
		void setData(string data);
	}

	public interface DocumentFragment : Node
	{
	}

	public interface DocumentType : Node
	{
		string getName();
		string getPublicId();
		string getSystemId();
	}

	public interface EntityReference : Node
	{
	}

	public interface Document : Node
	{
		DocumentType getDoctype();
		Element getDocumentElement();
		Element createElement(string tagName);
		DocumentFragment createDocumentFragment();
		Text createTextNode(string data);
		Comment createComment(string data);
		CDATASection createCDATASection(string data);
		ProcessingInstruction createProcessingInstruction(string target, string data);
		Attr createAttribute(string name);
		NodeList getElementsByTagName(string tagname);
		Node importNode(Node importedNode, bool deep);
		Element createElementNS(string namespaceURI, string qualifiedName);
		Attr createAttributeNS(string namespaceURI, string qualifiedName);
		NodeList getElementsByTagNameNS(string namespaceURI, string localName);
		Element getElementById(string elementId);
		string getXmlEncoding();
		string getDocumentURI();
		void setDocumentURI(string documentURI);
		Node adoptNode(Node source);
		void normalizeDocument();
	}
}
