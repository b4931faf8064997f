// Stand-in for a Java SAX parser's XMLReader: reads with System.Xml.XmlReader and pumps the SAX events to the handlers
using System.Collections.Generic;
using System.Xml;

namespace org.xml.sax.helpers
{
	public class SaxEventPump : java.lang.Object, XMLReader, Locator
	{
		private const string FEATURE_NAMESPACES = "http://xml.org/sax/features/namespaces";
		private const string FEATURE_NAMESPACE_PREFIXES = "http://xml.org/sax/features/namespace-prefixes";
		private const string XMLNS_NS = "http://www.w3.org/2000/xmlns/";

		private readonly Dictionary<string, bool> features = new Dictionary<string, bool>();
		private readonly Dictionary<string, object> properties = new Dictionary<string, object>();
		private ContentHandler contentHandler;
		private ErrorHandler errorHandler;
		private EntityResolver entityResolver;
		private DTDHandler dtdHandler;
		private IXmlLineInfo lineInfo;
		private string publicId;
		private string systemId;

		public SaxEventPump() : this(true) { }

		public SaxEventPump(bool namespaceAware)
		{
			this.features[FEATURE_NAMESPACES] = namespaceAware;
			this.features[FEATURE_NAMESPACE_PREFIXES] = !namespaceAware;
		}

		public virtual bool getFeature(string name)
		{
			bool value;
			return this.features.TryGetValue(name, out value) && value;
		}

		/// <summary>Every feature is accepted; only the two namespace features change the events (external entities are never loaded).</summary>
		public virtual void setFeature(string name, bool value) { this.features[name] = value; }
		public virtual object getProperty(string name) { object v; return this.properties.TryGetValue(name, out v) ? v : null; }
		public virtual void setProperty(string name, object value) { this.properties[name] = value; }
		public virtual void setEntityResolver(EntityResolver resolver) { this.entityResolver = resolver; }
		public virtual EntityResolver getEntityResolver() { return this.entityResolver; }
		public virtual void setDTDHandler(DTDHandler handler) { this.dtdHandler = handler; }
		public virtual DTDHandler getDTDHandler() { return this.dtdHandler; }
		public virtual void setContentHandler(ContentHandler handler) { this.contentHandler = handler; }
		public virtual ContentHandler getContentHandler() { return this.contentHandler; }
		public virtual void setErrorHandler(ErrorHandler handler) { this.errorHandler = handler; }
		public virtual ErrorHandler getErrorHandler() { return this.errorHandler; }

		public virtual string getPublicId() { return this.publicId; }
		public virtual string getSystemId() { return this.systemId; }
		public virtual int getLineNumber() { return this.lineInfo != null && this.lineInfo.HasLineInfo() ? this.lineInfo.LineNumber : -1; }
		public virtual int getColumnNumber() { return this.lineInfo != null && this.lineInfo.HasLineInfo() ? this.lineInfo.LinePosition : -1; }

		public virtual void parse(string systemId) { this.parse(new InputSource(systemId)); }

		public virtual void parse(InputSource input)
		{
			this.publicId = input.getPublicId();
			this.systemId = input.getSystemId();
			XmlReader reader = null;
			try
			{
				reader = JavaXmlIO.openReader(input);
				this.lineInfo = reader as IXmlLineInfo;
				this.pump(reader);
			}
			catch (XmlException ex)
			{
				SAXParseException spe = new SAXParseException(ex.Message, this.publicId, this.systemId, ex.LineNumber, ex.LinePosition, ex);
				if (this.errorHandler != null)
				{
					this.errorHandler.fatalError(spe);
				}
				throw spe;
			}
			finally
			{
				if (reader != null) reader.Close();
				this.lineInfo = null;
			}
		}

		private sealed class Open
		{
			public string uri, local, qName;
			public List<string> prefixes;
		}

