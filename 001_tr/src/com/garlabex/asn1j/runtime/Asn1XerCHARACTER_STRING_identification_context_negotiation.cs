/*
 * Holds a two-field value, an Asn1Integer presentation_context_id and an Asn1ObjectIdentifier
 * transfer_syntax, and converts it to and from BER, PER and XER. Every BER, PER and XER path
 * handles the integer first and the object identifier second, except the buffer-based BER encoder,
 * which writes them in reverse. Most BER, PER and XER paths wrap each component in
 * startElement/endElement events on the buffer context's eventDispatcher. XML input goes through a
 * lazily created SAX handler, which the reader drives while parsing. Decoders call init() first,
 * so fields from an earlier value never survive a decode.
 */
using System;
using System.Runtime.Serialization;
using java.io;
namespace com.garlabex.asn1j.runtime
{
	/// <summary>
	/// The outer tag is context-specific, constructed, number 3, set once by the static constructor
	/// and exposed through TAG.
	/// </summary>
	[SerializableAttribute]
	public class Asn1XerCHARACTER_STRING_identification_context_negotiation : Asn1Type
	{
		/// <summary>
		/// A Java-style serialization id; .NET serialization goes through the protected
		/// SerializationInfo constructor instead.
		/// </summary>
		private const long serialVersionUID = 55L;

		internal static Asn1Tag ContentTag;

		/// <summary>
		/// An empty body; calling it runs the static constructor if it has not run yet, so
		/// ContentTag is set before use.
		/// </summary>
		public static void EnsureTypeLoaded()
		{
		}

		/// <summary>
		/// Stores the handler on the owner and returns it, so a caller can assign and use it in one
		/// expression.
		/// </summary>
		internal static Asn1XerSaxHandler SetSaxHandler(Asn1XerCHARACTER_STRING_identification_context_negotiation owner, Asn1XerSaxHandler handler)
		{
			owner.saxHandler = handler;
			return handler;
		}

		public Asn1XerCHARACTER_STRING_identification_context_negotiation()
		{
			this.saxHandler = null;
			this.init();
		}

		/// <summary>
		/// When b is true, the outer tag is read here and its length bounds the decode context;
		/// otherwise i is taken as the content length.
		/// </summary>
		public override void decode(Asn1BerDecodeBuffer abdb, bool b, int i)
		{
			int length = !b ? i : matchTag(abdb, ContentTag);
			this.init();
			Asn1BerDecodeContext context = new Asn1BerDecodeContext(abdb, length);
			IntHolder elemLength = new IntHolder();
			int startCount;
			int consumed;
			// Components must appear in order, context tags 0 then 1; a missing or out-of-order
			// first component raises Asn1MissingRequiredException.
			if (context.matchElemTag((short)128, 0, 0, elemLength, true))
			{
				startCount = abdb.getByteCount();
				abdb.getContext().eventDispatcher.startElement("presentation_context_id", -1);
				this.presentation_context_id = new Asn1Integer();
				this.presentation_context_id.decode(abdb, false, elemLength.value);
				abdb.getContext().eventDispatcher.endElement("presentation_context_id", -1);
				consumed = abdb.getByteCount() - startCount;
				// Bytes consumed must equal the declared element length, except when the length is
				// -9999, which skips the check.
				if (consumed != elemLength.value && elemLength.value != -9999)
				{
					throw new Asn1InvalidLengthException();
				}
			}
			else
			{
				throw new Asn1MissingRequiredException(abdb, "presentation_context_id");
			}
			if (context.matchElemTag((short)128, 0, 1, elemLength, true))
			{
				startCount = abdb.getByteCount();
				abdb.getContext().eventDispatcher.startElement("transfer_syntax", -1);
				this.transfer_syntax = new Asn1ObjectIdentifier();
				this.transfer_syntax.decode(abdb, false, elemLength.value);
				abdb.getContext().eventDispatcher.endElement("transfer_syntax", -1);
				consumed = abdb.getByteCount() - startCount;
				if (consumed != elemLength.value && elemLength.value != -9999)
				{
					throw new Asn1InvalidLengthException();
				}
			}
			else
			{
				throw new Asn1MissingRequiredException(abdb, "transfer_syntax");
			}
			// If bytes remain and the next tag is 0 or 1 again, a component is repeated or out of
			// place, so Asn1SeqOrderException is thrown; any other trailing tag is left unread.
			if (!context.expired())
			{
				Asn1Tag nextTag = abdb.peekTag();
				if (nextTag.equals((short)128, 0, 0) || nextTag.equals((short)128, 0, 1))
				{
					throw new Asn1SeqOrderException();
				}
			}
			// With an outer tag and a length of -9999, a closing Asn1Tag.azk tag is matched after
			// the components.
			if (b && length == -9999)
			{
				matchTag(abdb, Asn1Tag.azk);
			}
		}

