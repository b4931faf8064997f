/*
 * Represents an ASN.1 CHOICE with six alternatives (syntaxes, syntax, presentation context id,
 * context negotiation, transfer syntax, fixed) and converts it to and from BER, PER and XML. Every
 * codec path switches on choiceID, numbered 1 to 6, to pick the concrete element type. All paths
 * except PER decoding raise startElement/endElement events on the context's event dispatcher
 * around the alternative. In BER the alternatives carry context-specific tags [0] to [5]: [0] and
 * [3] are constructed and decode their own tags, while the rest are primitive with implicit tags.
 * XML decoding runs a SAX reader with a handler that is built lazily and kept in a non-serialized
 * field.
 */
using System;
using System.Runtime.Serialization;
using IKVM.Attributes;
using java.io;
using java.lang;
using org.xml.sax;
namespace com.garlabex.asn1j.runtime
{
	[Serializable]
	public class Asn1XmlEmbeddedPDV_identification : Asn1Choice
	{
		private const long serialVersionUID = 55L;

		/// <summary>
		/// Outer tag used when the choice is explicitly tagged: context-specific [0] in constructed
		/// form, assigned in the static constructor and exposed through TAG.
		/// </summary>
		internal static Asn1Tag ChoiceTag;

		/// <summary>
		/// Alternative numbers stored in choiceID; they match the indexes given to setElement and
		/// the cases of every switch below, and PER carries them as choiceID - 1.
		/// </summary>
		public const byte _SYNTAXES = 1;

		public const byte _SYNTAX = 2;

		public const byte _PRESENTATION_CONTEXT_ID = 3;

		public const byte _CONTEXT_NEGOTIATION = 4;

		public const byte _TRANSFER_SYNTAX = 5;

		public const byte _FIXED = 6;

		/// <summary>
		/// Built on first use by getSaxHandler; because it is non-serialized, a deserialized
		/// instance starts with null here and gets a new handler when one is requested.
		/// </summary>
		[NonSerialized]
		private Asn1XerSaxHandler saxHandler;

		public static Asn1Tag TAG
		{
			get
			{
				return Asn1XmlEmbeddedPDV_identification.ChoiceTag;
			}
		}

		/// <summary>
		/// Used by .NET serialization; saxHandler is not restored and is rebuilt on demand.
		/// </summary>
		[HideFromJava]
		protected Asn1XmlEmbeddedPDV_identification(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}

		public Asn1XmlEmbeddedPDV_identification()
		{
			this.saxHandler = null;
		}

