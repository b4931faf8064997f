/*
 * Holds one of six ASN.1 CHOICE alternatives and converts it to and from BER (through a buffer or
 * an output stream), PER and XML, with XML input parsed by SAX. Each alternative is an element
 * object stored through setElement, and choiceID (1 to 6) selects which one the codecs cast and
 * process. Every BER, PER and XML path brackets the alternative's work with startElement and
 * endElement calls on the context's event dispatcher. XML decoding runs the parse through one
 * lazily created SAX handler bound to this instance.
 */
using System;
using System.Runtime.Serialization;
using org.xml.sax;

namespace com.garlabex.asn1j.runtime
{
	[global::System.Serializable]
	public class  Asn1XmlCHARACTER_STRING_identification : Asn1Choice
	{
		private const  long serialVersionUID = 55L;
		internal static  Asn1Tag ChoiceTag;
		/// <summary>
		/// The six constants are the choiceID values used by the setters, the codec switches and
		/// getElemName; for example, _PRESENTATION_CONTEXT_ID (3) selects the Asn1Integer branch.
		/// </summary>
		public const  byte _SYNTAXES = 1;
		public const  byte _SYNTAX = 2;
		public const  byte _PRESENTATION_CONTEXT_ID = 3;
		public const  byte _CONTEXT_NEGOTIATION = 4;
		public const  byte _TRANSFER_SYNTAX = 5;
		public const  byte _FIXED = 6;
		/// <summary>
		/// Excluded from serialization, so after deserialization it is null and getSaxHandler
		/// builds a new one.
		/// </summary>
		[NonSerialized]
		private  Asn1XerSaxHandler saxHandler;
		
		public Asn1XmlCHARACTER_STRING_identification() : base()
		{
			this.saxHandler = null;
		}
		
		public override void decode(Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength)
		{
			// With explicit tagging, the outer ChoiceTag is matched first and its length is kept
			// for the trailing check; otherwise the caller's implicit length is used.
			int outerLength = !explicitTagging ? implicitLength : matchTag(buffer, Asn1XmlCHARACTER_STRING_identification.ChoiceTag);
			Asn1Tag tag = new Asn1Tag();
			// The mark lets the constructed alternatives rewind to the start of their own header.
			buffer.mark(8);
			int elemLength = buffer.decodeTagAndLength(tag);
			// The count is taken after the alternative's tag and length, so the check below
			// measures only what the branch consumes from that point.
			int startCount = buffer.getByteCount();
			if (tag.equals((short) 128, (short) 32, 0))
			{
				// The constructed alternatives are decoded with explicit tagging, so the header
				// just read is rewound and the nested type reads it again itself.
				buffer.reset();
				buffer.getContext().eventDispatcher.startElement("syntaxes", -1);
				Asn1XmlCHARACTER_STRING_identification_syntaxes syntaxes = new Asn1XmlCHARACTER_STRING_identification_syntaxes();
				syntaxes.decode(buffer, true, elemLength);
				buffer.getContext().eventDispatcher.endElement("syntaxes", -1);
				this.setElement(1, syntaxes);
			}
			else if (tag.equals((short) 128, (short) 0, 1))
			{
				// The primitive alternatives keep the buffer past their header and decode their
				// content with the already-read length, passed as implicit.
				buffer.getContext().eventDispatcher.startElement("syntax", -1);
				Asn1ObjectIdentifier syntax = new Asn1ObjectIdentifier();
				syntax.decode(buffer, false, elemLength);
				buffer.getContext().eventDispatcher.endElement("syntax", -1);
				this.setElement(2, syntax);
			}
			else if (tag.equals((short) 128, (short) 0, 2))
			{
				buffer.getContext().eventDispatcher.startElement("presentation_context_id", -1);
				Asn1Integer contextId = new Asn1Integer();
				contextId.decode(buffer, false, elemLength);
				buffer.getContext().eventDispatcher.endElement("presentation_context_id", -1);
				this.setElement(3, contextId);
			}
			else if (tag.equals((short) 128, (short) 32, 3))
			{
				buffer.reset();
				buffer.getContext().eventDispatcher.startElement("context_negotiation", -1);
				Asn1XmlCHARACTER_STRING_identification_context_negotiation negotiation = new Asn1XmlCHARACTER_STRING_identification_context_negotiation();
				negotiation.decode(buffer, true, elemLength);
				buffer.getContext().eventDispatcher.endElement("context_negotiation", -1);
				this.setElement(4, negotiation);
			}
			else if (tag.equals((short) 128, (short) 0, 4))
			{
				buffer.getContext().eventDispatcher.startElement("transfer_syntax", -1);
				Asn1ObjectIdentifier transferSyntax = new Asn1ObjectIdentifier();
				transferSyntax.decode(buffer, false, elemLength);
				buffer.getContext().eventDispatcher.endElement("transfer_syntax", -1);
				this.setElement(5, transferSyntax);
			}
			else if (tag.equals((short) 128, (short) 0, 5))
			{
				buffer.getContext().eventDispatcher.startElement("fixed", -1);
				Asn1Null fixedValue = new Asn1Null();
				fixedValue.decode(buffer, false, elemLength);
				buffer.getContext().eventDispatcher.endElement("fixed", -1);
				this.setElement(6, fixedValue);
			}
			else
			{
				throw new Asn1InvalidChoiceOptionException(buffer, tag);
			}
			int consumed = buffer.getByteCount() - startCount;
			// When elemLength is the sentinel -9999, the comparison is skipped; otherwise any
			// difference between the declared and consumed byte counts throws.
			if (elemLength != -9999 && elemLength != consumed)
			{
				throw new Asn1InvalidLengthException();
			}
			if (explicitTagging && outerLength == -9999)
			{
				// An explicitly tagged outer value with the -9999 length sentinel is closed by
				// matching one more tag, Asn1Tag.azk.
				matchTag(buffer, Asn1Tag.azk);
			}
		}
		
