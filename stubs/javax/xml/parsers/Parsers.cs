// Stand-in for javax.xml.parsers (DocumentBuilderFactory/DocumentBuilder over System.Xml, SAXParserFactory/SAXParser over the SAX event pump)
using System.Runtime.Serialization;
using IKVM.Attributes;
using org.xml.sax;
using org.xml.sax.helpers;

namespace javax.xml.parsers
{
	[global::System.Serializable]
	public class ParserConfigurationException : java.lang.Exception
	{
		public ParserConfigurationException() { }
		public ParserConfigurationException(string message) : base(message) { }
		[HideFromJava] protected ParserConfigurationException(SerializationInfo info, StreamingContext context) : base(info, context) { }
	}

	public class DocumentBuilderFactory : java.lang.Object
	{
		private bool namespaceAware;
		private bool validating;
		private bool expandEntityReferences = true;
		private bool ignoringComments;
		private readonly System.Collections.Generic.Dictionary<string, bool> features = new System.Collections.Generic.Dictionary<string, bool>();

		protected DocumentBuilderFactory() { }
		public static DocumentBuilderFactory newInstance() { return new DocumentBuilderFactory(); }

		/// <summary>System.Xml is always namespace aware; the flag is kept for isNamespaceAware.</summary>
		public virtual void setNamespaceAware(bool awareness) { this.namespaceAware = awareness; }
		public virtual bool isNamespaceAware() { return this.namespaceAware; }
		/// <summary>Validation against a DTD is not done; the flag is kept.</summary>
		public virtual void setValidating(bool validating) { this.validating = validating; }
		public virtual bool isValidating() { return this.validating; }
		public virtual void setExpandEntityReferences(bool expand) { this.expandEntityReferences = expand; }
		public virtual void setIgnoringComments(bool ignoreComments) { this.ignoringComments = ignoreComments; }
		/// <summary>External entities and DTDs are never loaded, so the security features are always met.</summary>
		public virtual void setFeature(string name, bool value) { this.features[name] = value; }
		public virtual bool getFeature(string name) { bool v; return this.features.TryGetValue(name, out v) && v; }
		public virtual DocumentBuilder newDocumentBuilder() { return new DocumentBuilder(this.namespaceAware, this.ignoringComments); }
	}

	public class DocumentBuilder : java.lang.Object
	{
		private readonly bool namespaceAware;
		private readonly bool ignoringComments;
		private ErrorHandler errorHandler;
		private EntityResolver entityResolver;

		internal DocumentBuilder(bool namespaceAware, bool ignoringComments)
		{
			this.namespaceAware = namespaceAware;
			this.ignoringComments = ignoringComments;
		}

		public virtual bool isNamespaceAware() { return this.namespaceAware; }
		public virtual void setErrorHandler(ErrorHandler eh) { this.errorHandler = eh; }
		public virtual void setEntityResolver(EntityResolver er) { this.entityResolver = er; }
		public virtual org.w3c.dom.Document newDocument() { return new org.w3c.dom.DomDocument(); }

		[Throws(new string[] { "org.xml.sax.SAXException", "java.io.IOException" })]
		public virtual org.w3c.dom.Document parse(java.io.InputStream @is)
		{
			if (@is == null) throw new java.lang.IllegalArgumentException("InputStream cannot be null");
			return this.parse(new InputSource(@is));
		}

		[Throws(new string[] { "org.xml.sax.SAXException", "java.io.IOException" })]
		public virtual org.w3c.dom.Document parse(java.io.InputStream @is, string systemId)
		{
			InputSource source = new InputSource(@is);
			source.setSystemId(systemId);
			return this.parse(source);
		}

		[Throws(new string[] { "org.xml.sax.SAXException", "java.io.IOException" })]
		public virtual org.w3c.dom.Document parse(string uri)
		{
			if (uri == null) throw new java.lang.IllegalArgumentException("URI cannot be null");
			return this.parse(new InputSource(uri));
		}

