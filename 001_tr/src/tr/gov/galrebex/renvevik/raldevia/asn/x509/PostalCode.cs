/*
 * Models a postal code as a two-way ASN.1 choice between a numeric string (choice 1) and a
 * printable string (choice 2), each limited to 1–16 characters. The static constructor fills the
 * string table A, whose entries serve as element names, print text and constraint-error messages.
 * It also registers a key with the runtime. The decode method reads the tag to pick the
 * alternative and rewinds so the element decodes its own header. The encode method checks the same
 * length bound on whichever element is set before writing it, and the print method writes the set
 * element nested one level deeper.
 */
namespace tr.gov.galrebex.renvevik.raldevia.asn.x509 {
    [System.Serializable]
    public class PostalCode : com.garlabex.asn1j.runtime.Asn1Choice {
        private const long serialVersionUID = 55;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        public static void ClassInit() {
        }

        public const byte _NUMERIC_CODE = 1;

        public const byte _PRINTABLE_CODE = 2;

        [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final)]
        private static string[] A;

        static PostalCode() {
            A = new string[6];
            A[0] = Decrypt("l\ti\t/k\u001F[\u000F2f\u0019*\u000B8v0a\u0002:v\u0014,E");
            A[1] = Decrypt("");
            A[2] = Decrypt("W2@)\u001BK2A(");
            A[3] = Decrypt("Vh");
            A[4] = Decrypt("w+gtAM0Ux");
            A[5] = Decrypt("\"\u0007");
            com.garlabex.asn1j.runtime.Asn1Type.setKey(tr.gov.galrebex.renvevik.raldevia.asn.x509.EncodingKeys.meq);
        }

