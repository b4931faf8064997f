/*
 * Maps an elliptic-curve public key structure to and from BER through the asn1j runtime, as nine
 * octet-string fields. Of these fields only PublicPoint is required. decode reads the fields in a
 * fixed order (universal tag 6, then context tags 0 to 7). encode writes them back in reverse, and
 * print dumps the non-null ones as an indented block. decode, encode and print all skip null
 * fields, so callers may leave any field unset except PublicPoint, whose absence makes decode and
 * encode throw. The static constructor builds the print labels from masked strings and sets the
 * outer tag before any instance is used.
 */
using com.garlabex.asn1j.runtime;
using java.io;
using System;
using System.Runtime.Serialization;

namespace tr.gov.galrebex.renvevik.raldevia.asn.cvc
{
    [Serializable]
    public class EcPublicKey : Asn1Type
    {
        private const long serialVersionUID = 55L;

        /// <summary>
        /// XOR key for Unmask, applied cyclically: character i is XORed with entry i % 5, so index
        /// 6 uses the second entry (107).
        /// </summary>
        private static readonly int[] LabelMask = { 56, 107, 87, 36, 98 };

        /// <summary>
        /// Filled once by the static constructor. print reads index 1 for the header line, 0 for
        /// oid and 2 for algRef, so the order of entries matters.
        /// </summary>
        private static string[] Labels;

        /// <summary>
        /// Outer tag checked by decode when explicitTag is set, added by encode after the contents,
        /// and exposed through TAG.
        /// </summary>
        internal static Asn1Tag DefaultTag;

        public Asn1OctetString oid;

        public Asn1OctetString algRef;

        public Asn1OctetString PrimeModulus;

        public Asn1OctetString CurveA;

        public Asn1OctetString CurveB;

        public Asn1OctetString BasePoint;

        public Asn1OctetString SubgroupOrder;

        public Asn1OctetString PublicPoint;

        public Asn1OctetString Cofactor;

        static EcPublicKey()
        {
            Labels = new string[]
            {
                Unmask("W\u00023"),
                Unmask("\u0018\u0010"),
                Unmask("Y\u00070v\u0007^")
            };
            DefaultTag = new Asn1Tag(64, 32, 73);
            Asn1Type.setKey(EncodedKeyData.KeyBlob);
        }

        /// <summary>
        /// Reverses the masking character by character with the cycled LabelMask and interns the
        /// result, so equal labels share one string instance.
        /// </summary>
        private static string Unmask(string masked)
        {
            char[] chars = masked.ToCharArray();
            for (int index = 0; index < chars.Length; index++)
            {
                chars[index] = (char)(chars[index] ^ LabelMask[index % LabelMask.Length]);
            }
            return string.Intern(new string(chars));
        }

        public static Asn1Tag TAG
        {
            get
            {
                return EcPublicKey.DefaultTag;
            }
        }

        public EcPublicKey() : base()
        {
            // Starts with every field null, the same state decode resets to before reading.
            this.ClearFields();
        }