		/// <summary>
		/// Each tag and length is added after its content, which fits a buffer filled from the end.
		/// That is why transfer_syntax is encoded first and ends up after presentation_context_id.
		/// Returns the total bytes written, including the outer tag when b is true.
		/// </summary>
		public override int encode(Asn1BerEncodeBuffer abeb, bool b)
		{
			int totalLength = 0;
			if (this.transfer_syntax != null)
			{
				abeb.getContext().eventDispatcher.startElement("transfer_syntax", -1);
				int elemLength = this.transfer_syntax.encode(abeb, false);
				elemLength += abeb.encodeTagAndLength((short)128, 0, 1, elemLength);
				totalLength += elemLength;
				abeb.getContext().eventDispatcher.endElement("transfer_syntax", -1);
			}
			else
			{
				throw new Asn1MissingRequiredException("transfer_syntax");
			}
			if (this.presentation_context_id != null)
			{
				abeb.getContext().eventDispatcher.startElement("presentation_context_id", -1);
				int elemLength = this.presentation_context_id.encode(abeb, false);
				elemLength += abeb.encodeTagAndLength((short)128, 0, 0, elemLength);
				totalLength += elemLength;
				abeb.getContext().eventDispatcher.endElement("presentation_context_id", -1);
			}
			else
			{
				throw new Asn1MissingRequiredException("presentation_context_id");
			}
			if (b)
			{
				totalLength += abeb.encodeTagAndLength(ContentTag, totalLength);
			}
			return totalLength;
		}

		/// <summary>
		/// Streaming form: with b true, it writes the outer tag with indefinite length and closes
		/// with EOC. There are no null checks, so both fields must be set.
		/// </summary>
		public override void encode(Asn1BerOutputStream abos, bool b)
		{
			if (b)
			{
				abos.encodeTagAndIndefLen(ContentTag);
			}
			abos.getContext().eventDispatcher.startElement("presentation_context_id", -1);
			abos.encodeTag((short)128, 0, 0);
			this.presentation_context_id.encode(abos, false);
			abos.getContext().eventDispatcher.endElement("presentation_context_id", -1);
			abos.getContext().eventDispatcher.startElement("transfer_syntax", -1);
			abos.encodeTag((short)128, 0, 1);
			this.transfer_syntax.encode(abos, false);
			abos.getContext().eventDispatcher.endElement("transfer_syntax", -1);
			if (b)
			{
				abos.encodeEOC();
			}
		}

		/// <summary>
		/// The two components are read back-to-back with no tags and no dispatcher events.
		/// </summary>
		public override void decode(Asn1PerDecodeBuffer apdb)
		{
			this.init();
			this.presentation_context_id = new Asn1Integer();
			this.presentation_context_id.decode(apdb);
			this.transfer_syntax = new Asn1ObjectIdentifier();
			this.transfer_syntax.decode(apdb);
		}