		/// <summary>
		/// Reads one alternative from BER. With explicitTagging the outer ChoiceTag is matched
		/// first and its length kept; otherwise implicitLength is used. The alternative's own tag
		/// picks the branch, and any tag not listed raises Asn1InvalidChoiceOptionException.
		/// </summary>
		public override void decode(Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength)
		{
			int length = explicitTagging ? Asn1Type.matchTag(buffer, Asn1XmlEmbeddedPDV_identification.ChoiceTag) : implicitLength;
			Asn1Tag asn1Tag = new Asn1Tag();
			// Marks the position before the alternative's tag, so the constructed branches can
			// rewind and let the nested type read its own tag and length.
			buffer.mark(8);
			int elemLength = buffer.decodeTagAndLength(asn1Tag);
			int startCount = buffer.getByteCount();
			// 128 is the context-specific class and 32 the constructed form, so this is [0]
			// constructed; the buffer is rewound and the nested type is decoded with explicit
			// tagging.
			if (asn1Tag.@equals(128, 32, 0))
			{
				buffer.reset();
				buffer.getContext().eventDispatcher.startElement("syntaxes", -1);
				Asn1XmlEmbeddedPDV_identification_syntaxes asn1XmlEmbeddedPDV_identification_syntaxes = new Asn1XmlEmbeddedPDV_identification_syntaxes();
				asn1XmlEmbeddedPDV_identification_syntaxes.decode(buffer, true, elemLength);
				buffer.getContext().eventDispatcher.endElement("syntaxes", -1);
				this.setElement(1, asn1XmlEmbeddedPDV_identification_syntaxes);
			}
			else if (asn1Tag.@equals(128, 0, 1))
			{
				// Primitive branches stay positioned after the tag and length and decode only the
				// contents, with elemLength passed as the implicit length.
				buffer.getContext().eventDispatcher.startElement("syntax", -1);
				Asn1ObjectIdentifier asn1ObjectIdentifier = new Asn1ObjectIdentifier();
				asn1ObjectIdentifier.decode(buffer, false, elemLength);
				buffer.getContext().eventDispatcher.endElement("syntax", -1);
				this.setElement(2, asn1ObjectIdentifier);
			}
			else if (asn1Tag.@equals(128, 0, 2))
			{
				buffer.getContext().eventDispatcher.startElement("presentation_context_id", -1);
				Asn1Integer asn1Integer = new Asn1Integer();
				asn1Integer.decode(buffer, false, elemLength);
				buffer.getContext().eventDispatcher.endElement("presentation_context_id", -1);
				this.setElement(3, asn1Integer);
			}
			else if (asn1Tag.@equals(128, 32, 3))
			{
				// [3] constructed, handled like [0]: rewind so the nested type matches its own
				// tag.
				buffer.reset();
				buffer.getContext().eventDispatcher.startElement("context_negotiation", -1);
				Asn1XmlEmbeddedPDV_identification_context_negotiation asn1XmlEmbeddedPDV_identification_context_negotiation = new Asn1XmlEmbeddedPDV_identification_context_negotiation();
				asn1XmlEmbeddedPDV_identification_context_negotiation.decode(buffer, true, elemLength);
				buffer.getContext().eventDispatcher.endElement("context_negotiation", -1);
				this.setElement(4, asn1XmlEmbeddedPDV_identification_context_negotiation);
			}
			else if (asn1Tag.@equals(128, 0, 4))
			{
				buffer.getContext().eventDispatcher.startElement("transfer_syntax", -1);
				Asn1ObjectIdentifier asn1ObjectIdentifier2 = new Asn1ObjectIdentifier();
				asn1ObjectIdentifier2.decode(buffer, false, elemLength);
				buffer.getContext().eventDispatcher.endElement("transfer_syntax", -1);
				this.setElement(5, asn1ObjectIdentifier2);
			}
			else if (asn1Tag.@equals(128, 0, 5))
			{
				buffer.getContext().eventDispatcher.startElement("fixed", -1);
				Asn1Null asn1Null = new Asn1Null();
				asn1Null.decode(buffer, false, elemLength);
				buffer.getContext().eventDispatcher.endElement("fixed", -1);
				this.setElement(6, asn1Null);
			}
			else
			{
				throw new Asn1InvalidChoiceOptionException(buffer, asn1Tag);
			}
			// Checks that the branch read exactly the announced length, unless that length is
			// -9999, which the check skips. Example: if elemLength is 3, an OID that read 3 bytes
			// passes and one that read 2 throws Asn1InvalidLengthException.
			int consumed = buffer.getByteCount() - startCount;
			if (elemLength != -9999 && elemLength != consumed)
			{
				throw new Asn1InvalidLengthException();
			}
			// When the explicit outer tag gave -9999 as its length, one more tag, Asn1Tag.azk,
			// must follow the alternative and is matched here.
			if (explicitTagging && length == -9999)
			{
				Asn1Type.matchTag(buffer, Asn1Tag.azk);
			}
		}

