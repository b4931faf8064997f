/*
 * Holds an ASN.1 EXTERNAL value made of three optional components (direct_reference,
 * indirect_reference, data_value_descriptor) and a required encoding, and converts it to and from
 * BER and PER and to printed text. Each decode path first clears the fields with init, then fills
 * components in their declared order, reporting each one to the buffer context's event dispatcher
 * through paired startElement and endElement calls. The BER buffer encoder writes components in
 * reverse order and adds the tag and length last, while the stream encoder writes forward with an
 * indefinite length closed by end-of-contents. Equality and hashing depend only on the four
 * component fields.
 */
using System;
using java.lang;
using java.io;
using com.garlabex.asn1j.runtime;
using System.Runtime.Serialization;

namespace com.garlabex.asn1j.runtime
{
    [Serializable()]
    public class Asn1External : Asn1Type
    {

        private const long serialVersionUID = 55L;

        /// <summary>
        /// Tag matched on BER decode when the caller expects a tag, and written around the contents
        /// when explicit tagging is requested on encode.
        /// </summary>
        internal static Asn1Tag UniversalTag = new Asn1Tag
            (0x0000,0x0020,0x0008);

        public static Asn1Tag TAG
        {
            get { return UniversalTag; }
        }

        /* Properties.						       */

        public Asn1ObjectIdentifier direct_reference;
        public Asn1Integer indirect_reference;
        public Asn1ObjectDescriptor data_value_descriptor;
        public Asn1External_encoding encoding;

        /// <summary>
        /// Resets every component to null; the default constructor and both decode methods call it
        /// so a reused instance keeps nothing from an earlier value.
        /// </summary>
        public virtual void init()
        {
            direct_reference   = null;
            indirect_reference = null;
            data_value_descriptor = null;
            encoding           = null;
        }

        public Asn1External()
        {
            init();
        }

        public Asn1External(Asn1ObjectIdentifier direct_reference, Asn1Integer indirect_reference, Asn1ObjectDescriptor data_value_descriptor, Asn1External_encoding encoding)
        {
            this.direct_reference = direct_reference;
            this.indirect_reference = indirect_reference;
            this.data_value_descriptor = data_value_descriptor;
            this.encoding = encoding;
        }

        
        /// <summary>
        /// Sets only the required component; the three optional references stay null, so encoders
        /// will omit them and their PER presence bits will be 0.
        /// </summary>
        public Asn1External(Asn1External_encoding encoding)
        {
            this.encoding = encoding;
        }


        /// <summary>
        /// Wraps plain values in component objects, so all four components end up set; a caller who
        /// wants an optional component left out must use another constructor.
        /// </summary>
        public Asn1External(int[] direct_referenceVal, long indirect_referenceVal, string data_value_descriptorVal, Asn1External_encoding encoding)
        {
            direct_reference = new Asn1ObjectIdentifier(direct_referenceVal);
            indirect_reference = new Asn1Integer(indirect_referenceVal);
            data_value_descriptor = new Asn1ObjectDescriptor(data_value_descriptorVal);
            this.encoding = encoding;
        }

        /* Equals method compares the values of two instances.	       */

        public override bool equals(object obj)
        {
            // Same reference is equal without checking fields.
            if (this == obj)
                return true;

            // The as-cast yields null both for a null argument and for an object of another type,
            // so both return false here.
            if ((obj as Asn1External) == null)
                return false;

            Asn1External val = (Asn1External)obj;

            // Each component must be null on both sides, or non-null here and equal by its own
            // equals; the first mismatch returns false.
            if (direct_reference == null) {
                if (val.direct_reference != null) return false;
            }
            else if (!direct_reference.equals(val.direct_reference)) return false;
            if (indirect_reference == null) {
                if (val.indirect_reference != null) return false;
            }
            else if (!indirect_reference.equals(val.indirect_reference)) return false;
            if (data_value_descriptor == null) {
                if (val.data_value_descriptor != null) return false;
            }
            else if (!data_value_descriptor.equals(val.data_value_descriptor)) return false;
            if (encoding == null) {
                if (val.encoding != null) return false;
            }
            else if (!encoding.equals(val.encoding)) return false;

            return true;
        }


