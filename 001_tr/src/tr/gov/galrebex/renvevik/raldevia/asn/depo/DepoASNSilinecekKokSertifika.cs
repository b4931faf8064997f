/*
 * Holds four required values (an octet string, a big integer and two x509 Name values) and
 * converts them to and from BER as a SEQUENCE whose elements carry context tags [0] to [3]. decode
 * first clears the fields through init, then reads each tagged element in fixed order and rejects
 * missing elements, length mismatches and known tags that appear again after the last one. encode
 * writes the same elements in the reverse order and throws if any is null. ElementNames, filled
 * once by the static constructor through Unscramble, supplies the labels used in missing-element
 * exceptions and in print.
 */
namespace tr.gov.galrebex.renvevik.raldevia.asn.depo
{
    [global::System.Serializable]
    public class DepoASNSilinecekKokSertifika : global::com.garlabex.asn1j.runtime.Asn1Type
    {
        private const long serialVersionUID = 55L;
        public global::com.garlabex.asn1j.runtime.Asn1OctetString kokSertifikaValue;
        public global::com.garlabex.asn1j.runtime.Asn1BigInteger kokSerialNumber;
        public global::tr.gov.galrebex.renvevik.raldevia.asn.x509.Name kokIssuerName;
        public global::tr.gov.galrebex.renvevik.raldevia.asn.x509.Name kokSubjectName;
        /// <summary>
        /// Labels by index: [0] issuer name, [1] serial number, [2] subject name, [3] octet-string
        /// value, [4] the suffix printed after the variable name; decode, encode and print all use
        /// this mapping, so reordering the array mislabels errors and output.
        /// </summary>
        private static string[] ElementNames;
        /// <summary>
        /// Has an empty body; calling it only makes the runtime run the static constructor, which
        /// fills ElementNames and calls setKey.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void EmptyInitializer
        (
        )
        {
        }
        