		/// <summary>
		/// Encodes into a BER buffer and returns the bytes written. Each primitive alternative
		/// encodes its contents first and then passes that content length to encodeTagAndLength for
		/// its context tag. Constructed alternatives add their own tags through explicit encoding.
		/// Example: a syntax OID with 3 content bytes adds a 2-byte header (tag 0x81, short-form
		/// length 3), giving 5.
		/// </summary>
		public override int encode(Asn1BerEncodeBuffer buffer, bool explicitTagging)
		{
			int num = 0;
			int num2;
			switch (this.choiceID)
			{
			case 1:
			{
				Asn1XmlEmbeddedPDV_identification_syntaxes asn1XmlEmbeddedPDV_identification_syntaxes = (Asn1XmlEmbeddedPDV_identification_syntaxes)this.getElement();
				buffer.getContext().eventDispatcher.startElement("syntaxes", -1);
				num2 = asn1XmlEmbeddedPDV_identification_syntaxes.encode(buffer, true);
				num += num2;
				buffer.getContext().eventDispatcher.endElement("syntaxes", -1);
				break;
			}
			case 2:
			{
				Asn1ObjectIdentifier asn1ObjectIdentifier = (Asn1ObjectIdentifier)this.getElement();
				buffer.getContext().eventDispatcher.startElement("syntax", -1);
				num2 = asn1ObjectIdentifier.encode(buffer, false);
				num2 += buffer.encodeTagAndLength(128, 0, 1, num2);
				num += num2;
				buffer.getContext().eventDispatcher.endElement("syntax", -1);
				break;
			}
			case 3:
			{
				Asn1Integer asn1Integer = (Asn1Integer)this.getElement();
				buffer.getContext().eventDispatcher.startElement("presentation_context_id", -1);
				num2 = asn1Integer.encode(buffer, false);
				num2 += buffer.encodeTagAndLength(128, 0, 2, num2);
				num += num2;
				buffer.getContext().eventDispatcher.endElement("presentation_context_id", -1);
				break;
			}
			case 4:
			{
				Asn1XmlEmbeddedPDV_identification_context_negotiation asn1XmlEmbeddedPDV_identification_context_negotiation = (Asn1XmlEmbeddedPDV_identification_context_negotiation)this.getElement();
				buffer.getContext().eventDispatcher.startElement("context_negotiation", -1);
				num2 = asn1XmlEmbeddedPDV_identification_context_negotiation.encode(buffer, true);
				num += num2;
				buffer.getContext().eventDispatcher.endElement("context_negotiation", -1);
				break;
			}
			case 5:
			{
				Asn1ObjectIdentifier asn1ObjectIdentifier2 = (Asn1ObjectIdentifier)this.getElement();
				buffer.getContext().eventDispatcher.startElement("transfer_syntax", -1);
				num2 = asn1ObjectIdentifier2.encode(buffer, false);
				num2 += buffer.encodeTagAndLength(128, 0, 4, num2);
				num += num2;
				buffer.getContext().eventDispatcher.endElement("transfer_syntax", -1);
				break;
			}
			case 6:
			{
				Asn1Null asn1Null = (Asn1Null)this.getElement();
				buffer.getContext().eventDispatcher.startElement("fixed", -1);
				num2 = asn1Null.encode(buffer, false);
				num2 += buffer.encodeTagAndLength(128, 0, 5, num2);
				num += num2;
				buffer.getContext().eventDispatcher.endElement("fixed", -1);
				break;
			}
			// Reached when choiceID is not 1 to 6.
			default:
				throw new Asn1InvalidChoiceOptionException();
			}
			// The outer ChoiceTag header is added last, with a length covering everything counted
			// in num.
			if (explicitTagging)
			{
				num += buffer.encodeTagAndLength(Asn1XmlEmbeddedPDV_identification.ChoiceTag, num);
			}
			return num;
		}

		/// <summary>
		/// Streaming BER writes the outer tag with an indefinite length up front and closes it with
		/// encodeEOC, so the total length never has to be known. Primitive alternatives write only
		/// their context tag with encodeTag, and the element's encode with explicit tagging off
		/// follows it.
		/// </summary>
		public override void encode(Asn1BerOutputStream stream, bool explicitTagging)
		{
			if (explicitTagging)
			{
				stream.encodeTagAndIndefLen(Asn1XmlEmbeddedPDV_identification.ChoiceTag);
			}
			switch (this.choiceID)
			{
			case 1:
			{
				Asn1XmlEmbeddedPDV_identification_syntaxes asn1XmlEmbeddedPDV_identification_syntaxes = (Asn1XmlEmbeddedPDV_identification_syntaxes)this.getElement();
				stream.getContext().eventDispatcher.startElement("syntaxes", -1);
				asn1XmlEmbeddedPDV_identification_syntaxes.encode(stream, true);
				stream.getContext().eventDispatcher.endElement("syntaxes", -1);
				break;
			}
			case 2:
			{
				Asn1ObjectIdentifier asn1ObjectIdentifier = (Asn1ObjectIdentifier)this.getElement();
				stream.getContext().eventDispatcher.startElement("syntax", -1);
				stream.encodeTag(128, 0, 1);
				asn1ObjectIdentifier.encode(stream, false);
				stream.getContext().eventDispatcher.endElement("syntax", -1);
				break;
			}
			case 3:
			{
				Asn1Integer asn1Integer = (Asn1Integer)this.getElement();
				stream.getContext().eventDispatcher.startElement("presentation_context_id", -1);
				stream.encodeTag(128, 0, 2);
				asn1Integer.encode(stream, false);
				stream.getContext().eventDispatcher.endElement("presentation_context_id", -1);
				break;
			}
			case 4:
			{
				Asn1XmlEmbeddedPDV_identification_context_negotiation asn1XmlEmbeddedPDV_identification_context_negotiation = (Asn1XmlEmbeddedPDV_identification_context_negotiation)this.getElement();
				stream.getContext().eventDispatcher.startElement("context_negotiation", -1);
				asn1XmlEmbeddedPDV_identification_context_negotiation.encode(stream, true);
				stream.getContext().eventDispatcher.endElement("context_negotiation", -1);
				break;
			}
			case 5:
			{
				Asn1ObjectIdentifier asn1ObjectIdentifier2 = (Asn1ObjectIdentifier)this.getElement();
				stream.getContext().eventDispatcher.startElement("transfer_syntax", -1);
				stream.encodeTag(128, 0, 4);
				asn1ObjectIdentifier2.encode(stream, false);
				stream.getContext().eventDispatcher.endElement("transfer_syntax", -1);
				break;
			}
			case 6:
			{
				Asn1Null asn1Null = (Asn1Null)this.getElement();
				stream.getContext().eventDispatcher.startElement("fixed", -1);
				stream.encodeTag(128, 0, 5);
				asn1Null.encode(stream, false);
				stream.getContext().eventDispatcher.endElement("fixed", -1);
				break;
			}
			default:
				throw new Asn1InvalidChoiceOptionException();
			}
			if (explicitTagging)
			{
				stream.encodeEOC();
			}
		}

