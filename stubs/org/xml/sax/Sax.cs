// Stand-in for the Java SAX API (org.xml.sax): interfaces, InputSource and the SAX exceptions
using System.Runtime.Serialization;
using IKVM.Attributes;

namespace org.xml.sax
{
	public interface Locator
	{
		string getPublicId();
		string getSystemId();
		int getLineNumber();
		int getColumnNumber();
	}

	public interface Attributes
	{
		int getLength();
		string getURI(int index);
		string getLocalName(int index);
		string getQName(int index);
		string getType(int index);
		string getValue(int index);
		int getIndex(string uri, string localName);
		int getIndex(string qName);
		string getType(string uri, string localName);
		string getType(string qName);
		string getValue(string uri, string localName);
		string getValue(string qName);
	}

	public interface ContentHandler
	{
		void setDocumentLocator(Locator locator);
		void startDocument();
		void endDocument();
		void startPrefixMapping(string prefix, string uri);
		void endPrefixMapping(string prefix);
		void startElement(string uri, string localName, string qName, Attributes atts);
		void endElement(string uri, string localName, string qName);
		void characters(char[] ch, int start, int length);
		void ignorableWhitespace(char[] ch, int start, int length);
		void processingInstruction(string target, string data);
		void skippedEntity(string name);
	}

	public interface ErrorHandler
	{
		void warning(SAXParseException exception);
		void error(SAXParseException exception);
		void fatalError(SAXParseException exception);
	}

	public interface EntityResolver
	{
		InputSource resolveEntity(string publicId, string systemId);
	}

	public interface DTDHandler
	{
		void notationDecl(string name, string publicId, string systemId);
		void unparsedEntityDecl(string name, string publicId, string systemId, string notationName);
	}

	public interface XMLReader
	{
		bool getFeature(string name);
		void setFeature(string name, bool value);
		object getProperty(string name);
		void setProperty(string name, object value);
		void setEntityResolver(EntityResolver resolver);
		EntityResolver getEntityResolver();
		void setDTDHandler(DTDHandler handler);
		DTDHandler getDTDHandler();
		void setContentHandler(ContentHandler handler);
		ContentHandler getContentHandler();
		void setErrorHandler(ErrorHandler handler);
		ErrorHandler getErrorHandler();
		void parse(InputSource input);
		void parse(string systemId);
	}

	public class InputSource : java.lang.Object
	{
		private string publicId;
		private string systemId;
		private java.io.InputStream byteStream;
		private java.io.Reader characterStream;
		private string encoding;

		public InputSource() { }
		public InputSource(string systemId) { this.systemId = systemId; }
		public InputSource(java.io.InputStream byteStream) { this.byteStream = byteStream; }
		public InputSource(java.io.Reader characterStream) { this.characterStream = characterStream; }

		public virtual void setPublicId(string publicId) { this.publicId = publicId; }
		public virtual string getPublicId() { return this.publicId; }
		public virtual void setSystemId(string systemId) { this.systemId = systemId; }
		public virtual string getSystemId() { return this.systemId; }
		public virtual void setByteStream(java.io.InputStream byteStream) { this.byteStream = byteStream; }
		public virtual java.io.InputStream getByteStream() { return this.byteStream; }
		public virtual void setEncoding(string encoding) { this.encoding = encoding; }
		public virtual string getEncoding() { return this.encoding; }
		public virtual void setCharacterStream(java.io.Reader characterStream) { this.characterStream = characterStream; }
		public virtual java.io.Reader getCharacterStream() { return this.characterStream; }
	}

	[global::System.Serializable]
	public class SAXException : java.lang.Exception
	{
		private global::System.Exception exception;

		public SAXException() { }
		public SAXException(string message) : base(message) { }
		public SAXException(global::System.Exception e) : base(e) { this.exception = e; }
		public SAXException(string message, global::System.Exception e) : base(message, e) { this.exception = e; }
		[HideFromJava] protected SAXException(SerializationInfo info, StreamingContext context) : base(info, context) { }

		public override string getMessage()
		{
			string message = base.getMessage();
			if (message == null && this.exception != null)
			{
				return java.lang.Throwable.instancehelper_getMessage(this.exception);
			}
			return message;
		}

		public virtual global::System.Exception getException() { return this.exception; }
	}

	[global::System.Serializable]
	public class SAXParseException : SAXException
	{
		private string publicId;
		private string systemId;
		private int lineNumber = -1;
		private int columnNumber = -1;

		public SAXParseException(string message, Locator locator) : base(message)
		{
			if (locator != null)
			{
				this.publicId = locator.getPublicId();
				this.systemId = locator.getSystemId();
				this.lineNumber = locator.getLineNumber();
				this.columnNumber = locator.getColumnNumber();
			}
		}

		public SAXParseException(string message, string publicId, string systemId, int lineNumber, int columnNumber) : this(message, publicId, systemId, lineNumber, columnNumber, null) { }

		public SAXParseException(string message, string publicId, string systemId, int lineNumber, int columnNumber, global::System.Exception e) : base(message, e)
		{
			this.publicId = publicId;
			this.systemId = systemId;
			this.lineNumber = lineNumber;
			this.columnNumber = columnNumber;
		}

		[HideFromJava] protected SAXParseException(SerializationInfo info, StreamingContext context) : base(info, context) { }

		public virtual string getPublicId() { return this.publicId; }
		public virtual string getSystemId() { return this.systemId; }
		public virtual int getLineNumber() { return this.lineNumber; }
		public virtual int getColumnNumber() { return this.columnNumber; }
	}

	[global::System.Serializable]
	public class SAXNotRecognizedException : SAXException
	{
		public SAXNotRecognizedException() { }
		public SAXNotRecognizedException(string message) : base(message) { }
		[HideFromJava] protected SAXNotRecognizedException(SerializationInfo info, StreamingContext context) : base(info, context) { }
	}

	[global::System.Serializable]
	public class SAXNotSupportedException : SAXException
	{
		public SAXNotSupportedException() { }
		public SAXNotSupportedException(string message) : base(message) { }
		[HideFromJava] protected SAXNotSupportedException(SerializationInfo info, StreamingContext context) : base(info, context) { }
	}
}
