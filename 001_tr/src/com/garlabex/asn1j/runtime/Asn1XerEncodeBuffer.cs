/*
 * Builds an XML (XER) encoding of ASN.1 values as UTF-8 bytes appended to the inherited byte
 * array, with mByteIndex marking the end of written output. Callers emit markup in document order
 * through encodeStartDocument, encodeStartElement, encodeData and encodeEndElement, using
 * incrLevel and decrLevel to track nesting. ElementState records what was written last (0 initial,
 * 1 start tag, 2 content, 3 closing or empty tag), and encodeEndElement reads it to decide whether
 * a closing tag starts a new indented line. When Canonical is true, indent writes nothing, so the
 * output has no added whitespace.
 */
namespace com.garlabex.asn1j.runtime {
    using System;
    using System.Text;

    public class Asn1XerEncodeBuffer : Asn1EncodeBuffer, Asn1XerEncoder, Asn1XmlXerEncoder {
        /// <summary>
        /// Writes a self-closing tag such as &lt;red/&gt;; state 2 marks it as content, so the
        /// enclosing end tag stays on the same line.
        /// </summary>
        public virtual void encodeNamedValueElement(string str) {
            copy("<" + str + "/>");
            this.ElementState = 2;
        }

        public Asn1XerEncodeBuffer(bool b, int i) : base(i) {
            this.IndentLevel = 0;
            this.ElementState = 0;
            this.NewLine = "\n";
            this.Canonical = b;
        }

        /// <summary>
        /// Always indents before the tag, even when str is null, in which case only the indentation
        /// and state change happen.
        /// </summary>
        public virtual void encodeStartElement(string str) {
            indent();
            if (str != null) {
                copy("<" + str + ">");
            }
            this.ElementState = 1;
        }

        /// <summary>
        /// Escapes the five XML special characters (&amp;, ', &lt;, &gt;, ") by their character
        /// codes and copies every other character unchanged; for example a&lt;b becomes a&amp;lt;b.
        /// </summary>
        public virtual void encodeData(string str) {
            StringBuilder stringBuilder = new StringBuilder(global::java.lang.String.instancehelper_length(str));
            for (int num = 0; num < global::java.lang.String.instancehelper_length(str); num++) {
                int num2 = (int) global::java.lang.String.instancehelper_charAt(str, num);
                switch (num2) {
                    case 38:
                        stringBuilder.Append("&amp;");
                        break;
                    case 39:
                        stringBuilder.Append("&apos;");
                        break;
                    case 60:
                        stringBuilder.Append("&lt;");
                        break;
                    case 62:
                        stringBuilder.Append("&gt;");
                        break;
                    case 34:
                        stringBuilder.Append("&quot;");
                        break;
                    default:
                        stringBuilder.Append((char) num2);
                        break;
                }
            }
            copy(stringBuilder.ToString());
            this.ElementState = 2;
        }

        /// <summary>
        /// Only a closing tag that follows another closing or empty tag (state 3) gets a new
        /// indented line, so text content stays between its tags, as in &lt;v&gt;5&lt;/v&gt;.
        /// </summary>
        public virtual void encodeEndElement(string str) {
            if (this.ElementState == 3) {
                indent();
            }
            if (str != null) {
                copy("</" + str + ">");
            }
            this.ElementState = 3;
        }

        /// <summary>
        /// Returns the internal array itself, which may be longer than the encoded message; use
        /// getMsgLength or getMsgCopy for the written range.
        /// </summary>
        public virtual byte[] getBuffer() {
            return mData;
        }

        public override int getMsgLength() {
            return mByteIndex;
        }

        public override byte[] getMsgCopy() {
            byte[] array = new byte[mByteIndex];
            global::java.lang.System.arraycopy(mData, 0, array, 0, mByteIndex);
            return array;
        }

        public override void copy(byte b) {
            checkSize(1);
            mData[mByteIndex++] = b;
        }

        public override void copy(byte[] barr) {
            checkSize(barr.Length);
            global::java.lang.System.arraycopy(barr, 0, mData, mByteIndex, barr.Length);
            mByteIndex += barr.Length;
        }

        /// <summary>
        /// Converts the string to UTF-8 before appending; if that encoding is unavailable, it
        /// prints the error and appends nothing.
        /// </summary>
        public virtual void copy(string str) {
            try {
                byte[] barr = global::java.lang.String.instancehelper_getBytes(str, "UTF8");
                copy(barr);
            } catch (global::java.io.UnsupportedEncodingException ex) {
                global::java.io.UnsupportedEncodingException ex2 = ex;
                global::java.lang.System.@out.println("This JVM does not support UTF-8 encoding");
                global::java.lang.Throwable.instancehelper_printStackTrace(ex2);
            }
        }

        /// <summary>
        /// Writes the byte as two uppercase hex digits, high nibble first: digits 0 to 9 map to '0'
        /// to '9' (48 onward) and 10 to 15 map to 'A' to 'F' (65 onward), so 0xAF becomes "AF".
        /// </summary>
        public virtual void encodeByte(byte b) {
            int num = (sbyte) b;
            checkSize(2);
            int num2 = (num & 255) >> 4;
            if (num2 >= 0 && num2 <= 9) {
                mData[mByteIndex++] = (byte) (num2 + 48);
            } else {
                mData[mByteIndex++] = (byte) (num2 - 10 + 65);
            }
            num2 = (num & 15);
            if (num2 >= 0 && num2 <= 9) {
                mData[mByteIndex++] = (byte) (num2 + 48);
            } else {
                mData[mByteIndex++] = (byte) (num2 - 10 + 65);
            }
            UtilityInstance.lcheck(4);
        }