		/// <summary>
		/// Reads the alternative index as a PER constrained whole number bounded by 6 and sets
		/// choiceID to index + 1 before decoding the matching type. Indexes 0 to 5 are handled; any
		/// other value throws.
		/// </summary>
		public override void decode(Asn1PerDecodeBuffer buffer)
		{
			int index = (int)buffer.decodeConsWholeNumber(6L, "index");
			this.choiceID = index + 1;
			switch (index)
			{
			case 0:
			{
				Asn1XmlEmbeddedPDV_identification_syntaxes asn1XmlEmbeddedPDV_identification_syntaxes = new Asn1XmlEmbeddedPDV_identification_syntaxes();
				asn1XmlEmbeddedPDV_identification_syntaxes.decode(buffer);
				this.element = asn1XmlEmbeddedPDV_identification_syntaxes;
				break;
			}
			case 1:
			{
				Asn1ObjectIdentifier asn1ObjectIdentifier = new Asn1ObjectIdentifier();
				asn1ObjectIdentifier.decode(buffer);
				this.element = asn1ObjectIdentifier;
				break;
			}
			case 2:
			{
				Asn1Integer asn1Integer = new Asn1Integer();
				asn1Integer.decode(buffer);
				this.element = asn1Integer;
				break;
			}
			case 3:
			{
				Asn1XmlEmbeddedPDV_identification_context_negotiation asn1XmlEmbeddedPDV_identification_context_negotiation = new Asn1XmlEmbeddedPDV_identification_context_negotiation();
				asn1XmlEmbeddedPDV_identification_context_negotiation.decode(buffer);
				this.element = asn1XmlEmbeddedPDV_identification_context_negotiation;
				break;
			}
			case 4:
			{
				Asn1ObjectIdentifier asn1ObjectIdentifier2 = new Asn1ObjectIdentifier();
				asn1ObjectIdentifier2.decode(buffer);
				this.element = asn1ObjectIdentifier2;
				break;
			}
			case 5:
			{
				// The fixed alternative stores the shared Asn1Null.NullInstance instead of a new
				// object, as set_fixed does.
				Asn1Null asn = Asn1Null.NullInstance;
				asn.decode(buffer);
				this.element = asn;
				break;
			}
			default:
				throw new Asn1InvalidChoiceOptionException(buffer, index);
			}
		}