		/// <summary>
		/// PER writes the components in declared order, raising Asn1MissingRequiredException for a
		/// null field.
		/// </summary>
		public override void encode(Asn1PerEncodeBuffer apeb)
		{
			if (this.presentation_context_id != null)
			{
				apeb.getContext().eventDispatcher.startElement("presentation_context_id", -1);
				this.presentation_context_id.encode(apeb);
				apeb.getContext().eventDispatcher.endElement("presentation_context_id", -1);
			}
			else
			{
				throw new Asn1MissingRequiredException("presentation_context_id");
			}
			if (this.transfer_syntax != null)
			{
				apeb.getContext().eventDispatcher.startElement("transfer_syntax", -1);
				this.transfer_syntax.encode(apeb);
				apeb.getContext().eventDispatcher.endElement("transfer_syntax", -1);
			}
			else
			{
				throw new Asn1MissingRequiredException("transfer_syntax");
			}
		}

		/// <summary>
		/// A null element name falls back to "SEQUENCE". The child elements use the hyphenated
		/// names, not the field names.
		/// </summary>
		public override void encode(Asn1XerEncoder axe, string str)
		{
			if (str == null)
			{
				str = "SEQUENCE";
			}
			axe.encodeStartElement(str);
			axe.incrLevel();
			axe.getContext().eventDispatcher.startElement("presentation_context_id", -1);
			this.presentation_context_id.encode(axe, "presentation-context-id");
			axe.getContext().eventDispatcher.endElement("presentation_context_id", -1);
			axe.getContext().eventDispatcher.startElement("transfer_syntax", -1);
			this.transfer_syntax.encode(axe, "transfer-syntax");
			axe.getContext().eventDispatcher.endElement("transfer_syntax", -1);
			axe.decrLevel();
			axe.encodeEndElement(str);
		}

		/// <summary>
		/// The handler is created once per instance, but Init(0) resets it on every call, so each
		/// parse starts fresh.
		/// </summary>
		public virtual Asn1XerSaxHandler getSaxHandler()
		{
			if (this.saxHandler == null)
			{
				this.saxHandler = new ContextNegotiationSaxHandler(this);
			}
			this.saxHandler.Init(0);
			return this.saxHandler;
		}

		public virtual void init()
		{
			this.presentation_context_id = null;
			this.transfer_syntax = null;
		}

		/// <summary>
		/// The reader arrives as object and is cast to an org.xml.sax.XMLReader. A null element
		/// name on the handler leaves the root element name unset. SAX parse errors are rethrown as
		/// Asn1Exception carrying their text.
		/// </summary>
		private void ParseXml(object reader, org.xml.sax.InputSource inputsource)
		{
			org.xml.sax.XMLReader xmlreader = (org.xml.sax.XMLReader)reader;
			try
			{
				Asn1XerSaxHandler asn1xersaxhandler = this.getSaxHandler();
				asn1xersaxhandler.setXMLElemName(null);
				xmlreader.setContentHandler(asn1xersaxhandler);
				xmlreader.setErrorHandler(asn1xersaxhandler);
				xmlreader.parse(inputsource);
			}
			catch (org.xml.sax.SAXException exception)
			{
				throw new Asn1Exception(exception.toString());
			}
		}

		public static Asn1Tag TAG
		{
			get
			{
				return ContentTag;
			}
		}

		static Asn1XerCHARACTER_STRING_identification_context_negotiation()
		{
			ContentTag = new Asn1Tag((short)128, 32, 3);
		}

		/// <summary>
		/// saxHandler is not serialized, so after deserialization it is null until getSaxHandler
		/// rebuilds it.
		/// </summary>
		protected Asn1XerCHARACTER_STRING_identification_context_negotiation(SerializationInfo serializationinfo, StreamingContext streamingcontext) : base(serializationinfo, streamingcontext)
		{
		}