        /// <summary>
        /// Reverses the stored form by XOR-ing each character with one of five keys chosen by its
        /// index modulo 5, then interns the result. For example, index 7 gives 7 % 5 = 2 and so
        /// uses the case-2 key; an empty input yields an empty string.
        /// </summary>
        private static string Decrypt(string text) {
            char[] chars = text.ToCharArray();
            for (int index = 0; index < chars.Length; index++) {
                int key;
                switch (index % 5) {
                case 0:
                    key = 2;
                    break;
                case 1:
                    key = 124;
                    break;
                case 2:
                    key = 4;
                    break;
                case 3:
                    key = 108;
                    break;
                default:
                    key = 93;
                    break;
                }
                chars[index] = (char) (chars[index] ^ key);
            }
            return string.Intern(new string(chars));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public PostalCode() {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public PostalCode(byte choiceId_, com.garlabex.asn1j.runtime.Asn1Type element_) {
            // The sign-extending cast makes ids above 127 negative, e.g. 200 becomes -56, which
            // matches neither alternative.
            int choiceId = (sbyte) choiceId_;
            setElement(choiceId, element_);
        }

        /// <summary>
        /// Choice 1 maps to A[4] and choice 2 to A[3]. Any other id, including an unset choice,
        /// falls back to A[2].
        /// </summary>
        public override string getElemName() {
            switch (choiceID) {
                case 1:
                    return A[4];
                case 2:
                    return A[3];
                default:
                    return A[2];
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual void set_numeric_code(com.garlabex.asn1j.runtime.Asn1NumericString value) {
            // Stores the element under choice id 1 without checking its length; the 1–16 bound is
            // only enforced by the encode and decode methods.
            setElement(1, value);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual void set_printable_code(com.garlabex.asn1j.runtime.Asn1PrintableString value) {
            setElement(2, value);
        }

        [IKVM.Attributes.Throws(new string[] {
            "com.garlabex.asn1j.runtime.Asn1Exception",
            "java.io.IOException"
        })]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void decode(com.garlabex.asn1j.runtime.Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength) {
            com.garlabex.asn1j.runtime.Asn1Tag tmpTag = new com.garlabex.asn1j.runtime.Asn1Tag();
            // The mark allows reset() to rewind past the tag and length just read, so the chosen
            // element can decode them again with explicit set to true.
            buffer.mark(8);
            int length = buffer.decodeTagAndLength(tmpTag);
            int elemLength = length;
            int startCount = buffer.getByteCount();
            // Universal, primitive tag 18 is the ASN.1 NumericString tag; tag 19 below is
            // PrintableString. Any other tag is rejected as an invalid choice.
            if (tmpTag.equals(0, 0, 18)) {
                buffer.reset();
                com.garlabex.asn1j.runtime.Asn1NumericString elem = new com.garlabex.asn1j.runtime.Asn1NumericString();
                elem.decode(buffer, true, length);
                // Enforces the size constraint of 1 to 16 characters, so an empty or 17-character
                // string raises a constraint violation.
                if (elem.getLength() < 1L || elem.getLength() > 16L) {
                    throw new com.garlabex.asn1j.runtime.Asn1ConsVioException(A[0], elem.getLength());
                }
                setElement(1, elem);
            } else if (tmpTag.equals(0, 0, 19)) {
                buffer.reset();
                com.garlabex.asn1j.runtime.Asn1PrintableString elem2 = new com.garlabex.asn1j.runtime.Asn1PrintableString();
                elem2.decode(buffer, true, length);
                if (elem2.getLength() < 1L || elem2.getLength() > 16L) {
                    throw new com.garlabex.asn1j.runtime.Asn1ConsVioException(A[1], elem2.getLength());
                }
                setElement(2, elem2);
            } else {
                throw new com.garlabex.asn1j.runtime.Asn1InvalidChoiceOptionException(buffer, tmpTag);
            }
            // Except when elemLength is the -9999 value, the bytes consumed since startCount must
            // equal the length read from the header, or decoding fails.
            int decodedLength = buffer.getByteCount() - startCount;
            if (elemLength != -9999 && elemLength != decodedLength) {
                throw new com.garlabex.asn1j.runtime.Asn1InvalidLengthException();
            }
        }

        [IKVM.Attributes.Throws(new string[] {
            "com.garlabex.asn1j.runtime.Asn1Exception"
        })]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override int encode(com.garlabex.asn1j.runtime.Asn1BerEncodeBuffer buffer, bool @explicit) {
            // Accumulates the byte count returned by the element's own encode call, which writes
            // its tag and length because explicit is passed as true.
            int encodingLength = 0;
            switch (choiceID) {
                case 1: {
                    com.garlabex.asn1j.runtime.Asn1NumericString elem_ = (com.garlabex.asn1j.runtime.Asn1NumericString) getElement();
                    // Repeats the 1–16 bound before encoding, because the setters and the
                    // two-argument constructor accept strings of any length.
                    if (elem_.getLength() < 1L || elem_.getLength() > 16L) {
                        throw new com.garlabex.asn1j.runtime.Asn1ConsVioException(A[0], elem_.getLength());
                    }
                    int ret = elem_.encode(buffer, true);
                    encodingLength += ret;
                    break;
                }
                case 2: {
                    com.garlabex.asn1j.runtime.Asn1PrintableString elem_2 = (com.garlabex.asn1j.runtime.Asn1PrintableString) getElement();
                    if (elem_2.getLength() < 1L || elem_2.getLength() > 16L) {
                        throw new com.garlabex.asn1j.runtime.Asn1ConsVioException(A[1], elem_2.getLength());
                    }
                    int ret2 = elem_2.encode(buffer, true);
                    encodingLength += ret2;
                    break;
                }
                default:
                    // Reached when no element was set or the id is neither 1 nor 2, so nothing is
                    // written.
                    throw new com.garlabex.asn1j.runtime.Asn1InvalidChoiceOptionException();
            }
            return encodingLength;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void print(java.io.PrintStream _out, string _varName, int _level) {
            indent(_out, _level);
            _out.println(new java.lang.StringBuilder().append(_varName).append(A[5]).toString());
            // With no element set, only the header line and the closing brace are printed.
            if (element != null) {
                element.print(_out, getElemName(), _level + 1);
            }
            indent(_out, _level);
            _out.println("}");
        }

        [IKVM.Attributes.HideFromJava]
        protected PostalCode(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) {
        }
    }
}
