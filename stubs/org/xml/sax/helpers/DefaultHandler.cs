// Stand-in for org.xml.sax.helpers.DefaultHandler: no-op SAX handler base (fatal errors are thrown)
namespace org.xml.sax.helpers
{
	public class DefaultHandler : java.lang.Object, EntityResolver, DTDHandler, ContentHandler, ErrorHandler
	{
		public virtual InputSource resolveEntity(string publicId, string systemId) { return null; }
		public virtual void notationDecl(string name, string publicId, string systemId) { }
		public virtual void unparsedEntityDecl(string name, string publicId, string systemId, string notationName) { }
		public virtual void setDocumentLocator(Locator locator) { }
		public virtual void startDocument() { }
		public virtual void endDocument() { }
		public virtual void startPrefixMapping(string prefix, string uri) { }
		public virtual void endPrefixMapping(string prefix) { }
		public virtual void startElement(string uri, string localName, string qName, Attributes attributes) { }
		public virtual void endElement(string uri, string localName, string qName) { }
		public virtual void characters(char[] ch, int start, int length) { }
		public virtual void ignorableWhitespace(char[] ch, int start, int length) { }
		public virtual void processingInstruction(string target, string data) { }
		public virtual void skippedEntity(string name) { }
		public virtual void warning(SAXParseException e) { }
		public virtual void error(SAXParseException e) { }
		public virtual void fatalError(SAXParseException e) { throw e; }
	}
}