        public override int hashCode()
        {
            // Starts at 1 and folds in each non-null component as 31 * previous + component hash;
            // null components are skipped, so with only encoding set (hash h) the result is 31 +
            // h.
            int retVal = 1;

            if (direct_reference != null) {
                retVal = 31 * retVal + direct_reference.hashCode();
            }
            if (indirect_reference != null) {
                retVal = 31 * retVal + indirect_reference.hashCode();
            }
            if (data_value_descriptor != null) {
                retVal = 31 * retVal + data_value_descriptor.hashCode();
            }
            if (encoding != null) {
                retVal = 31 * retVal + encoding.hashCode();
            }

            return retVal;
        }


        /* BER Decode Functions						       */


        public override void decode(Asn1BerDecodeBuffer buffer, bool expTag, int len)
        {
            int tlen;
            IntHolder lenVal;

            // With expTag the outer tag is read and its content length used; otherwise the caller
            // has already consumed an implicit tag and passes the length in len.
            if (expTag)
                tlen = matchTag(buffer, UniversalTag);
            else
                tlen = len;

            init();

            // The context bounds reading to tlen so that expired reports when the EXTERNAL
            // contents are used up.
            Asn1BerDecodeContext context = new Asn1BerDecodeContext(buffer, tlen);

            lenVal = new IntHolder();

            // Optional components are tried strictly in declared order; when a tag does not match,
            // the field stays null from init and the next component is tried at the same position.
            if (context.matchElemTag(0x0000,0x0000,0x0006,lenVal,false))  {
                buffer.getContext().eventDispatcher.startElement("direct_reference", -1);
                direct_reference = new Asn1ObjectIdentifier();
                direct_reference.decode(buffer, true, lenVal.value);
                // Passes the decoded value's text form to the buffer, between the element's start
                // and end events.
                buffer.invokeCharacters(direct_reference.toString());
                buffer.getContext().eventDispatcher.endElement("direct_reference", -1);
            }
            if (context.matchElemTag(0x0000,0x0000,0x0002,lenVal,false))  {
                buffer.getContext().eventDispatcher.startElement("indirect_reference", -1);
                indirect_reference = new Asn1Integer();
                indirect_reference.decode(buffer, true, lenVal.value);
                buffer.invokeCharacters(indirect_reference.toString());
                buffer.getContext().eventDispatcher.endElement("indirect_reference", -1);
            }

            if (context.matchElemTag(0x0000,0x0000,0x0007,lenVal,false))  {
                buffer.getContext().eventDispatcher.startElement("data_value_descriptor", -1);
                data_value_descriptor = new Asn1ObjectDescriptor();
                ((Asn1CharString)data_value_descriptor).decode(buffer, true, lenVal.value);
                buffer.invokeCharacters(((Asn1CharString)data_value_descriptor).toString());
                buffer.getContext().eventDispatcher.endElement("data_value_descriptor", -1);
            }
            // The required encoding must be next: if contents are exhausted, or the next tag is
            // none of the three accepted alternative tags, decoding fails with a missing-required
            // error.
            if (!context.expired())  {
                Asn1Tag atag = buffer.peekTag();
                if (atag.equals(0x0080,0x0020,0x0000) || atag.equals(0x0080,0x0000,0x0001) || atag.equals(0x0080,0x0000,0x0002))  {
                    buffer.getContext().eventDispatcher.startElement("encoding", -1);
                    encoding = new Asn1External_encoding();
                    encoding.decode(buffer, true, lenVal.value);
                    buffer.getContext().eventDispatcher.endElement("encoding", -1);
                }
                else  {
                    throw new Asn1MissingRequiredException(buffer, "encoding");
                }
            }
            else  {
                throw new Asn1MissingRequiredException(buffer, "encoding");
            }

            // If an optional component's tag shows up after encoding, the components were out of
            // order, so this is reported as a sequence order error rather than ignored.
            if (!context.expired()){
                Asn1Tag atag = buffer.peekTag();
                if (atag.equals(0x0000,0x0000,0x0006) || atag.equals(0x0000,0x0000,0x0002) || atag.equals(0x0000,0x0000,0x0007))  {
                    throw new Asn1SeqOrderException();
                }
            }

            // A tlen of -9999 from matchTag is treated as needing a closing end-of-contents tag,
            // which is matched and consumed here.
            if (expTag && tlen == -9999) {
                matchTag(buffer, Asn1Tag.EOC);
            }
        }