        /// <summary>
        /// Starts with all four fields null through init, so an instance built here cannot be
        /// encoded until every field is assigned.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public DepoASNSilinecekKokSertifika
        (
        )
        {
            init();
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Throws(new string[] { @"com.garlabex.asn1j.runtime.Asn1Exception", @"java.io.IOException" })]
        public override void decode(global::com.garlabex.asn1j.runtime.Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
        {
            // With explicit tagging the outer SEQUENCE tag is read here and its length used;
            // otherwise the caller has already consumed the tag and supplies implicitLength.
            int length = @explicit
                ? global::com.garlabex.asn1j.runtime.Asn1Type.matchTag(buffer, global::com.garlabex.asn1j.runtime.Asn1Tag.SEQUENCE)
                : implicitLength;
            // Clears any values from an earlier decode; if decoding throws partway, the elements
            // read before the failure stay set and the later fields stay null.
            init();
            // The context limits reads to length bytes, so matchElemTag and expired work only
            // within this SEQUENCE.
            global::com.garlabex.asn1j.runtime.Asn1BerDecodeContext context = new global::com.garlabex.asn1j.runtime.Asn1BerDecodeContext(buffer, length);
            global::com.garlabex.asn1j.runtime.IntHolder elemLength = new global::com.garlabex.asn1j.runtime.IntHolder();
            int startCount;
            int consumed;

            // Tag class 128 is context-specific; [0] is primitive (flag 0), and the content is
            // decoded implicitly with the element length just matched.
            if (context.matchElemTag(128, 0, 0, elemLength, true))
            {
                startCount = buffer.getByteCount();
                kokSertifikaValue = new global::com.garlabex.asn1j.runtime.Asn1OctetString();
                kokSertifikaValue.decode(buffer, false, elemLength.value);
                // The consumed byte count must equal the declared length: a declared 20 with 18
                // bytes read throws Asn1InvalidLengthException; the check is skipped when the
                // length is -9999.
                consumed = buffer.getByteCount() - startCount;
                if (consumed != elemLength.value && elemLength.value != -9999)
                {
                    throw new global::com.garlabex.asn1j.runtime.Asn1InvalidLengthException();
                }
            }
            else
            {
                // Each absent element is reported through its ElementNames label, here index 3 for
                // the octet string.
                throw new global::com.garlabex.asn1j.runtime.Asn1MissingRequiredException(buffer, ElementNames[3]);
            }

            if (context.matchElemTag(128, 0, 1, elemLength, true))
            {
                // Unlike the other three elements, the serial number is not checked for consumed
                // length after decoding.
                kokSerialNumber = new global::com.garlabex.asn1j.runtime.Asn1BigInteger();
                kokSerialNumber.decode(buffer, false, elemLength.value);
            }
            else
            {
                throw new global::com.garlabex.asn1j.runtime.Asn1MissingRequiredException(buffer, ElementNames[1]);
            }

            // Flag 32 marks [2] as constructed, as a Name is decoded from nested content rather
            // than a primitive value.
            if (context.matchElemTag(128, 32, 2, elemLength, true))
            {
                startCount = buffer.getByteCount();
                kokIssuerName = new global::tr.gov.galrebex.renvevik.raldevia.asn.x509.Name();
                kokIssuerName.decode(buffer, false, elemLength.value);
                consumed = buffer.getByteCount() - startCount;
                if (consumed != elemLength.value && elemLength.value != -9999)
                {
                    throw new global::com.garlabex.asn1j.runtime.Asn1InvalidLengthException();
                }
            }
            else
            {
                throw new global::com.garlabex.asn1j.runtime.Asn1MissingRequiredException(buffer, ElementNames[0]);
            }

            if (context.matchElemTag(128, 32, 3, elemLength, true))
            {
                startCount = buffer.getByteCount();
                kokSubjectName = new global::tr.gov.galrebex.renvevik.raldevia.asn.x509.Name();
                kokSubjectName.decode(buffer, false, elemLength.value);
                consumed = buffer.getByteCount() - startCount;
                if (consumed != elemLength.value && elemLength.value != -9999)
                {
                    throw new global::com.garlabex.asn1j.runtime.Asn1InvalidLengthException();
                }
            }
            else
            {
                throw new global::com.garlabex.asn1j.runtime.Asn1MissingRequiredException(buffer, ElementNames[2]);
            }

            // Bytes left in the SEQUENCE are rejected only if their next tag is one of [0] to [3];
            // any other trailing tag passes without being read.
            if (!context.expired())
            {
                global::com.garlabex.asn1j.runtime.Asn1Tag nextTag = buffer.peekTag();
                if (nextTag.equals(128, 0, 0)
                    || nextTag.equals(128, 0, 1)
                    || nextTag.equals(128, 32, 2)
                    || nextTag.equals(128, 32, 3))
                {
                    throw new global::com.garlabex.asn1j.runtime.Asn1SeqOrderException();
                }
            }
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Throws(new string[] { @"com.garlabex.asn1j.runtime.Asn1Exception" })]
        public override int encode(global::com.garlabex.asn1j.runtime.Asn1BerEncodeBuffer buffer, bool @explicit)
        {
            // Content is written before its own tag and length, and elements go from [3] down to
            // [0], the mirror of decode's order; the returned total counts every tag, length and
            // content byte written.
            int totalLength = 0;
            int elemLength;
            // A null element throws Asn1MissingRequiredException with its ElementNames label, so
            // every field must be assigned before encoding.
            if ((object) this.kokSubjectName != null)
            {
                elemLength = this.kokSubjectName.encode(buffer, false);
                // The tag and length bytes are added to the element's content length; a 30-byte
                // Name gains two bytes here, giving 32.
                elemLength += buffer.encodeTagAndLength(128, 32, 3, elemLength);
                totalLength += elemLength;
            }
            else
            {
                throw new global::com.garlabex.asn1j.runtime.Asn1MissingRequiredException(ElementNames[2]);
            }
            if ((object) this.kokIssuerName != null)
            {
                elemLength = this.kokIssuerName.encode(buffer, false);
                elemLength += buffer.encodeTagAndLength(128, 32, 2, elemLength);
                totalLength += elemLength;
            }
            else
            {
                throw new global::com.garlabex.asn1j.runtime.Asn1MissingRequiredException(ElementNames[0]);
            }
            if ((object) this.kokSerialNumber != null)
            {
                elemLength = this.kokSerialNumber.encode(buffer, false);
                elemLength += buffer.encodeTagAndLength(128, 0, 1, elemLength);
                totalLength += elemLength;
            }
            else
            {
                throw new global::com.garlabex.asn1j.runtime.Asn1MissingRequiredException(ElementNames[1]);
            }
            if ((object) this.kokSertifikaValue != null)
            {
                elemLength = this.kokSertifikaValue.encode(buffer, false);
                elemLength += buffer.encodeTagAndLength(128, 0, 0, elemLength);
                totalLength += elemLength;
            }
            else
            {
                throw new global::com.garlabex.asn1j.runtime.Asn1MissingRequiredException(ElementNames[3]);
            }
            // Only explicit encoding adds the outer SEQUENCE header; with 50 content bytes the tag
            // and short-form length add 2, so 52 is returned.
            if (@explicit)
            {
                totalLength += buffer.encodeTagAndLength(global::com.garlabex.asn1j.runtime.Asn1Tag.SEQUENCE, totalLength);
            }
            return totalLength;
        }
        
        /// <summary>
        /// Virtual, so an override changes what both the default constructor and decode reset.
        /// </summary>
        public virtual void init()
        {
            this.kokSertifikaValue = null;
            this.kokSerialNumber = null;
            this.kokIssuerName = null;
            this.kokSubjectName = null;
        }
        
        /// <summary>
        /// Stores the given references as they are, with no null check; a null passed here is
        /// rejected only later by encode.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public DepoASNSilinecekKokSertifika
        (
            global::com.garlabex.asn1j.runtime.Asn1OctetString kokSertifikaValue_,
            global::com.garlabex.asn1j.runtime.Asn1BigInteger kokSerialNumber_,
            global::tr.gov.galrebex.renvevik.raldevia.asn.x509.Name kokIssuerName_,
            global::tr.gov.galrebex.renvevik.raldevia.asn.x509.Name kokSubjectName_
        )
        {
            this.kokSertifikaValue = kokSertifikaValue_;
            this.kokSerialNumber = kokSerialNumber_;
            this.kokIssuerName = kokIssuerName_;
            this.kokSubjectName = kokSubjectName_;
        }
        
        /// <summary>
        /// Same as the other constructor except that the raw bytes are wrapped in a new
        /// Asn1OctetString.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public DepoASNSilinecekKokSertifika
        (
            byte[] kokSertifikaValue_,
            global::com.garlabex.asn1j.runtime.Asn1BigInteger kokSerialNumber_,
            global::tr.gov.galrebex.renvevik.raldevia.asn.x509.Name kokIssuerName_,
            global::tr.gov.galrebex.renvevik.raldevia.asn.x509.Name kokSubjectName_
        )
        {
            this.kokSertifikaValue = new global::com.garlabex.asn1j.runtime.Asn1OctetString(kokSertifikaValue_);
            this.kokSerialNumber = kokSerialNumber_;
            this.kokIssuerName = kokIssuerName_;
            this.kokSubjectName = kokSubjectName_;
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void print(java.io.PrintStream _out, string _varName, int _level)
        {
            // Prints the variable name and ElementNames[4] on one line, each non-null field one
            // level deeper, then a closing brace at the starting level; null fields are skipped
            // without output.
            this.indent(_out, _level);
            _out.println(global::java.lang.String.valueOf(_varName) + ElementNames[4]);
            if ((object)this.kokSertifikaValue != null)
            {
                this.kokSertifikaValue.print(_out, ElementNames[3], _level + 1);
            }
            if ((object)this.kokSerialNumber != null)
            {
                this.kokSerialNumber.print(_out, ElementNames[1], _level + 1);
            }
            if ((object)this.kokIssuerName != null)
            {
                this.kokIssuerName.print(_out, ElementNames[0], _level + 1);
            }
            if ((object)this.kokSubjectName != null)
            {
                this.kokSubjectName.print(_out, ElementNames[2], _level + 1);
            }
            indent(_out, _level);
            _out.println("}");
        }
        
        /// <summary>
        /// Runs once, before the first instance or static member is used, so ElementNames is always
        /// set before decode, encode or print can read it.
        /// </summary>
        static DepoASNSilinecekKokSertifika()
        {
            string[] names = new string[5];
            names[0] = Unscramble("");
            names[1] = Unscramble("");
            names[2] = Unscramble("");
            names[3] = Unscramble("");
            names[4] = Unscramble("\u001D\u0008");
            ElementNames = names;
            // Passes the shared ByteTableHolder.Table to Asn1Type.setKey when this type loads.
            global::com.garlabex.asn1j.runtime.Asn1Type.setKey(global::tr.gov.galrebex.renvevik.raldevia.asn.depo.ByteTableHolder.Table);
        }
        
        /// <summary>
        /// XORs each character with one of five masks that repeat by position, so index 6 uses 6 %
        /// 5 = 1, mask 115; applying it twice returns the input, and the result is interned so
        /// equal labels share one string.
        /// </summary>
        private static string Unscramble(string text)
        {
            char[] chars = text.ToCharArray();
            for (int index = 0; index < chars.Length; index++)
            {
                int mask;
                switch (index % 5)
                {
                    case 0:
                        mask = 61;
                        break;
                    case 1:
                        mask = 115;
                        break;
                    case 2:
                        mask = 86;
                        break;
                    case 3:
                        mask = 52;
                        break;
                    default:
                        mask = 113;
                        break;
                }
                chars[index] = (char) (chars[index] ^ mask);
            }
            return string.Intern(new string(chars));
        }
        
        /// <summary>
        /// Serialization constructor: the base class receives the stored data, and this body
        /// restores none of the four fields itself.
        /// </summary>
        [global::IKVM.Attributes.HideFromJava]
        protected DepoASNSilinecekKokSertifika
        (
            global::System.Runtime.Serialization.SerializationInfo info,
            global::System.Runtime.Serialization.StreamingContext context
        ) : base(info, context)
        {
        }
    }
}