        public override void decode(Asn1BerDecodeBuffer buffer, bool explicitTag, int implicitLength)
        {
            // With explicitTag the outer DefaultTag must match and its length bounds the contents.
            // Otherwise the caller has already read the tag and passes the length in.
            int length = explicitTag ? Asn1Type.matchTag(buffer, DefaultTag) : implicitLength;
            // Clearing first means a reused instance keeps no field from an earlier decode when an
            // optional element is absent from this input.
            this.ClearFields();
            Asn1BerDecodeContext context = new Asn1BerDecodeContext(buffer, length);
            IntHolder elemLength = new IntHolder();

            // Each element is tried once, in this fixed order. When the tag does not match, the
            // field stays null and the next tag is tried.
            if (context.matchElemTag(0, 0, 6, elemLength, true))
            {
                this.oid = new Asn1OctetString();
                DecodeElement(buffer, this.oid, elemLength.value);
            }

            if (context.matchElemTag(128, 0, 0, elemLength, true))
            {
                this.algRef = new Asn1OctetString();
                DecodeElement(buffer, this.algRef, elemLength.value);
            }

            if (context.matchElemTag(128, 0, 1, elemLength, true))
            {
                this.PrimeModulus = new Asn1OctetString();
                DecodeElement(buffer, this.PrimeModulus, elemLength.value);
            }

            if (context.matchElemTag(128, 0, 2, elemLength, true))
            {
                this.CurveA = new Asn1OctetString();
                DecodeElement(buffer, this.CurveA, elemLength.value);
            }

            if (context.matchElemTag(128, 0, 3, elemLength, true))
            {
                this.CurveB = new Asn1OctetString();
                DecodeElement(buffer, this.CurveB, elemLength.value);
            }

            if (context.matchElemTag(128, 0, 4, elemLength, true))
            {
                this.BasePoint = new Asn1OctetString();
                DecodeElement(buffer, this.BasePoint, elemLength.value);
            }

            if (context.matchElemTag(128, 0, 5, elemLength, true))
            {
                this.SubgroupOrder = new Asn1OctetString();
                DecodeElement(buffer, this.SubgroupOrder, elemLength.value);
            }

            // PublicPoint is the only required element. Its absence throws with the name "q", even
            // when later fields such as Cofactor are present.
            if (context.matchElemTag(128, 0, 6, elemLength, true))
            {
                this.PublicPoint = new Asn1OctetString();
                DecodeElement(buffer, this.PublicPoint, elemLength.value);
            }
            else
            {
                throw new Asn1MissingRequiredException(buffer, "q");
            }

            if (context.matchElemTag(128, 0, 7, elemLength, true))
            {
                this.Cofactor = new Asn1OctetString();
                DecodeElement(buffer, this.Cofactor, elemLength.value);
            }

            // A leftover element with one of the nine known tags means the order was broken. For
            // input [6] then [1], the [1] is not matched by the remaining [7] check, so it lands
            // here and raises Asn1SeqOrderException. Tags outside that set are not rejected here.
            if (!context.expired())
            {
                Asn1Tag tag = buffer.peekTag();
                if (tag.equals(0, 0, 6) ||
                    tag.equals(128, 0, 0) ||
                    tag.equals(128, 0, 1) ||
                    tag.equals(128, 0, 2) ||
                    tag.equals(128, 0, 3) ||
                    tag.equals(128, 0, 4) ||
                    tag.equals(128, 0, 5) ||
                    tag.equals(128, 0, 6) ||
                    tag.equals(128, 0, 7))
                {
                    throw new Asn1SeqOrderException();
                }
            }

            // When the outer length came back as -9999, the closing tag Asn1Tag.azk is consumed
            // after the contents.
            if (explicitTag && length == -9999)
            {
                Asn1Type.matchTag(buffer, Asn1Tag.azk);
            }
        }

        private static void DecodeElement(Asn1BerDecodeBuffer buffer, Asn1OctetString element, int elemLength)
        {
            // Compares the bytes the element actually consumed with its declared length. For
            // example, a declared length of 4 that consumes 5 bytes throws
            // Asn1InvalidLengthException, while a length of -9999 skips the check.
            int start = buffer.getByteCount();
            element.decode(buffer, false, elemLength);
            int consumed = buffer.getByteCount() - start;
            if (consumed != elemLength && elemLength != -9999)
            {
                throw new Asn1InvalidLengthException();
            }
        }

        public override int encode(Asn1BerEncodeBuffer buffer, bool explicitTag)
        {
            // Fields are encoded from Cofactor back to oid, each wrapped in its own tag and
            // length. The outer tag goes on last because it needs the summed totalLength. This
            // reverse order pairs with a buffer filled from the end.
            int totalLength = 0;
            int len;
            if (this.Cofactor != null)
            {
                len = this.Cofactor.encode(buffer, false);
                // len grows from content bytes to content plus tag and length bytes, so
                // totalLength counts complete elements.
                len += buffer.encodeTagAndLength(128, 0, 7, len);
                totalLength += len;
            }
            if (this.PublicPoint != null)
            {
                len = this.PublicPoint.encode(buffer, false);
                len += buffer.encodeTagAndLength(128, 0, 6, len);
                totalLength += len;
            }
            else
            {
                // Encoding stops here without PublicPoint, though Cofactor may already have been
                // written to the buffer.
                throw new Asn1MissingRequiredException("q");
            }
            if (this.SubgroupOrder != null)
            {
                len = this.SubgroupOrder.encode(buffer, false);
                len += buffer.encodeTagAndLength(128, 0, 5, len);
                totalLength += len;
            }
            if (this.BasePoint != null)
            {
                len = this.BasePoint.encode(buffer, false);
                len += buffer.encodeTagAndLength(128, 0, 4, len);
                totalLength += len;
            }
            if (this.CurveB != null)
            {
                len = this.CurveB.encode(buffer, false);
                len += buffer.encodeTagAndLength(128, 0, 3, len);
                totalLength += len;
            }
            if (this.CurveA != null)
            {
                len = this.CurveA.encode(buffer, false);
                len += buffer.encodeTagAndLength(128, 0, 2, len);
                totalLength += len;
            }
            if (this.PrimeModulus != null)
            {
                len = this.PrimeModulus.encode(buffer, false);
                len += buffer.encodeTagAndLength(128, 0, 1, len);
                totalLength += len;
            }
            if (this.algRef != null)
            {
                len = this.algRef.encode(buffer, false);
                len += buffer.encodeTagAndLength(128, 0, 0, len);
                totalLength += len;
            }
            if (this.oid != null)
            {
                len = this.oid.encode(buffer, false);
                len += buffer.encodeTagAndLength(0, 0, 6, len);
                totalLength += len;
            }
            // Without explicitTag only the contents are produced, and the caller writes the tag.
            if (explicitTag)
            {
                totalLength += buffer.encodeTagAndLength(DefaultTag, totalLength);
            }
            return totalLength;
        }

