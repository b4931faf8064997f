/*
 * Holds one of four ASN.1 character-string alternatives and converts it to and from BER. Decoding
 * reads the next tag and then rewinds so that the matching string type can read the whole element.
 * It then enforces a length of 1 to 200 before storing the string. Encoding repeats that size
 * check on the stored element. The choice id comes from the constructor, a setter or decode, and
 * it selects the branch in encode, getElemName and print. All message and name text comes from the
 * Texts table, which the static constructor builds once.
 */
using System;
using System.Runtime;
using System.Runtime.Serialization;
namespace tr.gov.galrebex.renvevik.raldevia.asn.x509 {
    [Serializable]
    public class DisplayText : com.garlabex.asn1j.runtime.Asn1Choice {
        /// <summary>
        /// Entries 0 to 3 hold the size-violation messages for IA5, Visible, UTF8 and BMP strings.
        /// Entry 4 is the suffix printed after the variable name, entry 5 is the fallback element
        /// name, and entries 6 to 9 are the element names for choices 2, 3, 1 and 4.
        /// </summary>
        private static readonly string[] Texts;

        private const long serialVersionUID = 55L;

        /// <summary>
        /// These ids match the ones that the setters, decode and encode pass to setElement and
        /// switch on.
        /// </summary>
        public const byte _UTF8STRING = 1;
        public const byte _IA5STRING = 2;
        public const byte _VISIBLESTRING = 3;
        public const byte _BMPSTRING = 4;

