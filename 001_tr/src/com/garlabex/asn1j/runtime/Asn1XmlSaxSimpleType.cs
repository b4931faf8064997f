/*
 * Reads one XML element that holds only text and decodes that text into an ASN.1 value.
 * startElement accepts a single matching tag at depth 0. characters collects text only while
 * inside that tag. endElement checks that depth has returned to 0, marks the handler complete and
 * passes the collected text to the type's decodeXML, turning a decoding Asn1Exception into a
 * SAXException with the same message.
 */
using IKVM.Attributes;
using org.xml.sax;

namespace com.garlabex.asn1j.runtime
{
    public class Asn1XmlSaxSimpleType : Asn1XerSaxHandler
    {
        internal Asn1Type type;
        internal global::java.lang.StringBuffer textBuffer;

        public static void InitializeSaxSimpleType()
        {
        }

        [LineNumberTable(new byte[] { 159, 163, 232, 57, 233, 54, 255, 6, 70, 142, 240, 71, 238, 56 })]
        [Throws(new string[] { "org.xml.sax.SAXException" })]
        public override void startElement(string uri, string localName, string qName, global::org.xml.sax.Attributes atts)
        {
            // Any start tag after the first one, whether nested or a sibling, is rejected.
            if (this.mLevel != 0)
            {
                throw new global::org.xml.sax.SAXException("simple type may only have one XML tag");
            }
            if (!matchXMLElemName(localName))
            {
                string str = new global::java.lang.StringBuffer().append("unexpected tag: ").append(localName).toString();
                throw new global::org.xml.sax.SAXException(str);
            }
            // State 1 means the tag is open but no text has arrived yet; characters moves it to 2.
            this.mCurrState = 1;
            this.mLevel++;
        }

        [LineNumberTable(new byte[] { 159, 149, 251, 75, 231, 69, 239, 50 })]
        [Throws(new string[] { "org.xml.sax.SAXException" })]
        public override void characters(char[] charr, int i1, int i2)
        {
            // Text is kept only at depth 1 in state 1 or 2, so text in any other state or depth is
            // ignored. Chunks are appended because a SAX parser may deliver one text run in
            // several calls.
            if ((this.mCurrState == 1 || this.mCurrState == 2) && this.mLevel == 1)
            {
                this.mCurrState = 2;
                this.textBuffer.append(charr, i1, i2);
            }
        }

        [LineNumberTable(new byte[] { 159, 159, 245, 49, 230, 77, 232, 54, 191, 10, 226, 59, 225, 83, 177, 240, 45 })]
        [Throws(new string[] { "org.xml.sax.SAXException" })]
        public override void endElement(string uri, string localName, string qName)
        {
            // After a valid start tag this brings the depth back to 0; an end tag at any other
            // depth is an error.
            this.mLevel--;
            if (this.mLevel != 0)
            {
                throw new global::org.xml.sax.SAXException("Invalid state");
            }
            this.setComplete();
            // With a null type nothing is decoded, and the collected text is still available from
            // getText.
            if (this.type != null)
            {
                try
                {
                    this.type.decodeXML(this.textBuffer.toString(), null);
                }
                catch (Asn1Exception ex)
                {
                    string message = global::java.lang.Throwable.instancehelper_getMessage(ex);
                    throw new global::org.xml.sax.SAXException(message);
                }
            }
        }

        [LineNumberTable(new byte[] { 159, 162, 232, 60, 231, 49, 235, 87 })]
        public Asn1XmlSaxSimpleType(Asn1Type at)
        {
            this.type = at;
            this.textBuffer = new global::java.lang.StringBuffer();
        }

        [LineNumberTable(13)]
        public virtual string getText()
        {
            return this.textBuffer.toString();
        }

        [HideFromJava]
        static Asn1XmlSaxSimpleType()
        {
            Asn1XerSaxHandler.InitializeStatics();
        }
    }
}
