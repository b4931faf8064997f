/*
 * Models a choice of display text held as one of three ASN.1 string types (UTF8String,
 * VisibleString or BMPString), each with a length from 1 to 200, and converts it to and from BER.
 * The setters and the two-argument constructor store an alternative through setElement with its
 * choice number. encode reads that number back to cast and write the stored element, and decode
 * peeks at the next tag to pick which alternative to build. Error messages and printed element
 * names come from a static string table that the static constructor fills once, before the class
 * is first used.
 */
namespace tr.gov.galrebex.renvevik.raldevia.asn.cms {
    [System.Serializable]
    public class DisplayText : global::com.garlabex.asn1j.runtime.Asn1Choice {
        private const long serialVersionUID = 55L;
        /// <summary>
        /// Choice numbers 1 to 3 match the case labels used by getElemName, decode and encode.
        /// </summary>
        public const byte _UTF8STRING = 1;
        public const byte _VISIBLESTRING = 2;
        public const byte _BMPSTRING = 3;
        /// <summary>
        /// Filled by the static constructor: indexes 0 to 3 are element names for print, 4 to 6 are
        /// length-constraint messages, and 7 is printed right after the variable name.
        /// </summary>
        private static string[] Texts;
        /// <summary>
        /// The table runs opposite to the choice numbers: choice 1 reads index 3, choice 3 reads
        /// index 1, and any other id, such as one never set, reads index 0.
        /// </summary>
        public override string getElemName() {
            switch (choiceID) {
            case 1:
                return Texts[3];
            case 2:
                return Texts[2];
            case 3:
                return Texts[1];
            default:
                return Texts[0];
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public DisplayText() {
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public DisplayText(byte choiceId_, global::com.garlabex.asn1j.runtime.Asn1Type element_) {
            // The id is not checked against the element's type here; encode later casts the stored
            // element according to this id.
            this.setElement((sbyte) choiceId_, element_);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual void set_utf8String(global::com.garlabex.asn1j.runtime.Asn1UTF8String value) {
            this.setElement(1, value);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual void set_visibleString(global::com.garlabex.asn1j.runtime.Asn1VisibleString value) {
            this.setElement(2, value);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual void set_bmpString(global::com.garlabex.asn1j.runtime.Asn1BMPString value) {
            this.setElement(3, value);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
[IKVM.Attributes.ThrowsAttribute(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
        public override void decode(global::com.garlabex.asn1j.runtime.Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength) {
            global::com.garlabex.asn1j.runtime.Asn1Tag asn1Tag = new global::com.garlabex.asn1j.runtime.Asn1Tag();
            // Marks the position so the tag and length can be read to choose an alternative, then
            // rewound so the chosen string type decodes its own tag and length with explicit set
            // to true.
            buffer.mark(8);
            int num = buffer.decodeTagAndLength(asn1Tag);
            int num2 = num;
            // Byte count taken right after the header is read, used at the end to measure how much
            // the element consumed.
            int byteCount = buffer.getByteCount();
            if (asn1Tag.equals(0, 0, 12)) {
                buffer.reset();
                global::com.garlabex.asn1j.runtime.Asn1UTF8String asn1UTF8String = new global::com.garlabex.asn1j.runtime.Asn1UTF8String();
                asn1UTF8String.decode(buffer, true, num);
                // A string outside 1..200 is rejected before setElement runs, so a failed decode
                // leaves any earlier element in place.
                if (asn1UTF8String.getLength() < 1L || asn1UTF8String.getLength() > 200L) {
                    throw new global::com.garlabex.asn1j.runtime.Asn1ConsVioException(Texts[5], asn1UTF8String.getLength());
                }
                setElement(1, asn1UTF8String);
            } else if (asn1Tag.equals(0, 0, 26)) {
                buffer.reset();
                global::com.garlabex.asn1j.runtime.Asn1VisibleString asn1VisibleString = new global::com.garlabex.asn1j.runtime.Asn1VisibleString();
                asn1VisibleString.decode(buffer, true, num);
                if (asn1VisibleString.getLength() < 1L || asn1VisibleString.getLength() > 200L) {
                    throw new global::com.garlabex.asn1j.runtime.Asn1ConsVioException(Texts[6], asn1VisibleString.getLength());
                }
                setElement(2, asn1VisibleString);
            } else if (asn1Tag.equals(0, 0, 30)) {
                buffer.reset();
                global::com.garlabex.asn1j.runtime.Asn1BMPString asn1BMPString = new global::com.garlabex.asn1j.runtime.Asn1BMPString();
                asn1BMPString.decode(buffer, true, num);
                if (asn1BMPString.getLength() < 1L || asn1BMPString.getLength() > 200L) {
                    throw new global::com.garlabex.asn1j.runtime.Asn1ConsVioException(Texts[4], asn1BMPString.getLength());
                }
                setElement(3, asn1BMPString);
            } else {
                // Any tag other than the three universal string tags 12, 26 and 30 ends up here,
                // before anything is stored.
                throw new global::com.garlabex.asn1j.runtime.Asn1InvalidChoiceOptionException(buffer, asn1Tag);
            }
            // Unless the header length was -9999, the bytes counted since the header must equal
            // that length; otherwise the length is rejected.
            int num3 = buffer.getByteCount() - byteCount;
            if (num2 != -9999 && num2 != num3) {
                throw new global::com.garlabex.asn1j.runtime.Asn1InvalidLengthException();
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
[IKVM.Attributes.ThrowsAttribute(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception" })]
        public override int encode(global::com.garlabex.asn1j.runtime.Asn1BerEncodeBuffer buffer, bool @explicit) {
            // The setters do no length checks, so encode repeats decode's 1..200 rule; an
            // out-of-range string set through a setter is caught only here.
            int num = 0;
            switch (this.choiceID) {
            case 1: {
                global::com.garlabex.asn1j.runtime.Asn1UTF8String asn1UTF8String = (global::com.garlabex.asn1j.runtime.Asn1UTF8String) this.getElement();
                if (asn1UTF8String.getLength() < 1L || asn1UTF8String.getLength() > 200L) {
                    throw new global::com.garlabex.asn1j.runtime.Asn1ConsVioException(Texts[5], asn1UTF8String.getLength());
                }
                // The returned total is the byte count reported by the chosen string's own encode,
                // called with explicit true so it writes its tag.
                num += asn1UTF8String.encode(buffer, true);
                break;
            }
            case 2: {
                global::com.garlabex.asn1j.runtime.Asn1VisibleString asn1VisibleString = (global::com.garlabex.asn1j.runtime.Asn1VisibleString) this.getElement();
                if (asn1VisibleString.getLength() < 1L || asn1VisibleString.getLength() > 200L) {
                    throw new global::com.garlabex.asn1j.runtime.Asn1ConsVioException(Texts[6], asn1VisibleString.getLength());
                }
                num += asn1VisibleString.encode(buffer, true);
                break;
            }
            case 3: {
                global::com.garlabex.asn1j.runtime.Asn1BMPString asn1BMPString = (global::com.garlabex.asn1j.runtime.Asn1BMPString) this.getElement();
                if (asn1BMPString.getLength() < 1L || asn1BMPString.getLength() > 200L) {
                    throw new global::com.garlabex.asn1j.runtime.Asn1ConsVioException(Texts[4], asn1BMPString.getLength());
                }
                num += asn1BMPString.encode(buffer, true);
                break;
            }
            default:
                // Reached when no alternative has been set or the stored id is outside 1..3.
                throw new global::com.garlabex.asn1j.runtime.Asn1InvalidChoiceOptionException();
            }
            return num;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void print(java.io.PrintStream _out, string _varName, int _level) {
            this.indent(_out, _level);
            // Prints the variable name followed by table entry 7, then the element one level
            // deeper under its element name, then a closing brace at the original indent; with no
            // element, only the two outer lines appear.
            _out.println(new java.lang.StringBuilder().append(_varName).append(Texts[7]).toString());
            if (this.element != null) {
                this.element.print(_out, this.getElemName(), _level + 1);
            }
            this.indent(_out, _level);
            _out.println("}");
        }
        /// <summary>
        /// Unmasks all eight table entries and then calls Asn1Type.setKey with SecondaryBlob.Data;
        /// a static constructor runs once, before the first use of the class.
        /// </summary>
        static DisplayText() {
            string[] texts = new string[8];
            texts[0] = Reveal("\u000B=s\rO\u0017=r\u000C");
            texts[1] = Reveal("<\u001EG\u001B},\u001AY/");
            texts[2] = Reveal("(\u001AD!k2\u0016d<{7\u001DP");
            texts[3] = Reveal("+\u0007QpZ*\u0001^&n");
            texts[4] = Reveal("<\u001EG\u001B},\u001AY/'9\u0016C\u0004l0\u0014C !w");
            texts[5] = Reveal("+\u0007QpZ*\u0001^&np\u0014R<E;\u001DP<avZ");
            texts[6] = Reveal("(\u001AD!k2\u0016d<{7\u001DPfn;\u0007{-g9\u0007_` ");
            texts[7] = Reveal("~\u0008");
            Texts = texts;
            global::com.garlabex.asn1j.runtime.Asn1Type.setKey(global::tr.gov.galrebex.renvevik.raldevia.asn.cms.SecondaryBlob.Data);
        }
        /// <summary>
        /// XORs each character with a mask that cycles through five values by position (index 7
        /// gives 7 % 5 = 2, so mask 55), which makes the same call its own inverse. The result is
        /// interned so that equal strings share one instance.
        /// </summary>
        private static string Reveal(string text) {
            char[] chars = text.ToCharArray();
            for (int i = 0; i < chars.Length; i++) {
                int mask;
                switch (i % 5) {
                case 0:
                    mask = 94;
                    break;
                case 1:
                    mask = 115;
                    break;
                case 2:
                    mask = 55;
                    break;
                case 3:
                    mask = 72;
                    break;
                default:
                    mask = 9;
                    break;
                }
                chars[i] = (char) (chars[i] ^ mask);
            }
            return string.Intern(new string(chars));
        }
        /// <summary>
        /// Serialization constructor that only passes its data on to the base class.
        /// </summary>
        [IKVM.Attributes.HideFromJavaAttribute]
        protected DisplayText(System.Runtime.Serialization.SerializationInfo d, System.Runtime.Serialization.StreamingContext e) : base(d, e)  {
        }
    }
}
