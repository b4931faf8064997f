/*
 * Models one pair of an object identifier and an optional open-type value, with BER decode, encode
 * and print. decode requires the identifier as the first element and reads a value only if content
 * remains. It rejects a second identifier that comes after the value. encode writes the value,
 * then the identifier, then the optional outer tag, and refuses a missing identifier. The labels
 * used in errors and in print are restored once, in the static constructor.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using System.Text;
using com.garlabex.asn1j.runtime;
using IKVM.Attributes;
using java.io;
using java.lang;

namespace tr.gov.galrebex.renvevik.raldevia.asn.cmp
{
    [Serializable]
    public class InfoTypeAndValue : Asn1Type
    {
        private const long serialVersionUID = 55L;
        public Asn1ObjectIdentifier infoType;
        public Asn1OpenType infoValue;
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
        private static string[] A;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public InfoTypeAndValue()
        {
            // Starts with both fields null, the same state decode resets to.
            this.ClearFields();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public InfoTypeAndValue(Asn1ObjectIdentifier infoType_)
        {
            this.infoType = infoType_;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [ThrowsAttribute(new string[] {
            "com.garlabex.asn1j.runtime.Asn1Exception",
            "java.io.IOException"
        })]
        public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
        {
            bool flag = @explicit;
            int num2;
            if (flag)
            {
                num2 = Asn1Type.matchTag(buffer, Asn1Tag.azl);
            }
            else
            {
                num2 = implicitLength;
            }
            int num3 = num2;
            // Clearing first stops a value from an earlier decode from surviving when the new
            // content has no value.
            this.ClearFields();
            Asn1BerDecodeContext asn1BerDecodeContext = new Asn1BerDecodeContext(buffer, num3);
            IntHolder intHolder = new IntHolder();
            // Checks that the next tag inside the content is universal, primitive, number 6, which
            // is the OBJECT IDENTIFIER tag. It stores that element's length in intHolder for the
            // implicit decode below.
            if (asn1BerDecodeContext.matchElemTag(0, 0, 6, intHolder, false))
            {
                this.infoType = new Asn1ObjectIdentifier();
                this.infoType.decode(buffer, true, intHolder.value);
                if (CMPCertificate.SkipLoopCheck)
                {
                    throw new Asn1MissingRequiredException(buffer, A[0]);
                }
            }
            else
            {
                // A missing first element, or one with a different tag, is reported using the
                // identifier's label.
                Asn1BerDecodeBuffer asn1BerDecodeBuffer = buffer;
                string text = A[0];
                throw new Asn1MissingRequiredException(asn1BerDecodeBuffer, text);
            }
            // The value is optional and is read only if bytes remain. As an open type it takes
            // whatever element comes next, whatever its tag.
            if (!asn1BerDecodeContext.expired())
            {
                this.infoValue = new Asn1OpenType();
                this.infoValue.decode(buffer, true, 0);
            }
            // A further element is allowed unless it is another identifier, which would mean the
            // fields came out of order.
            if (!asn1BerDecodeContext.expired())
            {
                Asn1Tag asn1Tag = buffer.peekTag();
                if (asn1Tag.equals(0, 0, 6))
                {
                    throw new Asn1SeqOrderException();
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [ThrowsAttribute(new string[] {
            "com.garlabex.asn1j.runtime.Asn1Exception"
        })]
        public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
        {
            bool flag = @explicit;
            int num = 0;
            // Fields are written in reverse wire order, value first and identifier second, so the
            // identifier ends up at the front.
            if (this.infoValue != null)
            {
                int num2 = this.infoValue.encode(buffer, true);
                num += num2;
            }
            if (this.infoType != null)
            {
                int num2 = this.infoType.encode(buffer, true);
                num += num2;
            }
            // This check runs after both writes, so value bytes may already be in the buffer when
            // the exception is thrown.
            if (this.infoType == null || CMPCertificate.SkipLoopCheck)
            {
                string text = A[0];
                throw new Asn1MissingRequiredException(text);
            }
            // When explicit, the sequence tag and length cover both fields. For example, 12 bytes
            // of content gain a header in front, and the returned count includes it.
            if (flag)
            {
                num += buffer.encodeTagAndLength(Asn1Tag.azl, num);
            }
            return num;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void print(PrintStream _out, string _varName, int _level)
        {
            // Prints the name and header label at the current level, each present field one level
            // deeper, and the closing brace back at the current level.
            this.indent(_out, _level);
            _out.println(new java.lang.StringBuilder().append(_varName).append(A[1]).toString());
            if (this.infoType != null)
            {
                this.infoType.print(_out, A[0], _level + 1);
            }
            if (this.infoValue != null)
            {
                this.infoValue.print(_out, A[2], _level + 1);
            }
            this.indent(_out, _level);
            _out.println("}");
        }

        /// <summary>
        /// Virtual, so a subclass can reset extra fields too. The parameterless constructor and
        /// decode both call it.
        /// </summary>
        public virtual void ClearFields()
        {
            this.infoType = null;
            this.infoValue = null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public InfoTypeAndValue(Asn1ObjectIdentifier infoType_, Asn1OpenType infoValue_)
        {
            this.infoType = infoType_;
            this.infoValue = infoValue_;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public InfoTypeAndValue(int[] infoType_, Asn1OpenType infoValue_)
        {
            // Builds the identifier from its integer arcs.
            this.infoType = new Asn1ObjectIdentifier(infoType_);
            this.infoValue = infoValue_;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public InfoTypeAndValue(int[] infoType_)
        {
            this.infoType = new Asn1ObjectIdentifier(infoType_);
        }

        /// <summary>
        /// Restores a stored label by XOR-ing each character with one of five values picked by
        /// position modulo 5. For example, position 7 uses 17. The result is interned, so equal
        /// labels share one instance.
        /// </summary>
        private static string Unmask(string text)
        {
            char[] chars = text.ToCharArray();
            for (int i = 0; i < chars.Length; i++)
            {
                int mask;
                switch (i % 5)
                {
                    case 0:
                        mask = 53;
                        break;
                    case 1:
                        mask = 84;
                        break;
                    case 2:
                        mask = 17;
                        break;
                    case 3:
                        mask = 67;
                        break;
                    default:
                        mask = 54;
                        break;
                }
                chars[i] = (char)(chars[i] ^ mask);
            }
            return string.Intern(new string(chars));
        }

        static InfoTypeAndValue()
        {
            // Restored before any instance exists, so decode, encode and print can index A
            // directly.
            string[] asn1tag = new string[]
            {
                Unmask("\\:w,bL$t"),
                Unmask("\u0015/"),
                Unmask("\\:w,`T8d&")
            };
            A = asn1tag;
            // Like GenRepContent, registers CmpKeyHolder.Key2 with Asn1Type on first use.
            Asn1Type.setKey(CmpKeyHolder.Key2);
        }

        [HideFromJava]
        protected InfoTypeAndValue(SerializationInfo A_0, StreamingContext A_1) : base(A_0, A_1)
        {
        }
    }
}
