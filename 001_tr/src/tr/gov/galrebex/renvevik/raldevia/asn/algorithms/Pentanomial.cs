/*
 * Models a three-integer ASN.1 SEQUENCE that BER-decodes, BER-encodes and prints its fields.
 * Element names and the print header come from the static array A, which the static constructor
 * fills at type load by unmasking strings.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using com.garlabex.asn1j.runtime;
using IKVM.Attributes;
using java.io;

namespace tr.gov.galrebex.renvevik.raldevia.asn.algorithms {
    [Serializable]
    public class Pentanomial : Asn1Type {
        private const long serialVersionUID = 55L;

        public Asn1Integer Exponent1;

        public Asn1Integer Exponent2;

        public Asn1Integer Exponent3;

        /// <summary>
        /// Indexes are used unevenly: Exponent1 uses A[0], Exponent2 uses A[2], Exponent3 uses
        /// A[1], and print uses A[3] as the header suffix.
        /// </summary>
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)] private static string[] A;

        public virtual void ClearComponents() {
            Exponent1 = null;
            Exponent2 = null;
            Exponent3 = null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Pentanomial() {
            ClearComponents();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Pentanomial(Asn1Integer k1_, Asn1Integer k2_, Asn1Integer k3_) {
            Exponent1 = k1_;
            Exponent2 = k2_;
            Exponent3 = k3_;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Pentanomial(long k1_, long k2_, long k3_) {
            Exponent1 = new Asn1Integer(k1_);
            Exponent2 = new Asn1Integer(k2_);
            Exponent3 = new Asn1Integer(k3_);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Throws(new[]
        {"com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException"})]
        public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength) {
            // With explicit tagging, the outer SEQUENCE tag is matched here and its length is
            // read. Otherwise the caller's implicitLength bounds the contents.
            int length = @explicit ? matchTag(buffer, Asn1Tag.SEQ) : implicitLength;

            ClearComponents();
            Asn1BerDecodeContext context = new Asn1BerDecodeContext(buffer, length);
            IntHolder elemLength = new IntHolder();

            // The tag triple 0, 0, 2 is universal class, primitive form, number 2, which is the
            // BER INTEGER tag. Each exponent must appear in order, or Asn1MissingRequiredException
            // is thrown with that element's name.
            if (context.matchElemTag(0, 0, 2, elemLength, false)) {
                Exponent1 = new Asn1Integer();
                Exponent1.decode(buffer, true, elemLength.value);
            } else {
                throw new Asn1MissingRequiredException(buffer, A[0]);
            }

            if (context.matchElemTag(0, 0, 2, elemLength, false)) {
                Exponent2 = new Asn1Integer();
                Exponent2.decode(buffer, true, elemLength.value);
            } else {
                throw new Asn1MissingRequiredException(buffer, A[2]);
            }

            if (context.matchElemTag(0, 0, 2, elemLength, false)) {
                Exponent3 = new Asn1Integer();
                Exponent3.decode(buffer, true, elemLength.value);
            } else {
                throw new Asn1MissingRequiredException(buffer, A[1]);
            }

            // Leftover content is rejected only when the next tag is another INTEGER. Trailing
            // elements with any other tag raise nothing here.
            if (!context.expired()) {
                Asn1Tag nextTag = buffer.peekTag();
                if (nextTag.equals(0, 0, 2)) {
                    throw new Asn1SeqOrderException();
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Throws(new[] {"com.garlabex.asn1j.runtime.Asn1Exception"})]
        public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit) {
            int length = 0;

            // Fields are encoded last-to-first, and the SEQUENCE header is added after their
            // lengths are summed, so the buffer fills from its end backward. Any null field aborts
            // the encode, even if later fields were already written.
            if (Exponent3 != null) {
                length += Exponent3.encode(buffer, true);
            } else {
                throw new Asn1MissingRequiredException(A[1]);
            }

            if (Exponent2 != null) {
                length += Exponent2.encode(buffer, true);
            } else {
                throw new Asn1MissingRequiredException(A[2]);
            }

            if (Exponent1 != null) {
                length += Exponent1.encode(buffer, true);
            } else {
                throw new Asn1MissingRequiredException(A[0]);
            }

            if (@explicit) {
                length += buffer.encodeTagAndLength(Asn1Tag.SEQ, length);
            }

            // The result is the total byte count, including the tag and length only when explicit
            // is true.
            return length;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void print(PrintStream _out, string _varName, int _level) {
            // Prints the header line, then each non-null exponent indented one level deeper, then
            // a closing brace at the original level.
            indent(_out, _level);
            _out.println(_varName + A[3]);
            if (Exponent1 != null) {
                Exponent1.print(_out, A[0], _level + 1);
            }
            if (Exponent2 != null) {
                Exponent2.print(_out, A[2], _level + 1);
            }
            if (Exponent3 != null) {
                Exponent3.print(_out, A[1], _level + 1);
            }
            indent(_out, _level);
            _out.println("}");
        }

        static Pentanomial() {
            string[] text = new string[4];
            text[0] = Unmask("\u00194");
            text[1] = Unmask("\u00196");
            text[2] = Unmask("\u00197");
            text[3] = Unmask("R~");
            A = text;
            // Registers AlgorithmKeys.a through setKey once, when the type initialises.
            setKey(AlgorithmKeys.a);
        }

        /// <summary>
        /// Each char is XORed with a mask chosen by its position, and the result is interned.
        /// Applying it twice returns the input.
        /// </summary>
        private static string Unmask(string masked) {
            char[] chars = masked.ToCharArray();
            for (int position = 0; position < chars.Length; position++) {
                chars[position] = (char) (chars[position] ^ MaskFor(position));
            }
            return string.Intern(new string(chars));
        }

        private static int MaskFor(int position) {
            // The mask repeats every five positions. For example, position 7 gives 7 % 5 = 2, so
            // the mask is 109.
            switch (position % 5) {
                case 0:
                    return 114;
                case 1:
                    return 5;
                case 2:
                    return 109;
                case 3:
                    return 105;
                default:
                    return 47;
            }
        }

        [HideFromJava]
        protected Pentanomial(SerializationInfo info, StreamingContext context) : base(info, context) {
        }
    }
}