		/// <summary>
		/// Each branch encodes the content first and then its tag and length, and the header takes
		/// the content's byte count. The return value is the total byte count, including the
		/// ChoiceTag header when tagging is explicit.
		/// </summary>
		public override int encode(Asn1BerEncodeBuffer buffer, bool explicitTagging)
		{
			int length = 0;
			int elemLength;
			switch (this.choiceID)
			{
				case 1:
				{
					Asn1XmlCHARACTER_STRING_identification_syntaxes syntaxes = (Asn1XmlCHARACTER_STRING_identification_syntaxes) this.getElement();
					buffer.getContext().eventDispatcher.startElement("syntaxes", -1);
					// Constructed alternatives are encoded with explicit tagging, so they write
					// their own header and no encodeTagAndLength call follows.
					elemLength = syntaxes.encode(buffer, true);
					length += elemLength;
					buffer.getContext().eventDispatcher.endElement("syntaxes", -1);
					break;
				}
				case 2:
				{
					Asn1ObjectIdentifier syntax = (Asn1ObjectIdentifier) this.getElement();
					buffer.getContext().eventDispatcher.startElement("syntax", -1);
					elemLength = syntax.encode(buffer, false);
					// For example, an object identifier whose content is 5 bytes gets a context
					// tag 1 header with length 5, and elemLength becomes 5 plus the header size.
					elemLength += buffer.encodeTagAndLength((short) 128, (short) 0, 1, elemLength);
					length += elemLength;
					buffer.getContext().eventDispatcher.endElement("syntax", -1);
					break;
				}
				case 3:
				{
					Asn1Integer contextId = (Asn1Integer) this.getElement();
					buffer.getContext().eventDispatcher.startElement("presentation_context_id", -1);
					elemLength = contextId.encode(buffer, false);
					elemLength += buffer.encodeTagAndLength((short) 128, (short) 0, 2, elemLength);
					length += elemLength;
					buffer.getContext().eventDispatcher.endElement("presentation_context_id", -1);
					break;
				}
				case 4:
				{
					Asn1XmlCHARACTER_STRING_identification_context_negotiation negotiation = (Asn1XmlCHARACTER_STRING_identification_context_negotiation) this.getElement();
					buffer.getContext().eventDispatcher.startElement("context_negotiation", -1);
					elemLength = negotiation.encode(buffer, true);
					length += elemLength;
					buffer.getContext().eventDispatcher.endElement("context_negotiation", -1);
					break;
				}
				case 5:
				{
					Asn1ObjectIdentifier transferSyntax = (Asn1ObjectIdentifier) this.getElement();
					buffer.getContext().eventDispatcher.startElement("transfer_syntax", -1);
					elemLength = transferSyntax.encode(buffer, false);
					elemLength += buffer.encodeTagAndLength((short) 128, (short) 0, 4, elemLength);
					length += elemLength;
					buffer.getContext().eventDispatcher.endElement("transfer_syntax", -1);
					break;
				}
				case 6:
				{
					Asn1Null fixedValue = (Asn1Null) this.getElement();
					buffer.getContext().eventDispatcher.startElement("fixed", -1);
					elemLength = fixedValue.encode(buffer, false);
					elemLength += buffer.encodeTagAndLength((short) 128, (short) 0, 5, elemLength);
					length += elemLength;
					buffer.getContext().eventDispatcher.endElement("fixed", -1);
					break;
				}
				default:
					throw new Asn1InvalidChoiceOptionException();
			}
			if (explicitTagging)
			{
				length += buffer.encodeTagAndLength(Asn1XmlCHARACTER_STRING_identification.ChoiceTag, length);
			}
			return length;
		}
		