        public override void print(PrintStream output, string varName, int level)
        {
            this.indent(output, level);
            output.println(varName + EcPublicKey.Labels[1]);
            // Children print one level deeper and only when set. The block then closes with a
            // brace at the caller's level.
            if (this.oid != null)
            {
                this.oid.print(output, EcPublicKey.Labels[0], level + 1);
            }
            if (this.algRef != null)
            {
                this.algRef.print(output, EcPublicKey.Labels[2], level + 1);
            }
            if (this.PrimeModulus != null)
            {
                this.PrimeModulus.print(output, "p", level + 1);
            }
            if (this.CurveA != null)
            {
                this.CurveA.print(output, "a", level + 1);
            }
            if (this.CurveB != null)
            {
                this.CurveB.print(output, "b", level + 1);
            }
            if (this.BasePoint != null)
            {
                this.BasePoint.print(output, "g", level + 1);
            }
            if (this.SubgroupOrder != null)
            {
                this.SubgroupOrder.print(output, "n", level + 1);
            }
            if (this.PublicPoint != null)
            {
                this.PublicPoint.print(output, "q", level + 1);
            }
            if (this.Cofactor != null)
            {
                this.Cofactor.print(output, "h", level + 1);
            }
            this.indent(output, level);
            output.println("}");
        }

        public virtual void ClearFields()
        {
            // Called by the default constructor and at the start of every decode, so an override
            // in a subclass runs in both places.
            this.oid = null;
            this.algRef = null;
            this.PrimeModulus = null;
            this.CurveA = null;
            this.CurveB = null;
            this.BasePoint = null;
            this.SubgroupOrder = null;
            this.PublicPoint = null;
            this.Cofactor = null;
        }

        public EcPublicKey(Asn1OctetString oid_, Asn1OctetString algRef_, Asn1OctetString p_, Asn1OctetString a_, Asn1OctetString b_, Asn1OctetString g_, Asn1OctetString n_, Asn1OctetString q_, Asn1OctetString h_) : base()
        {
            // Arguments are stored as given, so nulls are accepted. A null q_ only fails later, in
            // encode.
            this.oid = oid_;
            this.algRef = algRef_;
            this.PrimeModulus = p_;
            this.CurveA = a_;
            this.CurveB = b_;
            this.BasePoint = g_;
            this.SubgroupOrder = n_;
            this.PublicPoint = q_;
            this.Cofactor = h_;
        }

        public EcPublicKey(Asn1OctetString q_) : base()
        {
            // Only PublicPoint is set, and the other eight fields stay null, so encode emits just
            // the [6] element.
            this.PublicPoint = q_;
        }

        public EcPublicKey(byte[] oid_, byte[] algRef_, byte[] p_, byte[] a_, byte[] b_, byte[] g_, byte[] n_, byte[] q_, byte[] h_) : base()
        {
            // Every array is wrapped, so all nine fields are non-null and encode writes all nine
            // elements.
            this.oid = new Asn1OctetString(oid_);
            this.algRef = new Asn1OctetString(algRef_);
            this.PrimeModulus = new Asn1OctetString(p_);
            this.CurveA = new Asn1OctetString(a_);
            this.CurveB = new Asn1OctetString(b_);
            this.BasePoint = new Asn1OctetString(g_);
            this.SubgroupOrder = new Asn1OctetString(n_);
            this.PublicPoint = new Asn1OctetString(q_);
            this.Cofactor = new Asn1OctetString(h_);
        }

        public EcPublicKey(byte[] q_) : base()
        {
            // Same as the octet-string overload: only the [6] element is present for encoding.
            this.PublicPoint = new Asn1OctetString(q_);
        }

        /// <summary>
        /// Delegates entirely to the base serialization constructor; no field is assigned here.
        /// </summary>
        protected EcPublicKey(SerializationInfo serializationInfo, StreamingContext streamingContext) : base(serializationInfo, streamingContext)
        {
        }
    }
}
