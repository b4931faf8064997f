/*
 * Holds a pair of object identifiers, abstract_ and transfer, and converts them to and from BER,
 * PER and XML, and to a printed tree. Each BER and PER encoder and decoder handles abstract_
 * before transfer, except the buffer-based BER encoder, which writes transfer first. Each coding
 * path reports every field to the context's event dispatcher with startElement/endElement around
 * the field's own coding. XML decoding goes through a SAX handler that is cached in
 * handlerInstance and bound to this object. Both fields are required by every encoder that checks
 * them.
 */
using com.garlabex.asn1j.runtime;
using System;
using System.Runtime.Serialization;
namespace com.garlabex.asn1j.runtime
{
    [Serializable()]
    public class Asn1XmlCHARACTER_STRING_identification_syntaxes : Asn1Type
    {
        /// <summary>
        /// Not serialized, so a deserialized instance starts with no handler and getSaxHandler
        /// builds a new one on first use.
        /// </summary>
        [NonSerialized()]
        private Asn1XerSaxHandler handlerInstance = null;
        /// <summary>
        /// Sets the cached SAX handler of owner, the same assignment AttachSaxHandler makes but
        /// without returning the handler.
        /// </summary>
        internal static void a(Asn1XmlCHARACTER_STRING_identification_syntaxes owner, Asn1XerSaxHandler handler) { owner.handlerInstance = handler; }
        public Asn1ObjectIdentifier abstract_ = null;
        public Asn1ObjectIdentifier transfer = null;
        internal static Asn1Tag SyntaxesTag = new Asn1Tag(128, 32, 0);
        public static Asn1Tag TAG
        {
            get
            {
                return SyntaxesTag;
            }
        }
        private const long serialVersionUID = 55;
        public static void EnsureInitialized()
        {
        }
        public Asn1XmlCHARACTER_STRING_identification_syntaxes()
        {
            handlerInstance = null;
            init();
        }
        protected Asn1XmlCHARACTER_STRING_identification_syntaxes(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
        public override void decode(Asn1BerDecodeBuffer asn1BerDecodeBuffer, bool isExplicit, int implicitLength)
        {
            // With isExplicit the outer tag is matched here and its length read; otherwise the
            // caller supplies the length in implicitLength.
            int l = isExplicit ? 1 : 0;
            int implTaggedLen = l == 0 ? implicitLength : Asn1Type.matchTag(asn1BerDecodeBuffer, SyntaxesTag);
            // Clears both fields so values from an earlier decode cannot survive into this one.
            init();
            int totalLength;
            Asn1BerDecodeContext c1 = new Asn1BerDecodeContext(asn1BerDecodeBuffer, implTaggedLen);
            IntHolder lenHolder = new IntHolder();
            // Only the context tag 0 is accepted first; any other leading element leaves abstract_
            // missing and throws below.
            if (c1.matchElemTag((short)128, (short)0, 0, lenHolder, true))
            {
                // Byte count before the field, used afterwards to measure how many bytes its
                // decode consumed.
                totalLength = asn1BerDecodeBuffer.getByteCount();
                asn1BerDecodeBuffer.getContext().eventDispatcher.startElement("abstract_", -1);
                this.abstract_ = new Asn1ObjectIdentifier();
                this.abstract_.decode(asn1BerDecodeBuffer, false, lenHolder.value);
                asn1BerDecodeBuffer.getContext().eventDispatcher.endElement("abstract_", -1);
                int elemLen;
                // The consumed bytes must equal the declared length unless that length is -9999.
                // For example, a count of 10 before and 17 after gives 7, which must match a
                // declared length of 7, or the length exception is thrown.
                if (((elemLen = asn1BerDecodeBuffer.getByteCount() - totalLength) == lenHolder.value ? 1 : 0) == 0 && ((long)lenHolder.value != -9999L ? 1 : 0) != 0)
                {
                    throw new Asn1InvalidLengthException();
                }
            }
            else
            {
                throw new Asn1MissingRequiredException(asn1BerDecodeBuffer, "abstract_");
            }
            // transfer must follow abstract_ directly as tag 1; reaching this point without it
            // throws the missing-required exception.
            if (c1.matchElemTag((short)128, (short)0, 1, lenHolder, true))
            {
                totalLength = asn1BerDecodeBuffer.getByteCount();
                asn1BerDecodeBuffer.getContext().eventDispatcher.startElement("transfer", -1);
                this.transfer = new Asn1ObjectIdentifier();
                this.transfer.decode(asn1BerDecodeBuffer, false, lenHolder.value);
                asn1BerDecodeBuffer.getContext().eventDispatcher.endElement("transfer", -1);
                int elemLen;
                if (((elemLen = asn1BerDecodeBuffer.getByteCount() - totalLength) == lenHolder.value ? 1 : 0) == 0 && ((long)lenHolder.value != -9999L ? 1 : 0) != 0)
                {
                    throw new Asn1InvalidLengthException();
                }
            }
            else
            {
                throw new Asn1MissingRequiredException(asn1BerDecodeBuffer, "transfer");
            }
            // If bytes remain inside the context after both fields, a repeated tag 0 or 1 means an
            // out-of-place or duplicate field and throws; other trailing tags are left for the
            // caller.
            if (!c1.expired())
            {
                Asn1Tag bak = asn1BerDecodeBuffer.peekTag();
                if (bak.equals((short)128, (short)0, 0) || bak.equals((short)128, (short)0, 1))
                {
                    throw new Asn1SeqOrderException();
                }
            }
            // Only the explicit form with a -9999 outer length needs the extra closing tag match.
            if ((l != 0) && (implTaggedLen == -9999))
            {
                Asn1Type.matchTag(asn1BerDecodeBuffer, Asn1Tag.azk);
            }
        }
        public override int encode(Asn1BerEncodeBuffer asn1BerEncodeBuffer, bool explicit_)
        {
            // Returns the total bytes written, which is the content plus, when explicit_, the
            // outer tag and length.
            int l = explicit_ ? 1 : 0;
            int l15 = 0;
            int l14;
            // transfer goes in first, the reverse of the order the decoders read, and its tag and
            // length are written after its content so their byte count can be added to the
            // field's.
            if (transfer != null)
            {
                asn1BerEncodeBuffer.getContext().eventDispatcher.startElement("transfer", -1);
                l14 = transfer.encode(asn1BerEncodeBuffer, false);
                l14 += asn1BerEncodeBuffer.encodeTagAndLength((short)128, (short)0, 1, l14);
                l15 += l14;
                asn1BerEncodeBuffer.getContext().eventDispatcher.endElement("transfer", -1);
            }
            else
            {
                throw new Asn1MissingRequiredException("transfer");
            }
            if (abstract_ != null)
            {
                asn1BerEncodeBuffer.getContext().eventDispatcher.startElement("abstract_", -1);
                l14 = abstract_.encode(asn1BerEncodeBuffer, false);
                l14 += asn1BerEncodeBuffer.encodeTagAndLength((short)128, (short)0, 0, l14);
                l15 += l14;
                asn1BerEncodeBuffer.getContext().eventDispatcher.endElement("abstract_", -1);
            }
            else
            {
                throw new Asn1MissingRequiredException("abstract_");
            }
            // The outer tag wraps l15, the summed length of both tagged fields.
            if (l != 0)
            {
                l15 += asn1BerEncodeBuffer.encodeTagAndLength(SyntaxesTag, l15);
            }
            return l15;
        }
        public override void encode(Asn1BerOutputStream asn1BerOutputStream, bool explicit_)
        {
            // The stream form writes tags without definite lengths; the explicit wrapper uses the
            // indefinite-length tag and is closed by the EOC at the end.
            int l = explicit_ ? 1 : 0;
            if (l != 0)
            {
                asn1BerOutputStream.encodeTagAndIndefLen(SyntaxesTag);
            }
            asn1BerOutputStream.getContext().eventDispatcher.startElement("abstract_", -1);
            asn1BerOutputStream.encodeTag((short)128, (short)0, 0);
            abstract_.encode(asn1BerOutputStream, false);
            asn1BerOutputStream.getContext().eventDispatcher.endElement("abstract_", -1);
            asn1BerOutputStream.getContext().eventDispatcher.startElement("transfer", -1);
            asn1BerOutputStream.encodeTag((short)128, (short)0, 1);
            transfer.encode(asn1BerOutputStream, false);
            asn1BerOutputStream.getContext().eventDispatcher.endElement("transfer", -1);
            if (l != 0)
            {
                asn1BerOutputStream.encodeEOC();
            }
        }
        /// <summary>
        /// Reads the two identifiers in order with no tags or lengths between them, matching the
        /// order of the PER encoder below.
        /// </summary>
        public override void decode(Asn1PerDecodeBuffer asn1PerDecodeBuffer)
        {
            init();
            this.abstract_ = new Asn1ObjectIdentifier();
            this.abstract_.decode(asn1PerDecodeBuffer);
            this.transfer = new Asn1ObjectIdentifier();
            this.transfer.decode(asn1PerDecodeBuffer);
        }
        public override void encode(Asn1PerEncodeBuffer asn1PerEncodeBuffer)
        {
            // Unlike the BER stream encoder, each field is checked for null before any of its
            // bytes are written.
            if (abstract_ != null)
            {
                asn1PerEncodeBuffer.getContext().eventDispatcher.startElement("abstract_", -1);
                abstract_.encode(asn1PerEncodeBuffer);
                asn1PerEncodeBuffer.getContext().eventDispatcher.endElement("abstract_", -1);
            }
            else
            {
                throw new Asn1MissingRequiredException("abstract_");
            }
            if (transfer != null)
            {
                asn1PerEncodeBuffer.getContext().eventDispatcher.startElement("transfer", -1);
                transfer.encode(asn1PerEncodeBuffer);
                asn1PerEncodeBuffer.getContext().eventDispatcher.endElement("transfer", -1);
            }
            else
            {
                throw new Asn1MissingRequiredException("transfer");
            }
        }
        public virtual void encode(Asn1XmlEncoder asn1XmlEncoder, string elemName, string defaultNS)
        {
            // A null elemName falls back to the fixed default element name.
            if (elemName == null)
            {
                elemName = "cHARACTER_STRING_identification_syntaxes";
            }
            asn1XmlEncoder.encodeStartElement(elemName, defaultNS, true);
            // The level is raised between the start and end tags so the nested identifier elements
            // sit one step deeper.
            asn1XmlEncoder.incrLevel();
            asn1XmlEncoder.getContext().eventDispatcher.startElement("abstract_", -1);
            // The XML element is named "abstract" while the dispatcher event uses the field name
            // "abstract_".
            abstract_.encode(asn1XmlEncoder, "abstract", defaultNS);
            asn1XmlEncoder.getContext().eventDispatcher.endElement("abstract_", -1);
            asn1XmlEncoder.getContext().eventDispatcher.startElement("transfer", -1);
            transfer.encode(asn1XmlEncoder, "transfer", defaultNS);
            asn1XmlEncoder.getContext().eventDispatcher.endElement("transfer", -1);
            asn1XmlEncoder.decrLevel();
            asn1XmlEncoder.encodeEndElement(elemName, defaultNS);
        }
        /// <summary>
        /// Creates the handler only once and reuses it, but resets it with Init(0) on every call so
        /// a handler left mid-parse from an earlier use starts clean.
        /// </summary>
        public virtual Asn1XerSaxHandler getSaxHandler()
        {
            if (handlerInstance == null)
            {
                handlerInstance = new CharacterStringSaxHandler(this);
            }
            handlerInstance.Init(0);
            return handlerInstance;
        }
        public virtual void init()
        {
            abstract_ = null;
            transfer = null;
        }
        /// <summary>
        /// xmlReader must be an org.xml.sax.XMLReader or the cast throws. The same handler receives
        /// both content and error events, and any SAXException is rethrown as an Asn1Exception
        /// carrying the exception's text.
        /// </summary>
        private void ParseWithReader(object xmlReader, org.xml.sax.InputSource inputSource)
        {
            org.xml.sax.XMLReader xMLReader = (org.xml.sax.XMLReader)xmlReader;
            try
            {
                Asn1XerSaxHandler asn1XerSaxHandler = getSaxHandler();
                // A null element name is passed so the handler is not given a fixed name for the
                // root element.
                asn1XerSaxHandler.setXMLElemName(null);
                xMLReader.setContentHandler(asn1XerSaxHandler);
                xMLReader.setErrorHandler(asn1XerSaxHandler);
                xMLReader.parse(inputSource);
            }
            catch (org.xml.sax.SAXException ex)
            {
                throw new Asn1Exception(ex.toString());
            }
        }
        public override void decode(object xmlReader, string xmlInputSource)
        {
            this.ParseWithReader(xmlReader, new org.xml.sax.InputSource(xmlInputSource));
        }
        public override void decode(object xmlReader, java.io.InputStream xmlInputStream)
        {
            this.ParseWithReader(xmlReader, new org.xml.sax.InputSource(xmlInputStream));
        }
        /// <summary>
        /// Stores the given identifiers as they are, without calling init.
        /// </summary>
        public Asn1XmlCHARACTER_STRING_identification_syntaxes(Asn1ObjectIdentifier abstractId, Asn1ObjectIdentifier transferId)
        {
            handlerInstance = null;
            this.abstract_ = abstractId;
            this.transfer = transferId;
        }
        /// <summary>
        /// Builds each identifier from its array of arcs.
        /// </summary>
        public Asn1XmlCHARACTER_STRING_identification_syntaxes(int[] abstractId, int[] transferId)
        {
            handlerInstance = null;
            this.abstract_ = new Asn1ObjectIdentifier(abstractId);
            this.transfer = new Asn1ObjectIdentifier(transferId);
        }
        /// <summary>
        /// Starts at 1 and folds in each non-null field with factor 31. For example, field hashes 5
        /// and 7 give 31*1+5 = 36, then 31*36+7 = 1123. With both fields null the result is 1.
        /// </summary>
        public override int hashCode()
        {
            int l = 1;
            if (abstract_ != null)
            {
                l = 31 * l + abstract_.hashCode();
            }
            if (transfer != null)
            {
                l = 31 * l + transfer.hashCode();
            }
            return l;
        }
        /// <summary>
        /// Two instances are equal when each field is null in both or equal by the identifier's own
        /// equals; the first mismatch returns false.
        /// </summary>
        public override bool equals(object obj)
        {
            if ((object)this == obj)
            {
                return true;
            }
            if (obj is Asn1XmlCHARACTER_STRING_identification_syntaxes == false)
            {
                return false;
            }
            Asn1XmlCHARACTER_STRING_identification_syntaxes other = (Asn1XmlCHARACTER_STRING_identification_syntaxes)obj;
            if (abstract_ == null)
            {
                if (other.abstract_ != null)
                {
                    return false;
                }
            }
            else if (((Asn1Type)abstract_).equals(other.abstract_) == false)
            {
                return false;
            }
            if (transfer == null)
            {
                if (other.transfer != null)
                {
                    return false;
                }
            }
            else if (((Asn1Type)transfer).equals(other.transfer) == false)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Binds the given handler to target and returns it.
        /// </summary>
        internal static Asn1XerSaxHandler AttachSaxHandler(Asn1XmlCHARACTER_STRING_identification_syntaxes target, Asn1XerSaxHandler asn1XerSaxHandler)
        {
            target.handlerInstance = asn1XerSaxHandler;
            return asn1XerSaxHandler;
        }
        /// <summary>
        /// Prints the name and an opening brace at the given level, each non-null field one level
        /// deeper, then the closing brace back at the original level. Null fields are left out of
        /// the output.
        /// </summary>
        public override void print(java.io.PrintStream printStream, string name, int level)
        {
            indent(printStream, level);
            printStream.println(new java.lang.StringBuilder().append(name).append(" {").toString());
            if (abstract_ != null)
            {
                abstract_.print(printStream, "abstract_", level + 1);
            }
            if (transfer != null)
            {
                transfer.print(printStream, "transfer", level + 1);
            }
            indent(printStream, level);
            printStream.println("}");
        }
    }
}