		/// <summary>
		/// Unlike the buffer encoder, this writes forward: the outer tag comes first with an
		/// indefinite length, then the alternative, then an end-of-contents marker.
		/// </summary>
		public override void encode(Asn1BerOutputStream outStream, bool explicitTagging)
		{
			if (explicitTagging)
			{
				outStream.encodeTagAndIndefLen(Asn1XmlCHARACTER_STRING_identification.ChoiceTag);
			}
			switch (this.choiceID)
			{
				case 1:
				{
					Asn1XmlCHARACTER_STRING_identification_syntaxes syntaxes = (Asn1XmlCHARACTER_STRING_identification_syntaxes) this.getElement();
					outStream.getContext().eventDispatcher.startElement("syntaxes", -1);
					syntaxes.encode(outStream, true);
					outStream.getContext().eventDispatcher.endElement("syntaxes", -1);
					break;
				}
				case 2:
				{
					Asn1ObjectIdentifier syntax = (Asn1ObjectIdentifier) this.getElement();
					outStream.getContext().eventDispatcher.startElement("syntax", -1);
					// Only the context tag is written here, and the element is encoded with
					// explicit tagging off.
					outStream.encodeTag((short) 128, (short) 0, 1);
					syntax.encode(outStream, false);
					outStream.getContext().eventDispatcher.endElement("syntax", -1);
					break;
				}
				case 3:
				{
					Asn1Integer contextId = (Asn1Integer) this.getElement();
					outStream.getContext().eventDispatcher.startElement("presentation_context_id", -1);
					outStream.encodeTag((short) 128, (short) 0, 2);
					contextId.encode(outStream, false);
					outStream.getContext().eventDispatcher.endElement("presentation_context_id", -1);
					break;
				}
				case 4:
				{
					Asn1XmlCHARACTER_STRING_identification_context_negotiation negotiation = (Asn1XmlCHARACTER_STRING_identification_context_negotiation) this.getElement();
					outStream.getContext().eventDispatcher.startElement("context_negotiation", -1);
					negotiation.encode(outStream, true);
					outStream.getContext().eventDispatcher.endElement("context_negotiation", -1);
					break;
				}
				case 5:
				{
					Asn1ObjectIdentifier transferSyntax = (Asn1ObjectIdentifier) this.getElement();
					outStream.getContext().eventDispatcher.startElement("transfer_syntax", -1);
					outStream.encodeTag((short) 128, (short) 0, 4);
					transferSyntax.encode(outStream, false);
					outStream.getContext().eventDispatcher.endElement("transfer_syntax", -1);
					break;
				}
				case 6:
				{
					Asn1Null fixedValue = (Asn1Null) this.getElement();
					outStream.getContext().eventDispatcher.startElement("fixed", -1);
					outStream.encodeTag((short) 128, (short) 0, 5);
					fixedValue.encode(outStream, false);
					outStream.getContext().eventDispatcher.endElement("fixed", -1);
					break;
				}
				default:
					throw new Asn1InvalidChoiceOptionException();
			}
			if (explicitTagging)
			{
				// Closes the indefinite length opened at the top, and is written only when that
				// header was written.
				outStream.encodeEOC();
			}
		}
		
