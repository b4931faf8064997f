/*
 * Collects the XML inside an open type element during SAX parsing by re-encoding start tags, text
 * and end tags into an XER encode buffer. When the nesting level returns to zero, the buffer
 * becomes the open type's value. An empty buffer gives an empty value with encoding 0, and content
 * starting with '<' is kept as XML bytes with encoding 3. Anything else is read as UTF-8 hex text
 * and decoded to bytes with encoding 0. With the end flag false, tags at the start level are left
 * out and only nested markup is copied.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;
using org.xml.sax;
using UnsupportedEncodingException = java.io.UnsupportedEncodingException;

namespace com.garlabex.asn1j.runtime
{
    [SourceFile("Asn1OpenType.java")]
    public class OpenTypeXerHandler : Asn1XerSaxHandler
    {
        internal Asn1XerEncodeBuffer EncodeBuffer;

        private bool end;

        private readonly Asn1OpenType openType;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void InitializeStatics2()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal OpenTypeXerHandler(Asn1OpenType ot, bool end)
        {
            openType = ot;
            EncodeBuffer = new Asn1XerEncodeBuffer(true, 0);
            this.end = end;
        }

        /// <summary>
        /// Turns an empty element into self-closing form. If the text between the buffer's last
        /// '&lt;' and its final '&gt;' equals tagName, that '&gt;' becomes '/' and a '&gt;' is
        /// appended, so "&lt;flag&gt;" becomes "&lt;flag/&gt;". True then tells endElement to skip
        /// the closing tag. A last tag like "&lt;/flag&gt;" compares as "/flag" and does not match.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool checkForClosingTag(string tagName)
        {
            byte[] buffer = EncodeBuffer.getBuffer();
            int msgLength = EncodeBuffer.getMsgLength() - 1;
            // msgLength is the index of the last byte, so a buffer of one byte or fewer cannot
            // hold a tag.
            if (msgLength <= 0)
            {
                return false;
            }
            int num2 = msgLength;
            if (buffer[num2] == 62)
            {
                num2--;
                while (num2 >= 0 && buffer[num2] != 60)
                {
                    num2--;
                }
                num2++;
                if (tagName.Equals(global::java.lang.String.newhelper(buffer, num2, msgLength - num2)))
                {
                    buffer[msgLength] = 47;
                    EncodeBuffer.copy((byte)62);
                    return true;
                }
            }
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private char firstNonwhitespaceChar(byte[] data)
        {
            for (int i = 0; i < data.Length; i++)
            {
                if (!global::java.lang.Character.isWhitespace((int)(sbyte)data[i]))
                {
                    return (char)(sbyte)data[i];
                }
            }
            // If every byte is whitespace, the first byte is returned.
            return (char)(sbyte)data[0];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal OpenTypeXerHandler(Asn1OpenType ot)
            : this(ot, true)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Throws(new string[]
			{
				"org.xml.sax.SAXException"
			})]
        public override void startElement(string uri, string localName, string name, org.xml.sax.Attributes attributes)
        {
            try
            {
                // The level is compared before it is incremented, and endElement mirrors this by
                // decrementing before its own comparison.
                if (end || mLevel > mStartLevel)
                {
                    EncodeBuffer.encodeStartElement(name);
                }
            }
            catch (Asn1Exception ex)
            {
                string message = ex.getMessage();
                throw new SAXException(message);
            }
            mLevel++;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Throws(new string[]
			{
				"org.xml.sax.SAXException"
			})]
        public override void characters(char[] ch, int start, int length)
        {
            try
            {
                // An Asn1Exception from encoding text is caught and ignored, so parsing continues.
                EncodeBuffer.encodeData(new string(ch, start, length));
            }
            catch (Asn1Exception)
            {
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Throws(new string[]
			{
				"org.xml.sax.SAXException"
			})]
        public override void endElement(string uri, string localName, string name)
        {
            try
            {
                // Once the value is stored, later end events are ignored.
                if (!isComplete())
                {
                    // Decrementing first puts mLevel back to the value seen when the matching
                    // start tag was handled, so both tags get the same decision.
                    mLevel--;
                    bool encode = end || mLevel > mStartLevel;
                    if (encode && !checkForClosingTag(name))
                    {
                        EncodeBuffer.encodeEndElement(name);
                    }
                    mCurrState = 3;
                    // A negative level means more end tags than start tags.
                    if (mLevel < 0)
                    {
                        string msg = "XML state error";
                        throw new SAXException(msg);
                    }
                    // Level zero is the close of the outermost element, so the collected content
                    // is stored.
                    if (mLevel == 0)
                    {
                        byte[] buffer = EncodeBuffer.getBuffer();
                        if (EncodeBuffer.getMsgLength() == 0)
                        {
                            openType.value = new byte[0];
                            openType.dataEncoding = 0;
                        }
                        else if (firstNonwhitespaceChar(buffer) == '<')
                        {
                            openType.value = EncodeBuffer.getMsgCopy();
                            openType.dataEncoding = 3;
                        }
                        else
                        {
                            try
                            {
                                // Hex text is trimmed before decoding, so " 0A1B " gives the bytes
                                // 0x0A and 0x1B.
                                string value = global::java.lang.String.newhelper(EncodeBuffer.getBuffer(), 0, EncodeBuffer.getMsgLength(), "UTF-8");
                                value = value.Trim();
                                openType.value = Asn1Utility.HexToBytes(value);
                                openType.dataEncoding = 0;
                            }
                            catch (UnsupportedEncodingException exc)
                            {
                                throw new global::java.lang.RuntimeException(exc);
                            }
                        }
                        setComplete();
                    }
                }
            }
            catch (Asn1Exception ex2)
            {
                string message = ex2.getMessage();
                throw new SAXException(message);
            }
        }

        [HideFromJava]
        static OpenTypeXerHandler()
        {
            Asn1XerSaxHandler.InitializeStatics();
        }
    }
}
