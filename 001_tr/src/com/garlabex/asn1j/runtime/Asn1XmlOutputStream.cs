/*
 * Writes XML encodings of ASN.1 values as UTF-8 bytes to a caller's output stream, normally
 * wrapped in a buffer. Text goes through write(string), which turns it into UTF-8 bytes before
 * passing them to the base stream. The string and byte copy overloads forward to these writes.
 * Element markup and per-byte hex output are delegated to an Asn1XmlEncodeHelper built with a
 * reference back to this stream, and writing data or a named value sets that helper's XML state to
 * 2. The nesting counter changed by incrLevel/decrLevel, together with indentSize, sets how many
 * spaces indent() writes after each newline.
 */
using System;
using System.IO;
using IKVM.Runtime;
using IKVM.Attributes;

namespace com.garlabex.asn1j.runtime
{
    [Implements(new string[] { "com.garlabex.asn1j.runtime.Asn1XmlEncoder" })]
    public class Asn1XmlOutputStream : Asn1OutputStream, Asn1XmlEncoder, Asn1XmlXerEncoder
    {
        // Created in each constructor with a reference back to this stream, so element start, end
        // and empty tags and hex bytes written through it end up in the same output.
        internal Asn1XmlEncodeHelper encodeHelper;
        // Nesting depth used by indent(); starts at 0 and is changed here only by incrLevel and
        // decrLevel, so calls to those two must stay paired.
        internal int level;
        internal string newLine;
        // Spaces per nesting level, 3 by default; zero or a negative value turns indent() off
        // entirely, newline included.
        internal int indentSize;
        // Optional; encodeXSIAttrs writes nothing while this is null.
        internal Asn1XmlXSIAttrs xsiAttrs;
        private static Asn1Utility utility;

        public static void InitializeOutputStream()
        {
        }

        [LineNumberTable(new byte[] { 31, 236, 20, 249, 32, 226, 109, 225, 54, 15, 230, 100 })]
        [Throws(new string[] { "java.io.IOException", "com.garlabex.asn1j.runtime.Asn1Exception" })]
        public virtual void write(string str)
        {
            try
            {
                // A character outside ASCII becomes several bytes here, e.g. "é" is written as two
                // bytes.
                byte[] abyte0 = global::java.lang.String.instancehelper_getBytes(str, "UTF8");
                write(abyte0);
            }
            catch (global::java.io.UnsupportedEncodingException ex)
            {
                // If UTF-8 is unsupported, the string is dropped after the message and stack trace
                // are printed, and the caller gets no exception.
                global::java.lang.System.@out.println("This JVM does not support UTF-8 encoding");
                global::java.lang.Throwable.instancehelper_printStackTrace(ex);
            }
        }

        [LineNumberTable(new byte[] { 18, 233, 20 })]
        [Throws(new string[] { "java.io.IOException", "com.garlabex.asn1j.runtime.Asn1Exception" })]
        public virtual void copy(string str)
        {
            write(str);
        }

        [LineNumberTable(new byte[] { 7, 236, 72, 238, 27 })]
        [Throws(new string[] { "java.io.IOException", "com.garlabex.asn1j.runtime.Asn1Exception" })]
        public virtual void encodeData(string str)
        {
            // The text is passed through Asn1XmlUtil.getXMLString and the result is written. The
            // helper then gets the same state 2 that encodeNamedValueElement sets.
            copy(Asn1XmlUtil.getXMLString(str));
            encodeHelper.setXMLState(2);
        }