		public override void decode(Asn1PerDecodeBuffer buffer)
		{
			// The alternative index is read as a constrained whole number with bound 6, and
			// choiceID is that index plus one; for example, index 2 gives choiceID 3 and an
			// Asn1Integer.
			int index = (int) buffer.decodeConsWholeNumber(6L, "index");
			this.choiceID = index + 1;
			switch (index)
			{
				case 0:
				{
					Asn1XmlCHARACTER_STRING_identification_syntaxes syntaxes = new Asn1XmlCHARACTER_STRING_identification_syntaxes();
					syntaxes.decode(buffer);
					this.element = syntaxes;
					break;
				}
				case 1:
				{
					Asn1ObjectIdentifier syntax = new Asn1ObjectIdentifier();
					syntax.decode(buffer);
					this.element = syntax;
					break;
				}
				case 2:
				{
					Asn1Integer contextId = new Asn1Integer();
					contextId.decode(buffer);
					this.element = contextId;
					break;
				}
				case 3:
				{
					Asn1XmlCHARACTER_STRING_identification_context_negotiation negotiation = new Asn1XmlCHARACTER_STRING_identification_context_negotiation();
					negotiation.decode(buffer);
					this.element = negotiation;
					break;
				}
				case 4:
				{
					Asn1ObjectIdentifier transferSyntax = new Asn1ObjectIdentifier();
					transferSyntax.decode(buffer);
					this.element = transferSyntax;
					break;
				}
				case 5:
				{
					// The fixed alternative reuses the shared Asn1Null.NullInstance rather than
					// allocating a new object.
					Asn1Null fixedValue = Asn1Null.NullInstance;
					fixedValue.decode(buffer);
					this.element = fixedValue;
					break;
				}
				default:
					throw new Asn1InvalidChoiceOptionException(buffer, index);
			}
		}
		
		public override void encode(Asn1PerEncodeBuffer buffer)
		{
			// The inverse of the PER decode mapping: choiceID 4 is written as index 3 with the
			// same bound 6, so both sides must agree on that bound.
			buffer.encodeConsWholeNumber((long) (this.choiceID - 1), 6L, "index");
			// The dispatcher event takes the underscore name from getElemName for whichever
			// alternative is set.
			string elemName = this.getElemName();
			buffer.getContext().eventDispatcher.startElement(elemName, -1);
			switch (this.choiceID)
			{
				case 1:
					((Asn1XmlCHARACTER_STRING_identification_syntaxes) this.element).encode(buffer);
					break;
				case 2:
					((Asn1ObjectIdentifier) this.element).encode(buffer);
					break;
				case 3:
					((Asn1Integer) this.element).encode(buffer);
					break;
				case 4:
					((Asn1XmlCHARACTER_STRING_identification_context_negotiation) this.element).encode(buffer);
					break;
				case 5:
					((Asn1ObjectIdentifier) this.element).encode(buffer);
					break;
				case 6:
					((Asn1Null) this.element).encode(buffer);
					break;
				default:
					throw new Asn1InvalidChoiceOptionException();
			}
			buffer.getContext().eventDispatcher.endElement(elemName, -1);
		}
		
