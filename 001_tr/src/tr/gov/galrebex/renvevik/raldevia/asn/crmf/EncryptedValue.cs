/*
 * Reads and writes an ASN.1 SEQUENCE in BER with five optional implicitly tagged fields followed
 * by a required bit string, and prints it as an indented tree. decode resets the fields through
 * init, then matches each element in the fixed order, checks lengths, and rejects leftover
 * elements whose tags belong to this sequence. encode writes the fields in reverse order, putting
 * each tag and length after its contents. The static constructor builds the text labels used by
 * print and by the missing-field error, and passes key bytes to Asn1Type.setKey once, before the
 * type is first used.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using com.garlabex.asn1j.runtime;
using ikvm.runtime;
using IKVM.Attributes;
using java.io;
using tr.gov.galrebex.renvevik.raldevia.asn.x509;
using Object = java.lang.Object;
using String = java.lang.String;

namespace tr.gov.galrebex.renvevik.raldevia.asn.crmf
{
    [Serializable]
    public class EncryptedValue : Asn1Type
    {
        private const long serialVersionUID = 55L;
        
        public AlgorithmIdentifier intendedAlg;
        
        public AlgorithmIdentifier symmAlg;
        
        public Asn1BitString encSymmKey;
        
        public AlgorithmIdentifier keyAlg;
        
        /// <summary>
        /// Every field returns to null here, so a reused instance keeps nothing from an earlier
        /// decode when optional elements are absent.
        /// </summary>
        public virtual void init()
        {
            intendedAlg = null;
            symmAlg = null;
            encSymmKey = null;
            keyAlg = null;
            valueHint = null;
            encValue = null;
        }
        
        public Asn1OctetString valueHint;
        
        public Asn1BitString encValue;

        /// <summary>
        /// Text labels for print and for the missing-field error; index 2 serves encValue in both
        /// places.
        /// </summary>
        private static readonly string[] Labels;

        static EncryptedValue()
        {
            Labels = new string[]
            {
                Unscramble("-\tp\u0015%%\nX#%"),
                Unscramble("!\tg#2,\u0002w\u00070/"),
                Unscramble("-\tp\u0010=$\u0012v"),
                Unscramble("#\u0002j\u00070/"),
                Unscramble("h\u001C"),
                Unscramble(""),
                Unscramble(";\u001E~+\u001D$\0")
            };
            // Runs once, inside the type initializer, after the labels are built.
            Asn1Type.setKey(CrmfKeyMaterial.KeyBytes);
        }

        /// <summary>
        /// XORs each char with a mask chosen by its index modulo 5, cycling through 72, 103, 19,
        /// 70, 92. For example, index 7 gives 7 % 5 = 2, so mask 19. An empty input gives an empty
        /// result.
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
                        mask = 72;
                        break;
                    case 1:
                        mask = 103;
                        break;
                    case 2:
                        mask = 19;
                        break;
                    case 3:
                        mask = 70;
                        break;
                    default:
                        mask = 92;
                        break;
                }
                chars[index] = (char)(chars[index] ^ mask);
            }
            // Interning makes equal labels share one string instance.
            return string.Intern(new string(chars));
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public EncryptedValue() : base()
        {
            init();
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public EncryptedValue(AlgorithmIdentifier intendedAlg_, AlgorithmIdentifier symmAlg_, Asn1BitString encSymmKey_, AlgorithmIdentifier keyAlg_, Asn1OctetString valueHint_, Asn1BitString encValue_) : base()
        {
            this.intendedAlg = intendedAlg_;
            this.symmAlg = symmAlg_;
            this.encSymmKey = encSymmKey_;
            this.keyAlg = keyAlg_;
            this.valueHint = valueHint_;
            this.encValue = encValue_;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public EncryptedValue(Asn1BitString encValue_) : base()
        {
            // The other five fields keep their default null, which encode accepts because only
            // encValue is required.
            this.encValue = encValue_;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public EncryptedValue(AlgorithmIdentifier intendedAlg_, AlgorithmIdentifier symmAlg_, Asn1BitString encSymmKey_, AlgorithmIdentifier keyAlg_, byte[] valueHint_, Asn1BitString encValue_) : base()
        {
            this.intendedAlg = intendedAlg_;
            this.symmAlg = symmAlg_;
            this.encSymmKey = encSymmKey_;
            this.keyAlg = keyAlg_;
            // The raw bytes are wrapped in an Asn1OctetString so that encode and print can treat
            // them like a decoded hint.
            this.valueHint = new Asn1OctetString(valueHint_);
            this.encValue = encValue_;
        }

        [HideFromJava]
        protected EncryptedValue(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
        public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
        {
            // With explicit set, the SEQUENCE tag is read here and its length is returned;
            // otherwise the caller has already read the tag and passes the length in.
            int llen = @explicit ? matchTag(buffer, Asn1Tag.SEQUENCE) : implicitLength;

            init();

            // The context limits element matching to the llen bytes of this sequence.
            Asn1BerDecodeContext context = new Asn1BerDecodeContext(buffer, llen);
            IntHolder elemLen = new IntHolder();

            // Optional elements must appear in the order [0] to [4]. Class 128 is
            // context-specific, form 32 is constructed (used for AlgorithmIdentifier) and form 0
            // is primitive (used for the string types). A missing tag leaves that field null.
            if (context.matchElemTag(128, 32, 0, elemLen, true))
            {
                int start = buffer.getByteCount();
                intendedAlg = new AlgorithmIdentifier();
                // false makes the field skip its own tag and use the length taken from the context
                // tag.
                intendedAlg.decode(buffer, false, elemLen.value);
                CheckElementLength(buffer, start, elemLen);
            }

            if (context.matchElemTag(128, 32, 1, elemLen, true))
            {
                int start = buffer.getByteCount();
                symmAlg = new AlgorithmIdentifier();
                symmAlg.decode(buffer, false, elemLen.value);
                CheckElementLength(buffer, start, elemLen);
            }

            if (context.matchElemTag(128, 0, 2, elemLen, true))
            {
                int start = buffer.getByteCount();
                encSymmKey = new Asn1BitString();
                encSymmKey.decode(buffer, false, elemLen.value);
                CheckElementLength(buffer, start, elemLen);
            }

            if (context.matchElemTag(128, 32, 3, elemLen, true))
            {
                int start = buffer.getByteCount();
                keyAlg = new AlgorithmIdentifier();
                keyAlg.decode(buffer, false, elemLen.value);
                CheckElementLength(buffer, start, elemLen);
            }

            if (context.matchElemTag(128, 0, 4, elemLen, true))
            {
                int start = buffer.getByteCount();
                valueHint = new Asn1OctetString();
                valueHint.decode(buffer, false, elemLen.value);
                CheckElementLength(buffer, start, elemLen);
            }

            // encValue is required and carries its universal bit string tag. Unlike the optional
            // fields, it is decoded with explicit set to true; if it is absent, decoding fails and
            // the error names Labels[2].
            if (context.matchElemTag(0, 0, 3, elemLen, false))
            {
                encValue = new Asn1BitString();
                encValue.decode(buffer, true, elemLen.value);
            }
            else
            {
                throw new Asn1MissingRequiredException(buffer, Labels[2]);
            }

            // Bytes left inside the sequence that carry one of its element tags mean an element
            // came out of order or twice, so decoding stops with a sequence-order error.
            if (!context.expired())
            {
                Asn1Tag tag = buffer.peekTag();
                if (tag.equals(128, 32, 0) ||
                    tag.equals(128, 32, 1) ||
                    tag.equals(128, 0, 2) ||
                    tag.equals(128, 32, 3) ||
                    tag.equals(128, 0, 4) ||
                    tag.equals(0, 0, 3))
                {
                    throw new Asn1SeqOrderException();
                }
            }
        }

        /// <summary>
        /// Compares the bytes consumed against the declared length. For example, start 10 and a
        /// count of 25 afterward give 15, which must equal elemLen.value; the check is skipped when
        /// elemLen.value is -9999.
        /// </summary>
        private static void CheckElementLength(Asn1BerDecodeBuffer buffer, int start, IntHolder elemLen)
        {
            int length = buffer.getByteCount() - start;
            if (length != elemLen.value && elemLen.value != -9999)
            {
                throw new Asn1InvalidLengthException();
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception" })]
        public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
        {
            // Contents go in before their tag and length, so the fields are written in reverse of
            // their sequence order, beginning with encValue.
            int totalLen = 0;
            int len;

            if (encValue != null)
            {
                len = encValue.encode(buffer, true);
                totalLen += len;
            }
            else
            {
                // Encoding fails without encValue even if every optional field is set.
                throw new Asn1MissingRequiredException(Labels[2]);
            }

            if (valueHint != null)
            {
                len = valueHint.encode(buffer, false);
                // For example, a 3-byte hint returns 3, and tag [4] plus a one-byte length add 2,
                // so 5 is added to the total.
                len += buffer.encodeTagAndLength(128, 0, 4, len);
                totalLen += len;
            }

            if (keyAlg != null)
            {
                len = keyAlg.encode(buffer, false);
                len += buffer.encodeTagAndLength(128, 32, 3, len);
                totalLen += len;
            }

            if (encSymmKey != null)
            {
                len = encSymmKey.encode(buffer, false);
                len += buffer.encodeTagAndLength(128, 0, 2, len);
                totalLen += len;
            }

            if (symmAlg != null)
            {
                len = symmAlg.encode(buffer, false);
                len += buffer.encodeTagAndLength(128, 32, 1, len);
                totalLen += len;
            }

            if (intendedAlg != null)
            {
                len = intendedAlg.encode(buffer, false);
                len += buffer.encodeTagAndLength(128, 32, 0, len);
                totalLen += len;
            }

            // Callers that supply their own implicit tag pass false and get the bare contents.
            if (@explicit)
            {
                totalLen += buffer.encodeTagAndLength(Asn1Tag.SEQUENCE, totalLen);
            }

            // The total counts every byte written, including the SEQUENCE tag and length when they
            // are added.
            return totalLen;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void print(PrintStream _out, string _varName, int _level)
        {
            indent(_out, _level);
            // Prints a header line at this level, each present field one level deeper, and a
            // closing brace back at this level. Null fields are left out.
            _out.println(_varName + Labels[4]);

            if (intendedAlg != null)
            {
                intendedAlg.print(_out, Labels[1], _level + 1);
            }

            if (symmAlg != null)
            {
                symmAlg.print(_out, Labels[6], _level + 1);
            }

            if (encSymmKey != null)
            {
                encSymmKey.print(_out, Labels[0], _level + 1);
            }

            if (keyAlg != null)
            {
                keyAlg.print(_out, Labels[3], _level + 1);
            }

            if (valueHint != null)
            {
                valueHint.print(_out, Labels[5], _level + 1);
            }

            if (encValue != null)
            {
                encValue.print(_out, Labels[2], _level + 1);
            }

            indent(_out, _level);
            _out.println("}");
        }
    }
}