        /// <summary>
        /// Writes NewLine followed by three spaces per nesting level; IndentLevel 2 gives six
        /// spaces.
        /// </summary>
        public virtual void indent() {
            if (!this.Canonical) {
                copy(this.NewLine);
                int num = this.IndentLevel * 3;
                checkSize(num);
                for (int num2 = 0; num2 < num; num2++) {
                    mData[mByteIndex++] = 32;
                }
            }
        }

        public Asn1XerEncodeBuffer() {
            this.IndentLevel = 0;
            this.ElementState = 0;
            this.NewLine = "\n";
            this.Canonical = false;
        }

        public Asn1XerEncodeBuffer(bool b) : base(0) {
            this.IndentLevel = 0;
            this.ElementState = 0;
            this.NewLine = "\n";
            this.Canonical = b;
        }

        /// <summary>
        /// Ignores both arguments and delegates to hexDump.
        /// </summary>
        public override void binDump(global::java.io.PrintStream printStream, string str) {
            hexDump();
        }

        public virtual void copy(byte[] barr, int offset, int length) {
            checkSize(length);
            global::java.lang.System.arraycopy(barr, offset, mData, mByteIndex, length);
            mByteIndex += length;
        }

        public virtual void decrLevel() {
            this.IndentLevel--;
        }

        /// <summary>
        /// Writes i characters, '1' for each set bit and '0' for each clear bit, reading the most
        /// significant bit of each byte first; the mask walks 128 down to 1 and then restarts for
        /// the next byte. For {0xA0} with i of 3, the output is "101".
        /// </summary>
        public virtual void encodeBinStrValue(byte[] barr, int i) {
            int num = 128;
            checkSize(i);
            for (int num2 = 0; num2 < i; num2++) {
                mData[mByteIndex++] = (byte) ((((sbyte) barr[num2 / 8] & num) == 0) ? 48 : 49);
                num >>= 1;
                if (0 == num) {
                    num = 128;
                }
            }
            UtilityInstance.lcheck(4);
        }

        /// <summary>
        /// Reserves room for two characters per byte up front, then encodeByte writes each pair.
        /// </summary>
        public virtual void encodeHexStrValue(byte[] barr) {
            checkSize(barr.Length * 2);
            for (int num = 0; num < barr.Length; num++) {
                encodeByte(barr[num]);
            }
        }

        public virtual void encodeEndDocument() {
        }

        public virtual void encodeStartDocument() {
            copy("<?xml version=\"1.0\" encoding=\"UTF-8\"?>");
        }

        /// <summary>
        /// Unlike encodeNamedValueElement, this sets state 3, so a following end tag starts on a
        /// new indented line.
        /// </summary>
        public virtual void encodeEmptyElement(string str) {
            copy("<" + str + "/>");
            this.ElementState = 3;
        }

        /// <summary>
        /// A null element name falls back to REAL before the value is passed to Asn1XerUtil.
        /// </summary>
        public virtual void encodeRealValue(double d, string str) {
            if (str == null) {
                str = "REAL";
            }
            UtilityInstance.lcheck(4);
            Asn1XerUtil.encodeReal(this, d, str);
        }

        /// <summary>
        /// The stream covers only the bytes written so far, not the whole backing array.
        /// </summary>
        public override global::java.io.InputStream getInputStream() {
            return new global::java.io.ByteArrayInputStream(mData, 0, mByteIndex);
        }

        public virtual int getState() {
            return this.ElementState;
        }

        public virtual void incrLevel() {
            this.IndentLevel++;
        }

        /// <summary>
        /// Rewinds only the write position; IndentLevel and ElementState keep their values.
        /// </summary>
        public override void reset() {
            mByteIndex = 0;
        }

        public virtual void setCanonical(bool b) {
            this.Canonical = b;
        }

        public override void write(global::java.io.OutputStream outputStream) {
            outputStream.write(mData, 0, mByteIndex);
        }

        public virtual void setState(int i) {
            this.ElementState = i;
        }

        /// <summary>
        /// Wraps the named value in an xmlnm element only when xmlnm is non-empty, so name red and
        /// xmlnm color yield &lt;color&gt;&lt;red/&gt;&lt;/color&gt;.
        /// </summary>
        public virtual void encodeNamedValue(string name, string xmlnm) {
            if (global::java.lang.String.instancehelper_length(xmlnm) > 0) {
                encodeStartElement(xmlnm);
            }
            encodeNamedValueElement(name);
            if (global::java.lang.String.instancehelper_length(xmlnm) > 0) {
                encodeEndElement(xmlnm);
            }
        }

        static Asn1XerEncodeBuffer() {
            UtilityInstance = Asn1Utility.GetInstance();
        }

        /// <summary>
        /// Nesting depth used by indent; it changes only through incrLevel and decrLevel.
        /// </summary>
        internal int IndentLevel;

        internal int ElementState;

        internal string NewLine;

        internal string Label;

        /// <summary>
        /// When true, indent emits nothing.
        /// </summary>
        internal bool Canonical;

        private static Asn1Utility UtilityInstance;
    }
}