        /* BER Encode Functions						       */


        public override int encode(Asn1BerEncodeBuffer buffer, bool explicitTagging)
        {
            // Components are written last to first, each call returning the bytes it added, so
            // encodeLength is the content length once the loop of checks ends.
            int encodeLength = 0;
            int enclen;

            if (encoding != null) {
                buffer.getContext().eventDispatcher.startElement("encoding", -1);
                enclen = encoding.encode(buffer, true);
                encodeLength += enclen;
                buffer.getContext().eventDispatcher.endElement("encoding", -1);
            }
            else {
                // The required encoding is checked first, so a missing value fails before any
                // bytes are written.
                throw new Asn1MissingRequiredException("encoding");
            }
            if (data_value_descriptor != null) {
                buffer.getContext().eventDispatcher.startElement("data_value_descriptor", -1);
                enclen = data_value_descriptor.encode(buffer, true);
                encodeLength += enclen;
                buffer.getContext().eventDispatcher.endElement("data_value_descriptor", -1);
            }
            if (indirect_reference != null) {
                buffer.getContext().eventDispatcher.startElement("indirect_reference", -1);
                enclen = indirect_reference.encode(buffer, true);
                encodeLength += enclen;
                buffer.getContext().eventDispatcher.endElement("indirect_reference", -1);
            }
            if (direct_reference != null) {
                buffer.getContext().eventDispatcher.startElement("direct_reference", -1);
                enclen = direct_reference.encode(buffer, true);
                encodeLength += enclen;
                buffer.getContext().eventDispatcher.endElement("direct_reference", -1);
            }

            if (explicitTagging) {
                // Tag and length are put around the accumulated content length; the header bytes
                // returned are added, so the result is the full encoded size.
                encodeLength += buffer.encodeTagAndLength(UniversalTag, encodeLength);
            }

            return encodeLength;
        }


        public override void encode(Asn1BerOutputStream aos, bool explicitTagging)
        {
            // The stream encoder does not know the content length up front, so the tag is written
            // with indefinite length and closed by encodeEOC below.
            if (explicitTagging)
                aos.encodeTagAndIndefLen(UniversalTag);

            // Unlike the buffer encoder, components go out in declared order, the same order the
            // BER decoder expects.
            if (direct_reference != null) {
                aos.getContext().eventDispatcher.startElement("direct_reference", -1);
                direct_reference.encode(aos, true);
                aos.getContext().eventDispatcher.endElement("direct_reference", -1);
            }
            if (indirect_reference != null) {
                aos.getContext().eventDispatcher.startElement("indirect_reference", -1);
                indirect_reference.encode(aos, true);
                aos.getContext().eventDispatcher.endElement("indirect_reference", -1);
            }
            if (data_value_descriptor != null) {
                aos.getContext().eventDispatcher.startElement("data_value_descriptor", -1);
                data_value_descriptor.encode(aos, true);
                aos.getContext().eventDispatcher.endElement("data_value_descriptor", -1);
            }
            aos.getContext().eventDispatcher.startElement("encoding", -1);
            encoding.encode(aos, true);
            aos.getContext().eventDispatcher.endElement("encoding", -1);

            if (explicitTagging) {
                aos.encodeEOC();
            }
        }


        /* PER Decode Functions						       */