		private void pump(XmlReader r)
		{
			bool namespaces = this.getFeature(FEATURE_NAMESPACES);
			bool prefixes = this.getFeature(FEATURE_NAMESPACE_PREFIXES);
			ContentHandler ch = this.contentHandler ?? new DefaultHandler();
			ch.setDocumentLocator(this);
			ch.startDocument();
			Stack<Open> open = new Stack<Open>();
			while (r.Read())
			{
				switch (r.NodeType)
				{
					case XmlNodeType.Element:
					{
						Open e = new Open();
						e.uri = namespaces ? r.NamespaceURI : "";
						e.local = namespaces ? r.LocalName : "";
						e.qName = r.Name;
						bool empty = r.IsEmptyElement;
						SaxAttributes atts = new SaxAttributes();
						if (r.MoveToFirstAttribute())
						{
							do
							{
								if (r.NamespaceURI == XMLNS_NS)
								{
									if (namespaces)
									{
										string prefix = r.Prefix == "xmlns" ? r.LocalName : "";
										if (e.prefixes == null) e.prefixes = new List<string>();
										e.prefixes.Add(prefix);
										ch.startPrefixMapping(prefix, r.Value);
									}
									if (prefixes || !namespaces)
									{
										atts.add("", namespaces ? "" : "", r.Name, r.Value);
									}
									continue;
								}
								atts.add(namespaces ? r.NamespaceURI : "", namespaces ? r.LocalName : "", r.Name, r.Value);
							}
							while (r.MoveToNextAttribute());
							r.MoveToElement();
						}
						ch.startElement(e.uri, e.local, e.qName, atts);
						if (empty)
						{
							this.end(ch, e);
						}
						else
						{
							open.Push(e);
						}
						break;
					}
					case XmlNodeType.EndElement:
						this.end(ch, open.Pop());
						break;
					case XmlNodeType.Text:
					case XmlNodeType.CDATA:
					case XmlNodeType.Whitespace:
					case XmlNodeType.SignificantWhitespace:
					{
						char[] chars = r.Value.ToCharArray();
						ch.characters(chars, 0, chars.Length);
						break;
					}
					case XmlNodeType.ProcessingInstruction:
						ch.processingInstruction(r.Name, r.Value);
						break;
					case XmlNodeType.EntityReference:
						ch.skippedEntity(r.Name);
						break;
				}
			}
			ch.endDocument();
		}

		private void end(ContentHandler ch, Open e)
		{
			ch.endElement(e.uri, e.local, e.qName);
			if (e.prefixes != null)
			{
				foreach (string p in e.prefixes)
				{
					ch.endPrefixMapping(p);
				}
			}
		}
	}

	/// <summary>The attribute list handed to startElement.</summary>
	public class SaxAttributes : java.lang.Object, Attributes
	{
		private readonly List<string[]> items = new List<string[]>();

		public virtual void add(string uri, string localName, string qName, string value)
		{
			this.items.Add(new string[] { uri, localName, qName, value });
		}

		public virtual int getLength() { return this.items.Count; }
		private string at(int i, int k) { return i < 0 || i >= this.items.Count ? null : this.items[i][k]; }
		public virtual string getURI(int index) { return this.at(index, 0); }
		public virtual string getLocalName(int index) { return this.at(index, 1); }
		public virtual string getQName(int index) { return this.at(index, 2); }
		public virtual string getType(int index) { return index < 0 || index >= this.items.Count ? null : "CDATA"; }
		public virtual string getValue(int index) { return this.at(index, 3); }

		public virtual int getIndex(string uri, string localName)
		{
			for (int i = 0; i < this.items.Count; i++)
			{
				if (this.items[i][0] == (uri ?? "") && this.items[i][1] == localName) return i;
			}
			return -1;
		}

		public virtual int getIndex(string qName)
		{
			for (int i = 0; i < this.items.Count; i++)
			{
				if (this.items[i][2] == qName) return i;
			}
			return -1;
		}

		public virtual string getType(string uri, string localName) { return this.getType(this.getIndex(uri, localName)); }
		public virtual string getType(string qName) { return this.getType(this.getIndex(qName)); }
		public virtual string getValue(string uri, string localName) { return this.getValue(this.getIndex(uri, localName)); }
		public virtual string getValue(string qName) { return this.getValue(this.getIndex(qName)); }
	}

	public sealed class XMLReaderFactory
	{
		private XMLReaderFactory() { }
		public static XMLReader createXMLReader() { return new SaxEventPump(); }
		public static XMLReader createXMLReader(string className) { return new SaxEventPump(); }
	}
}