        [LineNumberTable(new byte[] { 159, 141, 162, 227, 160, 78, 240, 37 })]
        [Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
        public virtual void encodeStartElement(string uri, string localName, bool @explicit)
        {
            int num = @explicit ? 1 : 0;
            // A null uri makes the whole call a no-op, and the helper never sees the start tag.
            if (uri == null)
            {
                return;
            }
            encodeHelper.encodeStartElement(uri, localName, num != 0);
        }

        [LineNumberTable(new byte[] { 159, 153, 231, 69, 238, 112 })]
        [Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
        public virtual void encodeNamedValueElement(string desc)
        {
            write(desc);
            encodeHelper.setXMLState(2);
        }

        [LineNumberTable(new byte[] { 21, 239, 36 })]
        [Throws(new string[] { "java.io.IOException", "com.garlabex.asn1j.runtime.Asn1Exception" })]
        public virtual void encodeEndElement(string str1, string str2)
        {
            encodeHelper.encodeEndElement(str1, str2);
        }

        [LineNumberTable(new byte[] { 159, 159, 238, 113, 231, 4, 231, 160, 80, 235, 10, 236, 99 })]
        public Asn1XmlOutputStream(global::java.io.OutputStream os)
            : base(new global::java.io.BufferedOutputStream(os))
        {
            this.level = 0;
            this.indentSize = 3;
            this.newLine = "\n";
            // The helper is created last, after level, indent size and newline have their
            // defaults.
            this.encodeHelper = new Asn1XmlEncodeHelper(this);
        }

        // A bufsize of 0 writes straight to the given stream with no buffering; any other value
        // buffers with that size.
        [LineNumberTable(new byte[] { 25, 21, 231, 17, 231, 100, 235, 89, 236, 159, 172 })]
        public Asn1XmlOutputStream(global::java.io.OutputStream os, int bufsize)
            : base((bufsize != 0) ? new global::java.io.BufferedOutputStream(os, bufsize) : os)
        {
            this.level = 0;
            this.indentSize = 3;
            this.newLine = "\n";
            this.encodeHelper = new Asn1XmlEncodeHelper(this);
        }

        [LineNumberTable(52)]
        static Asn1XmlOutputStream()
        {
            utility = Asn1Utility.GetInstance();
        }

        [LineNumberTable(new byte[] { 159, 123, 131, 233, 6 })]
        [Throws(new string[] { "java.io.IOException" })]
        public virtual void copy(byte b)
        {
            // The byte is widened with its sign, so 0xFF reaches the base write as -1 rather than
            // 255.
            int b2 = (sbyte) b;
            base.write(b2);
        }

        [LineNumberTable(new byte[] { 5, 233, 42 })]
        [Throws(new string[] { "java.io.IOException", "com.garlabex.asn1j.runtime.Asn1Exception" })]
        public virtual void copy(byte[] barr)
        {
            base.write(barr);
        }

        [LineNumberTable(new byte[] { 159, 151, 235, 73 })]
        [Throws(new string[] { "java.io.IOException", "com.garlabex.asn1j.runtime.Asn1Exception" })]
        public virtual void copy(byte[] barr, int i1, int i2)
        {
            base.write(barr, i1, i2);
        }

        [LineNumberTable(new byte[] { 159, 156, 238, 160, 74 })]
        public virtual void decrLevel()
        {
            this.level--;
        }

        [LineNumberTable(new byte[] { 159, 188, 235, 94, 231, 159, 182, 235, 160, 81, 39, 237, 159, 187 })]
        [Throws(new string[] { "java.io.IOException", "com.garlabex.asn1j.runtime.Asn1Exception" })]
        public virtual void encodeAttr(string descriptor, string data)
        {
            // Produces a space, the name, an equals sign and the quoted value, e.g.
            // encodeAttr("id", "7") writes ` id="7"`. The leading space separates it from the tag
            // name or the previous attribute. The value goes through encodeData, so the helper
            // state is also set to 2.
            copy(" ");
            copy(descriptor);
            copy("=\"");
            encodeData(data);
            copy("\"");
        }

        [LineNumberTable(new byte[] { 159, 136, 166, 230, 90, 230, 95, 246, 14, 228, 38, 234, 115, 231, 27 })]
        [Throws(new string[] { "java.io.IOException", "com.garlabex.asn1j.runtime.Asn1Exception" })]
        public virtual void encodeBinStrValue(byte[] barr, int numBits)
        {
            // Writes numBits characters '0' or '1' (bytes 48 and 49), most significant bit first.
            // num3 counts bits, num3 / 8 picks the byte, and num2 is the mask within that byte.
            // Example: barr = {0xA0}, numBits = 3 gives "101", and the remaining five bits of the
            // byte are not written. A numBits of 0 writes nothing.
            int num = 0;
            int num2 = 128;
            int num3 = 0;
            while (true)
            {
                if (num3 < numBits)
                {
                    base.write((barr[num3 / 8] & num2) == 0 ? 48 : 49);
                    // The mask moves right one bit, 128, 64, …, 1. After the eighth bit it reaches
                    // 0 and is reset to 128 for the next byte.
                    num2 = (int) (uint) num2 >> 1;
                    if (0 == num2)
                    {
                        num2 = 128;
                    }
                    num3++;
                    if (num == 0)
                    {
                        continue;
                    }
                }
                return;
            }
        }

        [LineNumberTable(new byte[] { 159, 138, 166, 231, 75, 238, 111, 231, 50 })]
        [Throws(new string[] { "java.io.IOException", "com.garlabex.asn1j.runtime.Asn1Exception" })]
        public virtual void encodeHexStrValue(byte[] data)
        {
            // Each byte is handed to the helper in array order, and the helper writes its hex
            // form; an empty array writes nothing.
            int num = 0;
            int num2 = 0;
            while (true)
            {
                if (num2 < data.Length)
                {
                    encodeHelper.encodeByte(data[num2]);
                    num2++;
                    if (num == 0)
                    {
                        continue;
                    }
                }
                return;
            }
        }

        [Throws(new string[] { "java.io.IOException", "com.garlabex.asn1j.runtime.Asn1Exception" })]
        public virtual void encodeEndDocument()
        {
        }

        [LineNumberTable(new byte[] { 159, 157, 237, 93 })]
        [Throws(new string[] { "java.io.IOException", "com.garlabex.asn1j.runtime.Asn1Exception" })]
        public virtual void encodeStartDocument()
        {
            // No newline follows the declaration; one appears only if indent() is called next.
            write("<?xml version=\"1.0\" encoding=\"UTF-8\"?>");
        }

        [LineNumberTable(new byte[] { 159, 173, 239, 89 })]
        [Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
        public virtual void encodeEmptyElement(string uri, string str)
        {
            encodeHelper.encodeEmptyElement(uri, str);
        }

        [LineNumberTable(new byte[] { 30, 233, 56, 231, 37, 234, 40 })]
        [Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
        public virtual void encodeNamedValue(string desc, string uri, string name)
        {
            // Start tag, descriptor text, then end tag, in that order. The start tag is explicit,
            // and the end tag uses the same uri and name.
            encodeStartElement(uri, name, true);
            encodeNamedValueElement(desc);
            encodeEndElement(uri, name);
        }

        [LineNumberTable(new byte[] { 159, 167, 236, 49 })]
        [Throws(new string[] { "java.io.IOException", "com.garlabex.asn1j.runtime.Asn1Exception" })]
        public virtual void encodeDoubleValue(double d, string descriptor, string name)
        {
            // The double is encoded by Asn1XmlUtil, which is given this stream to write to.
            Asn1XmlUtil.encodeDouble(this, d, descriptor, name);
        }

        [LineNumberTable(new byte[] { 159, 184, 246, 58 })]
        [Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
        public virtual void encodeXSIAttrs()
        {
            if (xsiAttrs != null)
            {
                xsiAttrs.encode(this);
            }
        }

        public virtual Asn1XmlEncodeHelper getHelper()
        {
            return this.encodeHelper;
        }

        [LineNumberTable(new byte[] { 10, 238, 8 })]
        public virtual void incrLevel()
        {
            this.level++;
        }

        [LineNumberTable(new byte[] { 159, 125, 134, 233, 35, 236, 72, 242, 76, 232, 32, 231, 83 })]
        [Throws(new string[] { "java.io.IOException", "com.garlabex.asn1j.runtime.Asn1Exception" })]
        public virtual void indent()
        {
            int num = 0;
            // With indentSize of zero or less, even the newline is skipped, so the output stays on
            // one line.
            if (this.indentSize <= 0)
            {
                return;
            }
            // Goes through write(string) so the newline is UTF-8 encoded, while the spaces below
            // are single bytes written directly.
            this.write(this.newLine);
            int num2 = 0;
            while (true)
            {
                // Writes level * indentSize spaces, e.g. level 2 with indentSize 3 gives a newline
                // followed by six spaces. A negative level writes no spaces.
                if (num2 < this.level * this.indentSize)
                {
                    base.write(32);
                    num2++;
                    if (num == 0)
                    {
                        continue;
                    }
                }
                break;
            }
        }

        public virtual void setIndent(int i)
        {
            this.indentSize = i;
        }

        [LineNumberTable(new byte[] { 159, 137, 162, 238, 88 })]
        public virtual void setMixedContent(bool m)
        {
            int flag = m ? 1 : 0;
            this.encodeHelper.setMixedContent(flag != 0);
        }

        [LineNumberTable(new byte[] { 159, 123, 162, 238, 159, 178 })]
        public virtual void setTermStart(bool b)
        {
            int flag = b ? 1 : 0;
            this.encodeHelper.setTermStart(flag != 0);
        }

        public virtual void setXSIAttrs(Asn1XmlXSIAttrs attrs)
        {
            this.xsiAttrs = attrs;
        }
    }
}