        public override void decode(Asn1PerDecodeBuffer buffer)
        {
            // Clearing first matters less here because every field is assigned on each branch
            // below, but it keeps the instance consistent if a component decode throws.
            init();

            // Three presence bits precede all component data, in the same order encode writes
            // them; a mismatch in order would misread every following field.
            bool direct_referencePresent = buffer.decodeBit("direct_referencePresent");
            bool indirect_referencePresent = buffer.decodeBit("indirect_referencePresent");
            bool data_value_descriptorPresent = buffer.decodeBit("data_value_descriptorPresent");

            if (direct_referencePresent) {
                buffer.getContext().eventDispatcher.startElement("direct_reference", -1);
                direct_reference = new Asn1ObjectIdentifier();
                direct_reference.decode(buffer);
                buffer.invokeCharacters(direct_reference.toString());
                buffer.getContext().eventDispatcher.endElement("direct_reference", -1);
            }
            else {
                direct_reference = null;
            }
            if (indirect_referencePresent) {
                buffer.getContext().eventDispatcher.startElement("indirect_reference", -1);
                indirect_reference = new Asn1Integer();
                indirect_reference.decode(buffer);
                buffer.invokeCharacters(indirect_reference.toString());
                buffer.getContext().eventDispatcher.endElement("indirect_reference", -1);
            }
            else {
                indirect_reference = null;
            }

            if (data_value_descriptorPresent) {
                buffer.getContext().eventDispatcher.startElement("data_value_descriptor", -1);
                data_value_descriptor = new Asn1ObjectDescriptor();
                ((Asn1VarWidthCharString)data_value_descriptor).decode(buffer);
                buffer.invokeCharacters(((Asn1CharString)data_value_descriptor).toString());
                buffer.getContext().eventDispatcher.endElement("data_value_descriptor", -1);
            }
            else {
                data_value_descriptor = null;
            }
            // No presence bit exists for encoding, so it is always decoded.
            buffer.getContext().eventDispatcher.startElement("encoding", -1);
            encoding = new Asn1External_encoding();
            encoding.decode(buffer);
            buffer.getContext().eventDispatcher.endElement("encoding", -1);
        }


        /* PER Encode Functions						       */


        public override void encode(Asn1PerEncodeBuffer buffer)
        {
            // Each bit is true exactly when the component is non-null, and the decode method reads
            // the bits back in this order.
            buffer.encodeBit((direct_reference == null ? 0 : 1) != 0, null);
            buffer.encodeBit((indirect_reference == null ? 0 : 1) != 0, null);
            buffer.encodeBit((data_value_descriptor == null ? 0 : 1) != 0, null);
            if (direct_reference != null) {
                buffer.getContext().eventDispatcher.startElement("direct_reference", -1);
                direct_reference.encode(buffer);
                buffer.getContext().eventDispatcher.endElement("direct_reference", -1);
            }
            if (indirect_reference != null) {
                buffer.getContext().eventDispatcher.startElement("indirect_reference", -1);
                indirect_reference.encode(buffer);
                buffer.getContext().eventDispatcher.endElement("indirect_reference", -1);
            }
            if (data_value_descriptor != null) {
                buffer.getContext().eventDispatcher.startElement("data_value_descriptor", -1);
                ((Asn1VarWidthCharString)data_value_descriptor).encode(buffer);
                buffer.getContext().eventDispatcher.endElement("data_value_descriptor", -1);
            }
            if (encoding != null) {
                buffer.getContext().eventDispatcher.startElement("encoding", -1);
                encoding.encode(buffer);
                buffer.getContext().eventDispatcher.endElement("encoding", -1);
            }
            else {
                // Reached only after the presence bits and any optional components are already in
                // the buffer, so a failed encode leaves partial output.
                throw new Asn1MissingRequiredException
                    ("encoding");
            }
        }

/*---- Print method ------------------------------------------------------*/

        public override void print(java.io.PrintStream ps, string name, int indentVal)
        {
            // Prints name followed by an opening brace, each non-null component one indent level
            // deeper, then a closing brace at the original level; null components are left out.
            indent(ps, indentVal);
            ps.println(name +" " + "{");
            if (direct_reference != null) {
                direct_reference.print(ps, "direct_reference", indentVal + 1);
            }
            if (indirect_reference != null) {
                indirect_reference.print(ps, "indirect_reference", indentVal + 1);
            }
            if (data_value_descriptor != null) {
                data_value_descriptor.print(ps, "data_value_descriptor", indentVal + 1);
            }
            if (encoding != null) {
                encoding.print(ps, "encoding", indentVal + 1);
            }
            indent(ps, indentVal);
            ps.println("}");

        }



        /// <summary>
        /// Deserialization constructor that only passes the data to the base type; it restores none
        /// of the four component fields itself.
        /// </summary>
        protected Asn1External(SerializationInfo info, StreamingContext c) : base(info, c)
        {

        }

        }
}