		/// <summary>
		/// A null elemName falls back to the type's default element name, while an empty string
		/// writes the alternative with no wrapper element and leaves the encoder level unchanged.
		/// </summary>
		public virtual void encode(Asn1XmlEncoder encoder, string elemName, string nsPrefix)
		{
			if (elemName == null)
			{
				elemName = "cHARACTER_STRING_identification";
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
					Asn1XmlCHARACTER_STRING_identification_syntaxes syntaxes = (Asn1XmlCHARACTER_STRING_identification_syntaxes) this.getElement();
					encoder.getContext().eventDispatcher.startElement("syntaxes", -1);
					syntaxes.encode(encoder, "syntaxes", nsPrefix);
					encoder.getContext().eventDispatcher.endElement("syntaxes", -1);
					break;
				}
				case 2:
				{
					Asn1ObjectIdentifier syntax = (Asn1ObjectIdentifier) this.getElement();
					encoder.getContext().eventDispatcher.startElement("syntax", -1);
					syntax.encode(encoder, "syntax", nsPrefix);
					encoder.getContext().eventDispatcher.endElement("syntax", -1);
					break;
				}
				case 3:
				{
					Asn1Integer contextId = (Asn1Integer) this.getElement();
					encoder.getContext().eventDispatcher.startElement("presentation_context_id", -1);
					// The XML element names use hyphens, while the dispatcher events keep the
					// underscore forms.
					contextId.encode(encoder, "presentation-context-id", nsPrefix);
					encoder.getContext().eventDispatcher.endElement("presentation_context_id", -1);
					break;
				}
				case 4:
				{
					Asn1XmlCHARACTER_STRING_identification_context_negotiation negotiation = (Asn1XmlCHARACTER_STRING_identification_context_negotiation) this.getElement();
					encoder.getContext().eventDispatcher.startElement("context_negotiation", -1);
					negotiation.encode(encoder, "context-negotiation", nsPrefix);
					encoder.getContext().eventDispatcher.endElement("context_negotiation", -1);
					break;
				}
				case 5:
				{
					Asn1ObjectIdentifier transferSyntax = (Asn1ObjectIdentifier) this.getElement();
					encoder.getContext().eventDispatcher.startElement("transfer_syntax", -1);
					transferSyntax.encode(encoder, "transfer-syntax", nsPrefix);
					encoder.getContext().eventDispatcher.endElement("transfer_syntax", -1);
					break;
				}
				case 6:
				{
					Asn1Null fixedValue = (Asn1Null) this.getElement();
					encoder.getContext().eventDispatcher.startElement("fixed", -1);
					fixedValue.encode(encoder, "fixed", nsPrefix);
					encoder.getContext().eventDispatcher.endElement("fixed", -1);
					break;
				}
				default:
					throw new Asn1InvalidChoiceOptionException();
			}
			// This mirrors the opening condition, so the end element and the level decrease occur
			// only when a start element was written.
			if (elemName.Length > 0)
			{
				encoder.decrLevel();
				encoder.encodeEndElement(elemName, nsPrefix);
			}
		}
		
		/// <summary>
		/// Prints the opening line at depth i, the set alternative one level deeper under its
		/// getElemName label, and the closing brace; when no element is set, only the braces are
		/// printed.
		/// </summary>
		public  override void print(global::java.io.PrintStream ps, string str, int i)
		{
			indent(ps, i);
			ps.println(str + " {");
			if (this.element != null)
			{
				this.element.print(ps, getElemName(), i + 1);
			}
			indent(ps, i);
			ps.println("}");
		}
		
		/// <summary>
		/// Creates the handler once and reuses it, calling Init(0) on every call so each parse
		/// starts from a reset handler state.
		/// </summary>
		public virtual Asn1XerSaxHandler getSaxHandler()
		{
			if (this.saxHandler == null)
			{
				this.saxHandler = new CharacterStringIdentificationSaxHandler(this);
			}
			this.saxHandler.Init(0);
			return this.saxHandler;
		}
		