		[Throws(new string[] { "org.xml.sax.SAXException", "java.io.IOException" })]
		public virtual org.w3c.dom.Document parse(java.io.File f)
		{
			if (f == null) throw new java.lang.IllegalArgumentException("File cannot be null");
			return this.parse(new InputSource(new System.Uri(System.IO.Path.GetFullPath(f.getPath())).AbsoluteUri));
		}

		[Throws(new string[] { "org.xml.sax.SAXException", "java.io.IOException" })]
		public virtual org.w3c.dom.Document parse(InputSource source)
		{
			try
			{
				org.w3c.dom.DomDocument doc = JavaXmlIO.parseDocument(source);
				if (this.ignoringComments) removeComments(doc);
				return doc;
			}
			catch (SAXParseException spe)
			{
				if (this.errorHandler != null) this.errorHandler.fatalError(spe);
				throw;
			}
		}

		private static void removeComments(System.Xml.XmlNode node)
		{
			System.Xml.XmlNode c = node.FirstChild;
			while (c != null)
			{
				System.Xml.XmlNode next = c.NextSibling;
				if (c.NodeType == System.Xml.XmlNodeType.Comment) node.RemoveChild(c);
				else removeComments(c);
				c = next;
			}
		}
	}

	public class SAXParserFactory : java.lang.Object
	{
		private bool namespaceAware;
		private bool validating;
		private readonly System.Collections.Generic.Dictionary<string, bool> features = new System.Collections.Generic.Dictionary<string, bool>();

		protected SAXParserFactory() { }
		public static SAXParserFactory newInstance() { return new SAXParserFactory(); }
		public virtual void setNamespaceAware(bool awareness) { this.namespaceAware = awareness; }
		public virtual bool isNamespaceAware() { return this.namespaceAware; }
		public virtual void setValidating(bool validating) { this.validating = validating; }
		public virtual void setFeature(string name, bool value) { this.features[name] = value; }
		public virtual bool getFeature(string name) { bool v; return this.features.TryGetValue(name, out v) && v; }

		public virtual SAXParser newSAXParser()
		{
			SaxEventPump reader = new SaxEventPump(this.namespaceAware);
			foreach (System.Collections.Generic.KeyValuePair<string, bool> f in this.features)
			{
				reader.setFeature(f.Key, f.Value);
			}
			return new SAXParser(reader);
		}
	}

	public class SAXParser : java.lang.Object
	{
		private readonly XMLReader reader;

		internal SAXParser(XMLReader reader) { this.reader = reader; }

		public virtual XMLReader getXMLReader() { return this.reader; }
		public virtual bool isNamespaceAware() { return this.reader.getFeature("http://xml.org/sax/features/namespaces"); }

		[Throws(new string[] { "org.xml.sax.SAXException", "java.io.IOException" })]
		public virtual void parse(java.io.InputStream @is, DefaultHandler dh)
		{
			if (@is == null) throw new java.lang.IllegalArgumentException("InputStream cannot be null");
			this.parse(new InputSource(@is), dh);
		}

		[Throws(new string[] { "org.xml.sax.SAXException", "java.io.IOException" })]
		public virtual void parse(string uri, DefaultHandler dh) { this.parse(new InputSource(uri), dh); }

		[Throws(new string[] { "org.xml.sax.SAXException", "java.io.IOException" })]
		public virtual void parse(java.io.File f, DefaultHandler dh)
		{
			this.parse(new InputSource(new System.Uri(System.IO.Path.GetFullPath(f.getPath())).AbsoluteUri), dh);
		}

		[Throws(new string[] { "org.xml.sax.SAXException", "java.io.IOException" })]
		public virtual void parse(InputSource @is, DefaultHandler dh)
		{
			if (dh != null)
			{
				this.reader.setContentHandler(dh);
				this.reader.setErrorHandler(dh);
				this.reader.setEntityResolver(dh);
				this.reader.setDTDHandler(dh);
			}
			this.reader.parse(@is);
		}
	}
}