		public override void encode(Asn1PerEncodeBuffer buffer)
		{
			// Writes choiceID - 1 with the same bound the decoder reads, so choiceID 1 goes out as
			// 0 and 6 as 5.
			buffer.encodeConsWholeNumber((long)(this.choiceID - 1), 6L, "index");
			// A single event pair named by getElemName wraps the alternative here, rather than a
			// literal name per branch.
			buffer.getContext().eventDispatcher.startElement(this.getElemName(), -1);
			switch (this.choiceID)
			{
			case 1:
			{
				Asn1XmlEmbeddedPDV_identification_syntaxes asn1XmlEmbeddedPDV_identification_syntaxes = (Asn1XmlEmbeddedPDV_identification_syntaxes)this.element;
				asn1XmlEmbeddedPDV_identification_syntaxes.encode(buffer);
				break;
			}
			case 2:
			{
				Asn1ObjectIdentifier asn1ObjectIdentifier = (Asn1ObjectIdentifier)this.element;
				asn1ObjectIdentifier.encode(buffer);
				break;
			}
			case 3:
			{
				Asn1Integer asn1Integer = (Asn1Integer)this.element;
				asn1Integer.encode(buffer);
				break;
			}
			case 4:
			{
				Asn1XmlEmbeddedPDV_identification_context_negotiation asn1XmlEmbeddedPDV_identification_context_negotiation = (Asn1XmlEmbeddedPDV_identification_context_negotiation)this.element;
				asn1XmlEmbeddedPDV_identification_context_negotiation.encode(buffer);
				break;
			}
			case 5:
			{
				Asn1ObjectIdentifier asn1ObjectIdentifier2 = (Asn1ObjectIdentifier)this.element;
				asn1ObjectIdentifier2.encode(buffer);
				break;
			}
			case 6:
			{
				Asn1Null asn = (Asn1Null)this.element;
				asn.encode(buffer);
				break;
			}
			default:
				throw new Asn1InvalidChoiceOptionException();
			}
			buffer.getContext().eventDispatcher.endElement(this.getElemName(), -1);
		}

		/// <summary>
		/// Writes XML. A null elemName falls back to embeddedPDV_identification, while an empty one
		/// writes no wrapper element and no level change, only the alternative. Child XML element
		/// names use hyphens, but the dispatcher events keep the underscore names.
		/// </summary>
		public virtual void encode(Asn1XmlEncoder encoder, string elemName, string nsPrefix)
		{
			if (elemName == null)
			{
				elemName = "embeddedPDV_identification";
			}
			if (elemName.Length > 0)
			{
				encoder.encodeStartElement(elemName, nsPrefix, true);
				encoder.incrLevel();
			}
			switch (this.choiceID)
			{
			case 1:
			{
				Asn1XmlEmbeddedPDV_identification_syntaxes asn1XmlEmbeddedPDV_identification_syntaxes = (Asn1XmlEmbeddedPDV_identification_syntaxes)this.getElement();
				encoder.getContext().eventDispatcher.startElement("syntaxes", -1);
				asn1XmlEmbeddedPDV_identification_syntaxes.encode(encoder, "syntaxes", nsPrefix);
				encoder.getContext().eventDispatcher.endElement("syntaxes", -1);
				break;
			}
			case 2:
			{
				Asn1ObjectIdentifier asn1ObjectIdentifier = (Asn1ObjectIdentifier)this.getElement();
				encoder.getContext().eventDispatcher.startElement("syntax", -1);
				asn1ObjectIdentifier.encode(encoder, "syntax", nsPrefix);
				encoder.getContext().eventDispatcher.endElement("syntax", -1);
				break;
			}
			case 3:
			{
				Asn1Integer asn1Integer = (Asn1Integer)this.getElement();
				encoder.getContext().eventDispatcher.startElement("presentation_context_id", -1);
				asn1Integer.encode(encoder, "presentation-context-id", nsPrefix);
				encoder.getContext().eventDispatcher.endElement("presentation_context_id", -1);
				break;
			}
			case 4:
			{
				Asn1XmlEmbeddedPDV_identification_context_negotiation asn1XmlEmbeddedPDV_identification_context_negotiation = (Asn1XmlEmbeddedPDV_identification_context_negotiation)this.getElement();
				encoder.getContext().eventDispatcher.startElement("context_negotiation", -1);
				asn1XmlEmbeddedPDV_identification_context_negotiation.encode(encoder, "context-negotiation", nsPrefix);
				encoder.getContext().eventDispatcher.endElement("context_negotiation", -1);
				break;
			}
			case 5:
			{
				Asn1ObjectIdentifier asn1ObjectIdentifier2 = (Asn1ObjectIdentifier)this.getElement();
				encoder.getContext().eventDispatcher.startElement("transfer_syntax", -1);
				asn1ObjectIdentifier2.encode(encoder, "transfer-syntax", nsPrefix);
				encoder.getContext().eventDispatcher.endElement("transfer_syntax", -1);
				break;
			}
			case 6:
			{
				Asn1Null asn1Null = (Asn1Null)this.getElement();
				encoder.getContext().eventDispatcher.startElement("fixed", -1);
				asn1Null.encode(encoder, "fixed", nsPrefix);
				encoder.getContext().eventDispatcher.endElement("fixed", -1);
				break;
			}
			default:
				throw new Asn1InvalidChoiceOptionException();
			}
			if (elemName.Length > 0)
			{
				encoder.decrLevel();
				encoder.encodeEndElement(elemName, nsPrefix);
			}
		}