		/// <summary>
		/// Keeps the given component objects as they are, without calling init().
		/// </summary>
		public Asn1XerCHARACTER_STRING_identification_context_negotiation(Asn1Integer asn1integer, Asn1ObjectIdentifier asn1objectidentifier)
		{
			this.saxHandler = null;
			this.presentation_context_id = asn1integer;
			this.transfer_syntax = asn1objectidentifier;
		}

		/// <summary>
		/// Builds both components from raw values: l as the integer and iarr as the object
		/// identifier arcs.
		/// </summary>
		public Asn1XerCHARACTER_STRING_identification_context_negotiation(long l, int[] iarr)
		{
			this.saxHandler = null;
			this.presentation_context_id = new Asn1Integer(l);
			this.transfer_syntax = new Asn1ObjectIdentifier(iarr);
		}

		/// <summary>
		/// The string goes to InputSource(string), which SAX reads as a system identifier, not as
		/// inline XML text.
		/// </summary>
		public override void decode(object obj, string str)
		{
			this.ParseXml(obj, new org.xml.sax.InputSource(str));
		}

		public override void decode(object obj, InputStream inputstream)
		{
			this.ParseXml(obj, new org.xml.sax.InputSource(inputstream));
		}

		/// <summary>
		/// Null fields are omitted from the output; each present child is printed one indent level
		/// deeper than the braces.
		/// </summary>
		public override void print(PrintStream printstream, string str, int i)
		{
			this.indent(printstream, i);
			printstream.println(new java.lang.StringBuffer().append(str).append(" {").toString());
			if (this.presentation_context_id != null)
			{
				this.presentation_context_id.print(printstream, "presentation_context_id", i + 1);
			}
			if (this.transfer_syntax != null)
			{
				this.transfer_syntax.print(printstream, "transfer_syntax", i + 1);
			}
			this.indent(printstream, i);
			printstream.println("}");
		}

		/// <summary>
		/// Null fields are skipped rather than hashed as zero. With presentation hash 5 and
		/// transfer null, the result is 31*1+5 = 36; adding a transfer hash 7 gives 31*36+7 = 1123.
		/// </summary>
		public override int hashCode()
		{
			int i = 1;
			if (this.presentation_context_id != null)
			{
				i = 31 * i + this.presentation_context_id.hashCode();
			}
			if (this.transfer_syntax != null)
			{
				i = 31 * i + this.transfer_syntax.hashCode();
			}
			return i;
		}

		/// <summary>
		/// Two values are equal when each field is null in both or equal by Asn1Type.equals; only
		/// this class and its subclasses can match.
		/// </summary>
		public override bool equals(object obj)
		{
			if (this == obj)
			{
				return true;
			}
			if (!(obj is Asn1XerCHARACTER_STRING_identification_context_negotiation))
			{
				return false;
			}
			Asn1XerCHARACTER_STRING_identification_context_negotiation other = (Asn1XerCHARACTER_STRING_identification_context_negotiation)obj;
			if (this.presentation_context_id == null)
			{
				if (other.presentation_context_id != null)
				{
					return false;
				}
			}
			else if (!((Asn1Type)this.presentation_context_id).equals(other.presentation_context_id))
			{
				return false;
			}
			if (this.transfer_syntax == null)
			{
				if (other.transfer_syntax != null)
				{
					return false;
				}
			}
			else if (!((Asn1Type)this.transfer_syntax).equals(other.transfer_syntax))
			{
				return false;
			}
			return true;
		}

		[NonSerialized]
		private Asn1XerSaxHandler saxHandler;
		internal static void a(Asn1XerCHARACTER_STRING_identification_context_negotiation owner, Asn1XerSaxHandler handler) { owner.saxHandler = handler; }

		/// <summary>
		/// Public and mutable; all encoders read these fields directly, and decoders replace them
		/// with new objects.
		/// </summary>
		public Asn1Integer presentation_context_id;

		public Asn1ObjectIdentifier transfer_syntax;
	}
}