		/// <summary>
		/// xmlReader must be a SAX XMLReader, and the cast fails for anything else. The handler's
		/// element name is cleared before parsing. The handler serves as both content and error
		/// handler, and a SAXException from the parse is rethrown as an Asn1Exception carrying its
		/// text.
		/// </summary>
		private void ParseXml(object xmlReader, InputSource source)
		{
			XMLReader reader = (XMLReader) xmlReader;
			DisableExternalEntities(reader);
			try
			{
				Asn1XerSaxHandler handler = this.getSaxHandler();
				handler.setXMLElemName(null);
				reader.setContentHandler((ContentHandler) handler);
				reader.setErrorHandler((ErrorHandler) handler);
				reader.parse(source);
			}
			catch (SAXException ex)
			{
				throw new Asn1Exception(ex.toString());
			}
		}
		
		/// <summary>
		/// Turns off the SAX external general and parameter entity features. A reader that rejects
		/// a feature throws SAXException, which is caught here, and the parse proceeds with that
		/// reader's settings; if the first call throws, the second is not attempted.
		/// </summary>
		private static void DisableExternalEntities(XMLReader reader)
		{
			try
			{
				reader.setFeature("http://xml.org/sax/features/external-general-entities", false);
				reader.setFeature("http://xml.org/sax/features/external-parameter-entities", false);
			}
			catch (SAXException)
			{
			}
		}
		
		/// <summary>
		/// Returns the underscore name matching choiceID, as used in dispatcher events and print,
		/// and returns "UNDEFINED" when choiceID is outside 1 to 6.
		/// </summary>
		public  override string getElemName()
		{
			switch (this.choiceID)
			{
				case 1:
					{
						return "syntaxes";
					}
				case 2:
					{
						return "syntax";
					}
				case 3:
					{
						return "presentation_context_id";
					}
				case 4:
					{
						return "context_negotiation";
					}
				case 5:
					{
						return "transfer_syntax";
					}
				case 6:
					{
						return "fixed";
					}
				default:
					{
						return "UNDEFINED";
					}
			}
		}
		
		public Asn1XmlCHARACTER_STRING_identification(byte b, Asn1Type at) : base()
		{
			// The byte is read as signed, so values above 127 become negative choice IDs; for
			// example, 200 becomes -56.
			int choice = (sbyte) b;
			this.saxHandler = null;
			this.setElement(choice, at);
		}
		
		public virtual void set_syntaxes(Asn1XmlCHARACTER_STRING_identification_syntaxes value)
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
		
		public virtual void set_context_negotiation(Asn1XmlCHARACTER_STRING_identification_context_negotiation value)
		{
			this.setElement(4, value);
		}
		
		public virtual void set_transfer_syntax(Asn1ObjectIdentifier value)
		{
			this.setElement(5, value);
		}
		
		/// <summary>
		/// Sets no value from the caller, because the fixed alternative always holds the shared
		/// null instance.
		/// </summary>
		public virtual void set_fixed()
		{
			this.setElement(6, Asn1Null.NullInstance);
		}
		
		public  override void decode(object obj, string str)
		{
			// In SAX, a string given to InputSource is a system identifier, so the text names
			// where the document is read from and is not XML content itself.
			this.ParseXml(obj, new InputSource(str));
		}
		
		public  override void decode(object obj, global::java.io.InputStream stream)
		{
			this.ParseXml(obj, new InputSource(stream));
		}
		
		static Asn1XmlCHARACTER_STRING_identification()
		{
			// Context-specific, constructed, number 0: the tag the encoders and decoders use when
			// explicit tagging is requested.
			ChoiceTag = new Asn1Tag((short) 128, (short) 32, 0);
		}
		
		protected Asn1XmlCHARACTER_STRING_identification(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
		
		/// <summary>
		/// Exposes the same tag object held in ChoiceTag.
		/// </summary>
		public static Asn1Tag TAG
		{
			get
			{
				return Asn1XmlCHARACTER_STRING_identification.ChoiceTag;
			}
		}
		
		public static void ResetStatics()
		{
		}
	}
}