		/// <summary>
		/// Prints name followed by a braced block with the chosen element one level deeper; when
		/// element is null the braces are printed empty.
		/// </summary>
		public override void print(PrintStream stream, string name, int level)
		{
			this.indent(stream, level);
			stream.println(new StringBuffer().append(name).append(" {").toString());
			if (this.element != null)
			{
				this.element.print(stream, this.getElemName(), level + 1);
			}
			this.indent(stream, level);
			stream.println("}");
		}

		/// <summary>
		/// Both decode overloads expect reader to be an XMLReader and differ only in whether the
		/// InputSource is built from a system id or from a stream.
		/// </summary>
		public override void decode(object reader, string systemId)
		{
			this.ParseXml(reader, new InputSource(systemId));
		}

		public override void decode(object reader, InputStream input)
		{
			this.ParseXml(reader, new InputSource(input));
		}

		/// <summary>
		/// Creates the handler once per instance and reuses it, calling Init(0) on every request
		/// before returning it.
		/// </summary>
		public virtual Asn1XerSaxHandler getSaxHandler()
		{
			if (this.saxHandler == null)
			{
				this.saxHandler = new EmbeddedPdvIdentificationHandler(this);
			}
			this.saxHandler.Init(0);
			return this.saxHandler;
		}

		/// <summary>
		/// Maps choiceID to the underscore name used by print and by the PER encoder's events; any
		/// other value yields UNDEFINED.
		/// </summary>
		public override string getElemName()
		{
			switch (this.choiceID)
			{
			case 1:
				return "syntaxes";
			case 2:
				return "syntax";
			case 3:
				return "presentation_context_id";
			case 4:
				return "context_negotiation";
			case 5:
				return "transfer_syntax";
			case 6:
				return "fixed";
			default:
				return "UNDEFINED";
			}
		}

		/// <summary>
		/// Selects the alternative directly. The byte is converted through sbyte to int before
		/// setElement, and the constants 1 to 6 pass through unchanged.
		/// </summary>
		public Asn1XmlEmbeddedPDV_identification(byte choiceId, Asn1Type value)
		{
			this.saxHandler = null;
			this.setElement((int)(sbyte)choiceId, value);
		}

		/// <summary>
		/// Each setter selects its alternative by the same number as the matching constant above.
		/// </summary>
		public virtual void set_syntaxes(Asn1XmlEmbeddedPDV_identification_syntaxes value)
		{
			this.setElement(1, value);
		}

		public virtual void set_syntax(Asn1ObjectIdentifier value)
		{
			this.setElement(2, value);
		}

		public virtual void set_presentation_context_id(Asn1Integer value)
		{
			this.setElement(3, value);
		}

		public virtual void set_context_negotiation(Asn1XmlEmbeddedPDV_identification_context_negotiation value)
		{
			this.setElement(4, value);
		}

		public virtual void set_transfer_syntax(Asn1ObjectIdentifier value)
		{
			this.setElement(5, value);
		}

		/// <summary>
		/// fixed carries no value, so the shared Asn1Null.NullInstance is stored.
		/// </summary>
		public virtual void set_fixed()
		{
			this.setElement(6, Asn1Null.NullInstance);
		}

		/// <summary>
		/// Casts obj to a SAX XMLReader and clears the handler's element name before parsing. The
		/// handler is installed as both content and error handler, and any SAXException is rethrown
		/// as an Asn1Exception carrying its text.
		/// </summary>
		private void ParseXml(object obj, InputSource src)
		{
			XMLReader xMLReader = (XMLReader)obj;
			try
			{
				Asn1XerSaxHandler handler = this.getSaxHandler();
				handler.setXMLElemName(null);
				xMLReader.setContentHandler(handler);
				xMLReader.setErrorHandler(handler);
				xMLReader.parse(src);
			}
			catch (SAXException ex)
			{
				throw new Asn1Exception(ex.toString());
			}
		}

		/// <summary>
		/// Builds ChoiceTag from class 128, form 32 and number 0, so it is in place before any
		/// member reads it.
		/// </summary>
		static Asn1XmlEmbeddedPDV_identification()
		{
			Asn1XmlEmbeddedPDV_identification.ChoiceTag = new Asn1Tag(128, 32, 0);
		}
	}
}
