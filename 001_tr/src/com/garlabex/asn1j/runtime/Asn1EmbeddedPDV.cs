/*
 * Holds an ASN.1 EMBEDDED PDV value with three parts: an identification, an optional object
 * descriptor and an octet-string data value. It converts the value to and from BER, through a
 * length-first buffer or a stream, and to and from PER. Each decoder first calls init so a reused
 * instance keeps no stale parts. Every encoder and decoder reports each part to the context's
 * event dispatcher with paired startElement and endElement calls, named as in the ASN.1 type.
 * equals, hashCode and print treat each null part as absent.
 */
namespace com.garlabex.asn1j.runtime
{
    using System;
    using System.Runtime.CompilerServices;
    using java.io;

    [Serializable]
    public class Asn1EmbeddedPDV : Asn1Type
    {
        /// <summary>
        /// Clears all three parts. Both decode overloads call this first, so a part missing from
        /// the input stays null rather than keeping the previous decode's value.
        /// </summary>
        public virtual void init()
        {
            this.identification = null;
            this.data_value_descriptor = null;
            this.data_value = null;
        }

        static Asn1EmbeddedPDV()
        {
            // Class 0, constructed bit 0x20 and number 11 give the universal constructed tag used
            // when this type is encoded or decoded with its own tag.
            EmbeddedPdvTag = new Asn1Tag(0, 0x20, 11);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Asn1EmbeddedPDV()
        {
            this.init();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Asn1EmbeddedPDV(Asn1EmbeddedPDV_identification aepdv, Asn1ObjectDescriptor aod, Asn1OctetString aos)
        {
            this.identification = aepdv;
            this.data_value_descriptor = aod;
            this.data_value = aos;
        }

        /// <summary>
        /// The descriptor is left null, which every encoder here treats as absent.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Asn1EmbeddedPDV(Asn1EmbeddedPDV_identification aepdv, Asn1OctetString aos)
        {
            this.identification = aepdv;
            this.data_value = aos;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Asn1EmbeddedPDV(Asn1EmbeddedPDV_identification aepdv, string str, byte[] barr)
        {
            this.identification = aepdv;
            this.data_value_descriptor = new Asn1ObjectDescriptor(str);
            this.data_value = new Asn1OctetString(barr);
        }

        /// <summary>
        /// The descriptor stays null, and the byte array is wrapped as the octet-string data value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Asn1EmbeddedPDV(Asn1EmbeddedPDV_identification aepdv, byte[] barr)
        {
            this.identification = aepdv;
            this.data_value = new Asn1OctetString(barr);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool equals(object obj)
        {
            if (this == obj)
            {
                return true;
            }
            if (!(obj is Asn1EmbeddedPDV))
            {
                return false;
            }
            Asn1EmbeddedPDV pdv = (Asn1EmbeddedPDV) obj;
            // The three parts are compared in turn, and two nulls count as equal. The first
            // mismatch returns false.
            if (this.identification == null)
            {
                if (pdv.identification != null)
                {
                    return false;
                }
            }
            else if (!this.identification.equals(pdv.identification))
            {
                return false;
            }
            if (this.data_value_descriptor == null)
            {
                if (pdv.data_value_descriptor != null)
                {
                    return false;
                }
            }
            else if (!this.data_value_descriptor.equals(pdv.data_value_descriptor))
            {
                return false;
            }
            if (this.data_value == null)
            {
                if (pdv.data_value != null)
                {
                    return false;
                }
            }
            else if (!this.data_value.equals(pdv.data_value))
            {
                return false;
            }
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override int hashCode()
        {
            // Starts at 1 and folds in each non-null part as 31 * num + hash, skipping null parts
            // entirely. With identification hashing to 2, no descriptor and data hashing to 3: 31
            // + 2 = 33, then 33 * 31 + 3 = 1026.
            int num = 1;
            if (this.identification != null)
            {
                num = (0x1f * num) + this.identification.hashCode();
            }
            if (this.data_value_descriptor != null)
            {
                num = (0x1f * num) + this.data_value_descriptor.hashCode();
            }
            if (this.data_value != null)
            {
                num = (0x1f * num) + this.data_value.hashCode();
            }
            return num;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void decode(Asn1BerDecodeBuffer abdb, bool b, int i)
        {
            int num5;
            // When b is set, the universal tag is read here and its length drives the context.
            // Otherwise the caller has already read the tag, and i is the content length.
            int num = b ? 1 : 0;
            int num2 = (num == 0) ? i : Asn1Type.matchTag(abdb, EmbeddedPdvTag);
            this.init();
            Asn1BerDecodeContext context = new Asn1BerDecodeContext(abdb, num2);
            IntHolder holder = new IntHolder();
            // identification is carried under context tag [0] in constructed form and is decoded
            // with its own tag flag set to true, so it reads its inner tag itself.
            if (context.matchElemTag(0x80, 0x20, 0, holder, false))
            {
                abdb.getContext().eventDispatcher.startElement("identification", -1);
                this.identification = new Asn1EmbeddedPDV_identification();
                this.identification.decode(abdb, true, holder.value);
                abdb.getContext().eventDispatcher.endElement("identification", -1);
            }
            else
            {
                throw new Asn1MissingRequiredException(abdb, "identification");
            }
            // The descriptor is optional, so no exception is thrown when tag [1] is absent. The
            // bytes consumed are measured against the length from the holder.
            if (context.matchElemTag(0x80, 0, 1, holder, true))
            {
                num5 = abdb.getByteCount();
                abdb.getContext().eventDispatcher.startElement("data_value_descriptor", -1);
                this.data_value_descriptor = new Asn1ObjectDescriptor();
                this.data_value_descriptor.decode(abdb, false, holder.value);
                abdb.invokeCharacters(this.data_value_descriptor.ToString());
                abdb.getContext().eventDispatcher.endElement("data_value_descriptor", -1);
                int num6 = abdb.getByteCount() - num5;
                // A mismatch between the consumed byte count and the declared length fails the
                // decode. A holder value of -9999 skips this check.
                if ((num6 != holder.value) && (holder.value != -9999))
                {
                    throw new Asn1InvalidLengthException();
                }
            }
            // data_value under context tag [2] is required, and its absence throws. Its length is
            // checked the same way as the descriptor's.
            if (context.matchElemTag(0x80, 0, 2, holder, true))
            {
                num5 = abdb.getByteCount();
                abdb.getContext().eventDispatcher.startElement("data_value", -1);
                this.data_value = new Asn1OctetString();
                this.data_value.decode(abdb, false, holder.value);
                abdb.invokeCharacters(this.data_value.ToString());
                abdb.getContext().eventDispatcher.endElement("data_value", -1);
                int num7 = abdb.getByteCount() - num5;
                if ((num7 != holder.value) && (holder.value != -9999))
                {
                    throw new Asn1InvalidLengthException();
                }
            }
            else
            {
                throw new Asn1MissingRequiredException(abdb, "data_value");
            }
            // If content remains, a further tag matching any of the three component tags means a
            // repeated or out-of-order part. Any other tag is left unread.
            if (!context.expired())
            {
                Asn1Tag tag = abdb.peekTag();
                if ((tag.equals(0x80, 0x20, 0) || tag.equals(0x80, 0, 1)) || tag.equals(0x80, 0, 2))
                {
                    throw new Asn1SeqOrderException();
                }
            }
            // Only when this method read its own tag and got -9999 as the length does it read one
            // more tag, matched against Asn1Tag.azk.
            if ((num != 0) && (num2 == -9999))
            {
                Asn1Type.matchTag(abdb, Asn1Tag.azk);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override int encode(Asn1BerEncodeBuffer abeb, bool b)
        {
            int num3;
            int num = b ? 1 : 0;
            // num2 sums the bytes written. Each part is encoded before its tag and length because
            // encodeTagAndLength needs the content size first.
            int num2 = 0;
            // Parts are written in the reverse of the order decode reads them: data_value, then
            // the descriptor, then identification.
            if (this.data_value != null)
            {
                abeb.getContext().eventDispatcher.startElement("data_value", -1);
                num3 = this.data_value.encode(abeb, false);
                num3 += abeb.encodeTagAndLength(0x80, 0, 2, num3);
                num2 += num3;
                abeb.getContext().eventDispatcher.endElement("data_value", -1);
            }
            else
            {
                throw new Asn1MissingRequiredException("data_value");
            }
            if (this.data_value_descriptor != null)
            {
                abeb.getContext().eventDispatcher.startElement("data_value_descriptor", -1);
                num3 = this.data_value_descriptor.encode(abeb, false);
                num3 += abeb.encodeTagAndLength(0x80, 0, 1, num3);
                num2 += num3;
                abeb.getContext().eventDispatcher.endElement("data_value_descriptor", -1);
            }
            if (this.identification != null)
            {
                abeb.getContext().eventDispatcher.startElement("identification", -1);
                // Unlike the other two parts, identification is passed true and supplies its own
                // tag, so no extra tag is added here.
                num3 = this.identification.encode(abeb, true);
                num2 += num3;
                abeb.getContext().eventDispatcher.endElement("identification", -1);
            }
            else
            {
                throw new Asn1MissingRequiredException("identification");
            }
            // When b is set, the universal tag and the total length wrap all the parts. The
            // returned count then includes those header bytes.
            if (num != 0)
            {
                num2 += abeb.encodeTagAndLength(EmbeddedPdvTag, num2);
            }
            return num2;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void encode(Asn1BerOutputStream abos, bool b)
        {
            int num = b ? 1 : 0;
            // With b set, the universal tag goes out with an indefinite length, and encodeEOC
            // closes it after the last part.
            if (num != 0)
            {
                abos.encodeTagAndIndefLen(EmbeddedPdvTag);
            }
            // This stream encoder has no missing-part checks, so identification and data_value
            // must be set before calling. Parts go out in decode order, each tag written before
            // its content.
            abos.getContext().eventDispatcher.startElement("identification", -1);
            this.identification.encode(abos, true);
            abos.getContext().eventDispatcher.endElement("identification", -1);
            if (this.data_value_descriptor != null)
            {
                abos.getContext().eventDispatcher.startElement("data_value_descriptor", -1);
                abos.encodeTag(0x80, 0, 1);
                this.data_value_descriptor.encode(abos, false);
                abos.getContext().eventDispatcher.endElement("data_value_descriptor", -1);
            }
            abos.getContext().eventDispatcher.startElement("data_value", -1);
            abos.encodeTag(0x80, 0, 2);
            this.data_value.encode(abos, false);
            abos.getContext().eventDispatcher.endElement("data_value", -1);
            if (num != 0)
            {
                abos.encodeEOC();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void decode(Asn1PerDecodeBuffer apdb)
        {
            this.init();
            // The descriptor's presence bit comes before identification in PER, matching the order
            // in which the PER encoder writes it.
            int num = apdb.decodeBit("data_value_descriptorPresent") ? 1 : 0;
            apdb.getContext().eventDispatcher.startElement("identification", -1);
            this.identification = new Asn1EmbeddedPDV_identification();
            this.identification.decode(apdb);
            apdb.getContext().eventDispatcher.endElement("identification", -1);
            if (num != 0)
            {
                apdb.getContext().eventDispatcher.startElement("data_value_descriptor", -1);
                this.data_value_descriptor = new Asn1ObjectDescriptor();
                this.data_value_descriptor.decode(apdb);
                apdb.invokeCharacters(this.data_value_descriptor.ToString());
                apdb.getContext().eventDispatcher.endElement("data_value_descriptor", -1);
            }
            else
            {
                // The descriptor is set to null again when its bit is clear, although init has
                // already done this.
                this.data_value_descriptor = null;
            }
            apdb.getContext().eventDispatcher.startElement("data_value", -1);
            this.data_value = new Asn1OctetString();
            this.data_value.decode(apdb);
            apdb.invokeCharacters(this.data_value.ToString());
            apdb.getContext().eventDispatcher.endElement("data_value", -1);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void encode(Asn1PerEncodeBuffer apeb)
        {
            // The presence bit must be written first so that the PER decoder reads it before
            // identification.
            apeb.encodeBit(this.data_value_descriptor != null, null);
            if (this.identification != null)
            {
                apeb.getContext().eventDispatcher.startElement("identification", -1);
                this.identification.encode(apeb);
                apeb.getContext().eventDispatcher.endElement("identification", -1);
            }
            else
            {
                throw new Asn1MissingRequiredException("identification");
            }
            if (this.data_value_descriptor != null)
            {
                apeb.getContext().eventDispatcher.startElement("data_value_descriptor", -1);
                this.data_value_descriptor.encode(apeb);
                apeb.getContext().eventDispatcher.endElement("data_value_descriptor", -1);
            }
            if (this.data_value != null)
            {
                apeb.getContext().eventDispatcher.startElement("data_value", -1);
                this.data_value.encode(apeb);
                apeb.getContext().eventDispatcher.endElement("data_value", -1);
            }
            else
            {
                throw new Asn1MissingRequiredException("data_value");
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void print(PrintStream ps, string str, int i)
        {
            // Prints the name and an opening brace at depth i, then each non-null part at depth i
            // + 1, then a closing brace at depth i.
            this.indent(ps, i);
            ps.println(str + " {");
            if (this.identification != null)
            {
                this.identification.print(ps, "identification", i + 1);
            }
            if (this.data_value_descriptor != null)
            {
                this.data_value_descriptor.print(ps, "data_value_descriptor", i + 1);
            }
            if (this.data_value != null)
            {
                this.data_value.print(ps, "data_value", i + 1);
            }
            this.indent(ps, i);
            ps.println("}");
        }

        /// <summary>
        /// The body is empty. Calling any static member runs the static constructor first, so a
        /// call guarantees that EmbeddedPdvTag is set.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void EnsureTypeInitialized()
        {
        }

        public static Asn1Tag TAG
        {
            get
            {
                return EmbeddedPdvTag;
            }
        }

        /// <summary>
        /// Set only by the static constructor, and exposed read-only through TAG.
        /// </summary>
        internal static Asn1Tag EmbeddedPdvTag;

        /// <summary>
        /// Required by all encoders. BER decode throws Asn1MissingRequiredException if its tag [0]
        /// is absent.
        /// </summary>
        public Asn1EmbeddedPDV_identification identification;

        /// <summary>
        /// Optional part. Null means absent, and it is encoded under tag [1] in BER or flagged by
        /// the leading bit in PER.
        /// </summary>
        public Asn1ObjectDescriptor data_value_descriptor;

        /// <summary>
        /// Required by the buffer encoders. BER decode throws if its tag [2] is absent.
        /// </summary>
        public Asn1OctetString data_value;

        private const long serialVersionUID = 55L;
    }
}