        public DisplayText(byte choiceId_, com.garlabex.asn1j.runtime.Asn1Type element_) {
            // The byte goes through sbyte, so ids 1 to 4 pass unchanged but 128 to 255 become
            // negative. For example, 200 becomes -56, which matches no switch case, so encode
            // rejects it.
            int choiceId = (sbyte)choiceId_;
            setElement(choiceId, element_);
        }
        public override string getElemName() {
            try {
                // Any id other than 1 to 4 falls through to the fallback name instead of throwing.
                switch (choiceID) {
                case 1:
                    return Texts[8];
                case 2:
                    return Texts[6];
                case 3:
                    return Texts[7];
                case 4:
                    return Texts[9];
                default:
                    return Texts[5];
                }
            } catch (com.garlabex.asn1j.runtime.Asn1ConsVioException ex) {
                throw ex;
            }
        }
        public DisplayText() {
        }
        public virtual void set_utf8String(com.garlabex.asn1j.runtime.Asn1UTF8String value) {
            setElement(1, value);
        }
        public virtual void set_ia5String(com.garlabex.asn1j.runtime.Asn1IA5String value) {
            setElement(2, value);
        }
        public virtual void set_visibleString(com.garlabex.asn1j.runtime.Asn1VisibleString value) {
            setElement(3, value);
        }
        public virtual void set_bmpString(com.garlabex.asn1j.runtime.Asn1BMPString value) {
            setElement(4, value);
        }
        public override void decode(com.garlabex.asn1j.runtime.Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength) {
            com.garlabex.asn1j.runtime.Asn1Tag tag = new com.garlabex.asn1j.runtime.Asn1Tag();
            // The mark lets reset rewind past the tag and length just read, so the chosen string
            // type can decode its own tag with explicit set to true.
            buffer.mark(8);
            int elemLength = buffer.decodeTagAndLength(tag);
            int expectedLength = elemLength;
            int byteCount = buffer.getByteCount();
            // Class 0, form 0 and numbers 12, 22, 26 and 30 are the universal primitive tags for
            // UTF8String, IA5String, VisibleString and BMPString, and the tag alone picks the
            // alternative.
            if (tag.equals(0, 0, 12)) {
                buffer.reset();
                com.garlabex.asn1j.runtime.Asn1UTF8String asn1UTF8String = new com.garlabex.asn1j.runtime.Asn1UTF8String();
                asn1UTF8String.decode(buffer, true, elemLength);
                // The size constraint is checked only after the whole string is decoded, so a
                // string of 0 or 201 characters is fully read and then throws with its length.
                if (asn1UTF8String.getLength() < 1L || asn1UTF8String.getLength() > 200L) {
                    throw new com.garlabex.asn1j.runtime.Asn1ConsVioException(Texts[2], asn1UTF8String.getLength());
                }
                setElement(1, asn1UTF8String);
            } else if (tag.equals(0, 0, 22)) {
                buffer.reset();
                com.garlabex.asn1j.runtime.Asn1IA5String asn1IA5String = new com.garlabex.asn1j.runtime.Asn1IA5String();
                asn1IA5String.decode(buffer, true, elemLength);
                if (asn1IA5String.getLength() < 1L || asn1IA5String.getLength() > 200L) {
                    throw new com.garlabex.asn1j.runtime.Asn1ConsVioException(Texts[0], asn1IA5String.getLength());
                }
                setElement(2, asn1IA5String);
            } else if (tag.equals(0, 0, 26)) {
                buffer.reset();
                com.garlabex.asn1j.runtime.Asn1VisibleString asn1VisibleString = new com.garlabex.asn1j.runtime.Asn1VisibleString();
                asn1VisibleString.decode(buffer, true, elemLength);
                if (asn1VisibleString.getLength() < 1L || asn1VisibleString.getLength() > 200L) {
                    throw new com.garlabex.asn1j.runtime.Asn1ConsVioException(Texts[1], asn1VisibleString.getLength());
                }
                setElement(3, asn1VisibleString);
            } else if (tag.equals(0, 0, 30)) {
                buffer.reset();
                com.garlabex.asn1j.runtime.Asn1BMPString asn1BMPString = new com.garlabex.asn1j.runtime.Asn1BMPString();
                asn1BMPString.decode(buffer, true, elemLength);
                if (asn1BMPString.getLength() < 1L || asn1BMPString.getLength() > 200L) {
                    throw new com.garlabex.asn1j.runtime.Asn1ConsVioException(Texts[3], asn1BMPString.getLength());
                }
                setElement(4, asn1BMPString);
            } else {
                // Any other tag throws without calling setElement, so the element held before this
                // call stays in place.
                throw new com.garlabex.asn1j.runtime.Asn1InvalidChoiceOptionException(buffer, tag);
            }
            // The bytes read since the tag and length were first decoded must equal the decoded
            // length. An expected length of -9999 skips this comparison.
            int consumed = buffer.getByteCount() - byteCount;
            if (expectedLength != -9999 && expectedLength != consumed) {
                throw new com.garlabex.asn1j.runtime.Asn1InvalidLengthException();
            }
        }
        /// <summary>
        /// The explicit flag is not consulted: each string is encoded with its own tag, and the
        /// returned count is whatever that string's encode reports.
        /// </summary>
        public override int encode(com.garlabex.asn1j.runtime.Asn1BerEncodeBuffer buffer, bool @explicit) {
            int length = 0;
            switch (choiceID) {
            case 1: {
                com.garlabex.asn1j.runtime.Asn1UTF8String asn1UTF8String = (com.garlabex.asn1j.runtime.Asn1UTF8String)getElement();
                // This is the same 1 to 200 limit as in decode, checked before the string's encode
                // is called, so an out-of-range value throws before anything is written.
                if (asn1UTF8String.getLength() < 1L || asn1UTF8String.getLength() > 200L) {
                    throw new com.garlabex.asn1j.runtime.Asn1ConsVioException(Texts[2], asn1UTF8String.getLength());
                }
                length += asn1UTF8String.encode(buffer, true);
                break;
            }
            case 2: {
                com.garlabex.asn1j.runtime.Asn1IA5String asn1IA5String = (com.garlabex.asn1j.runtime.Asn1IA5String)getElement();
                if (asn1IA5String.getLength() < 1L || asn1IA5String.getLength() > 200L) {
                    throw new com.garlabex.asn1j.runtime.Asn1ConsVioException(Texts[0], asn1IA5String.getLength());
                }
                length += asn1IA5String.encode(buffer, true);
                break;
            }
            case 3: {
                com.garlabex.asn1j.runtime.Asn1VisibleString asn1VisibleString = (com.garlabex.asn1j.runtime.Asn1VisibleString)getElement();
                if (asn1VisibleString.getLength() < 1L || asn1VisibleString.getLength() > 200L) {
                    throw new com.garlabex.asn1j.runtime.Asn1ConsVioException(Texts[1], asn1VisibleString.getLength());
                }
                length += asn1VisibleString.encode(buffer, true);
                break;
            }
            case 4: {
                com.garlabex.asn1j.runtime.Asn1BMPString asn1BMPString = (com.garlabex.asn1j.runtime.Asn1BMPString)getElement();
                if (asn1BMPString.getLength() < 1L || asn1BMPString.getLength() > 200L) {
                    throw new com.garlabex.asn1j.runtime.Asn1ConsVioException(Texts[3], asn1BMPString.getLength());
                }
                length += asn1BMPString.encode(buffer, true);
                break;
            }
            default:
                // This is reached for any choice id outside 1 to 4, including the negative ids
                // produced by the byte constructor.
                throw new com.garlabex.asn1j.runtime.Asn1InvalidChoiceOptionException();
            }
            return length;
        }
        public override void print(java.io.PrintStream _out, string _varName, int _level) {
            try {
                // The output is a header line, then the element one level deeper under its choice
                // name, then a closing brace at the original level. With no element, only the
                // header and the brace appear.
                indent(_out, _level);
                _out.println(_varName + Texts[4]);
                if (element != null) {
                    element.print(_out, getElemName(), _level + 1);
                }
            } catch (com.garlabex.asn1j.runtime.Asn1ConsVioException ex) {
                throw ex;
            }
            indent(_out, _level);
            _out.println("}");
        }
        /// <summary>
        /// This runs once, before the type is first used, filling Texts and then passing a key to
        /// Asn1Type.setKey.
        /// </summary>
        static DisplayText() {
            string[] array = new string[10];
            array[0] = Unscramble("t.+\u0017eo&p#?z*j\bts(j,94");
            array[1] = Unscramble("k&m-sq*M0ct!yjvx;R!\u007fz;vl8");
            array[2] = Unscramble("h;x|Bi=w*v3({0]x!y0y5f");
            array[3] = Unscramble("\u007f\"n\u0017eo&p#?z*j\bts(j,94");
            array[4] = Unscramble("=4");
            array[5] = Unscramble("");
            array[6] = Unscramble("t.+\u0017eo&p#");
            array[7] = Unscramble("k&m-sq*M0ct!y");
            array[8] = Unscramble("h;x|Bi=w*v");
            array[9] = Unscramble("\u007f\"n\u0017eo&p#");
            Texts = array;
            com.garlabex.asn1j.runtime.Asn1Type.setKey(EncodingKeys2.KeyHolder);
        }
        /// <summary>
        /// Each character is XORed with one of five key values chosen by its position modulo 5. A
        /// seven-character input uses the keys for positions 0 to 4 and then the first two keys
        /// again. Applying it twice returns the input, and the result is interned, so equal results
        /// share one instance.
        /// </summary>
        private static string Unscramble(string text) {
            char[] chars = text.ToCharArray();
            for (int i = 0; i < chars.Length; i++) {
                uint key;
                switch (i % 5) {
                case 0:
                    key = 29u;
                    break;
                case 1:
                    key = 79u;
                    break;
                case 2:
                    key = 30u;
                    break;
                case 3:
                    key = 68u;
                    break;
                default:
                    key = 17u;
                    break;
                }
                chars[i] = (char)((uint)chars[i] ^ key);
            }
            return string.Intern(new string(chars));
        }
        /// <summary>
        /// .NET serialization uses this for the Serializable attribute, and it only forwards info
        /// and context to the base constructor.
        /// </summary>
        protected DisplayText(SerializationInfo info, StreamingContext context) : base(info, context) {
        }
    }
}
