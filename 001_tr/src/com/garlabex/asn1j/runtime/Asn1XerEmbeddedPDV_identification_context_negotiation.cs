/*
 * An ASN.1 SEQUENCE of two required fields, an Asn1Integer and an Asn1ObjectIdentifier, which can
 * be decoded and encoded in BER (buffer and stream), PER and XER, and which can also be compared,
 * hashed and printed. In BER each field carries a context tag, [0] or [1], inside the outer
 * ContextTag. Every encode and the BER decode report each field's start and end to the context's
 * event dispatcher. XML decoding goes through ParseXml, which uses a SAX handler that is created
 * on first use and reset each time it is fetched.
 */
using System;
using System.Runtime.Serialization;
using com.garlabex.asn1j.runtime;
using IKVM.Attributes;
using IKVM.Runtime;

namespace com.garlabex.asn1j.runtime
{
	[Serializable]
	public class Asn1XerEmbeddedPDV_identification_context_negotiation : Asn1Type
	{
		private const long serialVersionUID = 55L;

        [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
        public static Asn1Tag TAG
        {
            [HideFromJava]
            get
	        {
	            return Asn1XerEmbeddedPDV_identification_context_negotiation.ContextTag;
	        }	        
	    }
		
		
		/// <summary>
		/// Class 128 is context-specific and form 32 is constructed, so this is the constructed tag
		/// [3]. The fields below use form 0 (primitive) with numbers 0 and 1.
		/// </summary>
		internal static Asn1Tag ContextTag = new Asn1Tag((short) 128, (short) 32, 3);
		
		public Asn1Integer presentation_context_id;
		
		public Asn1ObjectIdentifier transfer_syntax;
		
		/// <summary>
		/// It is not serialized, so after deserialization it is null until getSaxHandler creates it
		/// again.
		/// </summary>
		[NonSerialized]
		private Asn1XerSaxHandler saxHandler = null;
		
		public Asn1XerEmbeddedPDV_identification_context_negotiation()
        {
			init();
		}
		
		
		/* Parse BER encoded message */
		public override void decode(Asn1BerDecodeBuffer abdb, bool b, int i)
		{
			// When b is true, the outer tag is read and its length is used. Otherwise the caller
			// has already read the tag and passes the length in i.
			int elemLength = (b ? matchTag(abdb, Asn1XerEmbeddedPDV_identification_context_negotiation.ContextTag) : i);
			init();
			// The context is bounded by elemLength, so expired() can tell when the sequence's
			// content is used up.
			Asn1BerDecodeContext context = new Asn1BerDecodeContext(abdb, elemLength);
			IntHolder intholder = new IntHolder();
			// On a match, intholder receives the field's own length, which is then handed to the
			// field decoder.
			if (!context.matchElemTag((short) 128, (short) 0, 0, intholder, true))
				throw new Asn1MissingRequiredException(abdb, "presentation_context_id");
			int startCount = abdb.getByteCount();
			abdb.getContext().eventDispatcher.startElement("presentation_context_id", -1);
			presentation_context_id = new Asn1Integer();
			presentation_context_id.decode(abdb, false, intholder.value);
			abdb.getContext().eventDispatcher.endElement("presentation_context_id", -1);
			// The bytes actually consumed must equal the declared field length, except when the
			// declared length is -9999.
			int decodedLength = (abdb.getByteCount() - startCount);
			if (decodedLength != intholder.value && intholder.value != - 9999)
				throw new Asn1InvalidLengthException();
			if (!context.matchElemTag((short) 128, (short) 0, 1, intholder, true))
				throw new Asn1MissingRequiredException(abdb, "transfer_syntax");
			startCount = abdb.getByteCount();
			abdb.getContext().eventDispatcher.startElement("transfer_syntax", -1);
			transfer_syntax = new Asn1ObjectIdentifier();
			transfer_syntax.decode(abdb, false, intholder.value);
			abdb.getContext().eventDispatcher.endElement("transfer_syntax", -1);
			decodedLength = (abdb.getByteCount() - startCount);
			if (decodedLength != intholder.value && intholder.value != - 9999)
				throw new Asn1InvalidLengthException();
			// Bytes are left after both fields. If the next tag is [0] or [1] again, a field is
			// repeated or out of order, so the data is rejected. Any other tag is left unread.
			if (!context.expired())
			{
				Asn1Tag asn1tag = abdb.peekTag();
				if (asn1tag.equals((short) 128, (short) 0, 0) || asn1tag.equals((short) 128, (short) 0, 1))
					throw new Asn1SeqOrderException();
			}
			// The outer element had the -9999 length, so the closing Asn1Tag.azk tag is matched as
			// well.
			if (b && elemLength == - 9999)
				matchTag(abdb, Asn1Tag.azk);
		}
		
		
		/* Encode this type */
		public override int encode(Asn1BerEncodeBuffer abeb, bool b)
		{
			int totalLength = 0;
			int fieldLength;
			// Each value is encoded before its tag and length, so the length is known when the
			// header is written. Fields are taken last to first, the reverse of the decode order.
			if (transfer_syntax == null)
				throw new Asn1MissingRequiredException("transfer_syntax");
			abeb.getContext().eventDispatcher.startElement("transfer_syntax", -1);
			fieldLength = transfer_syntax.encode(abeb, false);
			fieldLength += abeb.encodeTagAndLength((short) 128, (short) 0, 1, fieldLength);
			totalLength += fieldLength;
			abeb.getContext().eventDispatcher.endElement("transfer_syntax", -1);
			if (presentation_context_id == null)
				throw new Asn1MissingRequiredException("presentation_context_id");
			abeb.getContext().eventDispatcher.startElement("presentation_context_id", -1);
			fieldLength = presentation_context_id.encode(abeb, false);
			fieldLength += abeb.encodeTagAndLength((short) 128, (short) 0, 0, fieldLength);
			totalLength += fieldLength;
			abeb.getContext().eventDispatcher.endElement("presentation_context_id", -1);
			// The outer tag's length covers both fields, including their headers.
			if (b)
				totalLength += abeb.encodeTagAndLength(Asn1XerEmbeddedPDV_identification_context_negotiation.ContextTag, totalLength);
			return totalLength;
		}
		
		
		public virtual void  init()
		{
			presentation_context_id = null;
			transfer_syntax = null;
		}
		
		
		public override void  encode(Asn1BerOutputStream abos, bool b)
		{
			// The stream form writes each tag before its content, in declaration order, and the
			// outer element gets no length of its own.
			if (b)
				abos.encodeTagAndIndefLen(Asn1XerEmbeddedPDV_identification_context_negotiation.ContextTag);
			abos.getContext().eventDispatcher.startElement("presentation_context_id", -1);
			abos.encodeTag((short) 128, (short) 0, 0);
			presentation_context_id.encode(abos, false);
			abos.getContext().eventDispatcher.endElement("presentation_context_id", -1);
			abos.getContext().eventDispatcher.startElement("transfer_syntax", -1);
			abos.encodeTag((short) 128, (short) 0, 1);
			transfer_syntax.encode(abos, false);
			abos.getContext().eventDispatcher.endElement("transfer_syntax", -1);
			if (b)
				abos.encodeEOC();
		}
		
		
		/* Decode the PER encoded Asn1PerDecodeBuffer argument */
		public override void  decode(Asn1PerDecodeBuffer apdb)
		{
			// PER carries no tags, so the fields are read purely by position. This order must stay
			// the same as in the PER encode below.
			init();
			presentation_context_id = new Asn1Integer();
			presentation_context_id.decode(apdb);
			transfer_syntax = new Asn1ObjectIdentifier();
			transfer_syntax.decode(apdb);
		}
		
		
		/* Encode this type per the Packed Encoding Rules */
		public override void  encode(Asn1PerEncodeBuffer apeb)
		{
			if (presentation_context_id == null)
				throw new Asn1MissingRequiredException("presentation_context_id");
			apeb.getContext().eventDispatcher.startElement("presentation_context_id", -1);
			presentation_context_id.encode(apeb);
			apeb.getContext().eventDispatcher.endElement("presentation_context_id", -1);
			if (transfer_syntax == null)
				throw new Asn1MissingRequiredException("transfer_syntax");
			apeb.getContext().eventDispatcher.startElement("transfer_syntax", -1);
			transfer_syntax.encode(apeb);
			apeb.getContext().eventDispatcher.endElement("transfer_syntax", -1);
		}
		
		
		/* Encodes this type into the XER encode buffer. */
		public override void  encode(Asn1XerEncoder axe, System.String str)
		{
			// A null element name falls back to "SEQUENCE". Child elements use hyphenated names,
			// while the dispatcher events keep the underscored names.
			if (str == null)
				str = "SEQUENCE";
			axe.encodeStartElement(str);
			axe.incrLevel();
			axe.getContext().eventDispatcher.startElement("presentation_context_id", -1);
			presentation_context_id.encode(axe, "presentation-context-id");
			axe.getContext().eventDispatcher.endElement("presentation_context_id", -1);
			axe.getContext().eventDispatcher.startElement("transfer_syntax", -1);
			transfer_syntax.encode(axe, "transfer-syntax");
			axe.getContext().eventDispatcher.endElement("transfer_syntax", -1);
			axe.decrLevel();
			axe.encodeEndElement(str);
		}
		
		
		private void  ParseXml(System.Object reader, org.xml.sax.InputSource source)
		{
            // The reader must be an org.xml.sax.XMLReader, or this cast throws. The same handler
            // serves as both content handler and error handler.
            org.xml.sax.XMLReader xmlReader = (org.xml.sax.XMLReader) reader;
            try
            {
                Asn1XerSaxHandler handler = getSaxHandler();
                handler.setXMLElemName(null);
                xmlReader.setContentHandler(handler);
                xmlReader.setErrorHandler(handler);
                xmlReader.parse(source);
            }
            catch (org.xml.sax.SAXException ex)
            {
                // Only SAXException is converted, and it is rethrown as an Asn1Exception carrying
                // its text. Other exceptions pass through unchanged.
                org.xml.sax.SAXException mapped = ByteCodeHelper.MapException<org.xml.sax.SAXException>(ex, ByteCodeHelper.MapFlags.NoRemapping);
                throw new Asn1Exception(mapped.toString());
            }
		}
		
		
		internal static Asn1XerSaxHandler SetSaxHandler(Asn1XerEmbeddedPDV_identification_context_negotiation target, Asn1XerSaxHandler handler)
		{
			// Assigns the handler to the target and returns it.
			return target.saxHandler = handler;
		}
		
		
		public Asn1XerEmbeddedPDV_identification_context_negotiation(Asn1Integer presentationContextId, Asn1ObjectIdentifier transferSyntax)
		{
			saxHandler = null;
			presentation_context_id = presentationContextId;
			transfer_syntax = transferSyntax;
		}
		
		
		/// <summary>
		/// Builds both fields from raw values. For example, (5, new[]{1,2,3}) wraps 5 in an
		/// Asn1Integer and the array in an Asn1ObjectIdentifier.
		/// </summary>
		public Asn1XerEmbeddedPDV_identification_context_negotiation(long l, int[] iarr)
		{
			saxHandler = null;
			presentation_context_id = new Asn1Integer(l);
			transfer_syntax = new Asn1ObjectIdentifier(iarr);
		}
		
		
		/* Check two instances for equivalence */
		public override bool equals(System.Object obj)
		{
			if (((System.Object) this == obj))
				return (true);
			if (!(obj is Asn1XerEmbeddedPDV_identification_context_negotiation))
				return (false);
			Asn1XerEmbeddedPDV_identification_context_negotiation other = (Asn1XerEmbeddedPDV_identification_context_negotiation) obj;
			// A null field equals only a null field in the other instance. Otherwise the
			// comparison is left to the field's own equals.
			if (presentation_context_id == null)
			{
				if (other.presentation_context_id != null)
					return (false);
			}
			else if (!presentation_context_id.equals(other.presentation_context_id))
				return (false);
			if (transfer_syntax == null)
			{
				if (other.transfer_syntax != null)
					return (false);
			}
			else if (!transfer_syntax.equals(other.transfer_syntax))
				return (false);
			return (true);
		}
		
		
		public override int hashCode()
		{
			// Mixes in the same fields that equals compares, skipping nulls. For example, with
			// both fields null the result is 1. With field hashes 7 and 2 it is 31*1+7=38 and then
			// 31*38+2=1180.
			int i = 1;
			if (presentation_context_id != null)
				i = (31 * i + presentation_context_id.hashCode());
			if (transfer_syntax != null)
				i = (31 * i + transfer_syntax.hashCode());
			return (i);
		}
		
		
		[HideFromJava]
		protected Asn1XerEmbeddedPDV_identification_context_negotiation(SerializationInfo info, StreamingContext context):base(info, context)
		{
		}
		
		
		public override void  decode(System.Object obj, System.String str)
		{
			ParseXml(obj, new org.xml.sax.InputSource(str));
		}
		
		
		public override void  decode(System.Object obj, java.io.InputStream inputStream)
		{
			ParseXml(obj, new org.xml.sax.InputSource(inputStream));
		}
		
		
		public override void  print(java.io.PrintStream ps, System.String str, int i)
		{
			indent(ps, i);
			ps.println(new java.lang.StringBuffer().append(str).append(" {").toString());
			// Fields are printed one indent level deeper, and null fields are left out.
			if (presentation_context_id != null)
				presentation_context_id.print(ps, "presentation_context_id", i + 1);
			if (transfer_syntax != null)
				transfer_syntax.print(ps, "transfer_syntax", i + 1);
			indent(ps, i);
			ps.println("}");
		}
		
		
		public virtual Asn1XerSaxHandler getSaxHandler()
		{
			// The handler is created once and bound to this instance. Init(0) runs on every call,
			// so a reused handler starts each parse afresh.
			if (saxHandler == null)
				saxHandler = new PdvNegotiationSaxHandler(this);
			saxHandler.Init(0);
			return saxHandler;
		}
	}
}
