/*
 * Holds one of six alternatives of a CHARACTER STRING identification CHOICE and converts it to and
 * from BER (via a buffer or a stream), PER and XER, and parses it from XML through SAX. The
 * selected alternative lives in the inherited choiceID and element. choiceID runs from 1 to 6,
 * matching the byte constants. Every BER, PER and XER encode path reports start and end events to
 * the context's event dispatcher around the alternative, and the BER buffer decode does the same.
 * Under BER the alternatives carry context tags [0] to [5]. The constructed ones, syntaxes and
 * context_negotiation, are decoded and encoded with explicit tagging so they read and write their
 * own tag.
 */
using System;
using System.Runtime.Serialization;
using com.garlabex.asn1j.runtime;
using org.xml.sax;

namespace com
{
	namespace garlabex
	{
		namespace asn1j
		{
			namespace runtime
			{
				[Serializable]
				public class Asn1XerCHARACTER_STRING_identification : Asn1Choice
				{
					private const long serialVersionUID = 55L;

					/// <summary>
					/// Context-specific constructed tag [0], set once by the static constructor and
					/// returned by TAG. It is only written or matched when a caller asks for
					/// explicit tagging.
					/// </summary>
					internal static Asn1Tag ChoiceTag;

					/// <summary>
					/// These values are the choiceID numbers stored by setElement and tested by
					/// every switch below. The PER index is always one less.
					/// </summary>
					public const byte _SYNTAXES = 1;

					public const byte _SYNTAX = 2;

					public const byte _PRESENTATION_CONTEXT_ID = 3;

					public const byte _CONTEXT_NEGOTIATION = 4;

					public const byte _TRANSFER_SYNTAX = 5;

					public const byte _FIXED = 6;

					/// <summary>
					/// Created lazily by getSaxHandler. Because it is not serialized, a
					/// deserialized instance starts with null here and builds a new handler on
					/// first use.
					/// </summary>
					[NonSerialized]
					private Asn1XerSaxHandler sh;

					public static Asn1Tag TAG
					{
						get
						{
							return ChoiceTag;
						}
					}

					/// <summary>
					/// Runs once per type before first use, so TAG never returns an unset tag after
					/// the class is touched.
					/// </summary>
					static Asn1XerCHARACTER_STRING_identification()
					{
						ChoiceTag = new Asn1Tag(128, 32, 0);
					}

					public Asn1XerCHARACTER_STRING_identification()
					{
						this.sh = null;
					}

					/// <summary>
					/// The byte is read through sbyte, so ids up to 127 pass through unchanged
					/// while, for example, 200 arrives as -56. The constants 1-6 are unaffected.
					/// </summary>
					public Asn1XerCHARACTER_STRING_identification(byte choiceId, Asn1Type value)
					{
						int tag = (sbyte)choiceId;
						this.sh = null;
						setElement(tag, value);
					}

					/// <summary>
					/// Restores base state only; sh stays null until getSaxHandler recreates it.
					/// </summary>
					protected Asn1XerCHARACTER_STRING_identification(SerializationInfo info, StreamingContext context)
						: base(info, context)
					{
					}

					/// <summary>
					/// Each setter stores its value with the matching constant as choiceID,
					/// replacing whatever alternative was held before.
					/// </summary>
					public virtual void set_syntaxes(Asn1XerCHARACTER_STRING_identification_syntaxes value)
					{
						setElement(1, value);
					}

					public virtual void set_syntax(Asn1ObjectIdentifier value)
					{
						setElement(2, value);
					}

					public virtual void set_presentation_context_id(Asn1Integer value)
					{
						setElement(3, value);
					}

					public virtual void set_context_negotiation(Asn1XerCHARACTER_STRING_identification_context_negotiation value)
					{
						setElement(4, value);
					}

					public virtual void set_transfer_syntax(Asn1ObjectIdentifier value)
					{
						setElement(5, value);
					}

					/// <summary>
					/// The fixed alternative carries no data, so the shared Asn1Null instance is
					/// stored.
					/// </summary>
					public virtual void set_fixed()
					{
						setElement(6, Asn1Null.NullInstance);
					}

					/// <summary>
					/// Both XML decode overloads wrap their source in a SAX InputSource and go
					/// through ParseXml. The reader object must be an XMLReader or the cast there
					/// throws.
					/// </summary>
					public override void decode(object reader, string systemId)
					{
						ParseXml(reader, new InputSource(systemId));
					}

					public override void decode(object reader, java.io.InputStream stream)
					{
						ParseXml(reader, new InputSource(stream));
					}

					/// <summary>
					/// Reads one tag and length and picks the alternative from the tag. It then
					/// checks that the alternative used exactly the announced length and, under
					/// explicit tagging with length -9999, consumes a trailing end-of-contents
					/// marker.
					/// </summary>
					public override void decode(Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength)
					{
						// With explicit tagging the outer [0] header is consumed here and its
						// length kept for the end-of-contents check. Otherwise the caller's
						// implicitLength is used.
						int length = explicitTagging ? Asn1Type.matchTag(buffer, ChoiceTag) : implicitLength;
						Asn1Tag asn1Tag = new Asn1Tag();
						// Marks the position before the inner tag so that the constructed branches
						// can rewind and let the nested type read its own header.
						buffer.mark(8);
						int elemLength = buffer.decodeTagAndLength(asn1Tag);
						// Byte count after the inner header, the baseline for measuring how much
						// the alternative consumed.
						int byteCount = buffer.getByteCount();
						if (asn1Tag.equals(128, 32, 0))
						{
							// Rewinds to the mark because syntaxes is decoded with explicit
							// tagging and must see its own [0] header. The primitive branches
							// below do not rewind and decode contents only, using elemLength.
							buffer.reset();
							buffer.getContext().eventDispatcher.startElement("syntaxes", -1);
							Asn1XerCHARACTER_STRING_identification_syntaxes syntaxes = new Asn1XerCHARACTER_STRING_identification_syntaxes();
							syntaxes.decode(buffer, true, elemLength);
							buffer.getContext().eventDispatcher.endElement("syntaxes", -1);
							setElement(1, syntaxes);
						}
						else if (asn1Tag.equals(128, 0, 1))
						{
							buffer.getContext().eventDispatcher.startElement("syntax", -1);
							Asn1ObjectIdentifier asn1ObjectIdentifier = new Asn1ObjectIdentifier();
							asn1ObjectIdentifier.decode(buffer, false, elemLength);
							buffer.getContext().eventDispatcher.endElement("syntax", -1);
							setElement(2, asn1ObjectIdentifier);
						}
						else if (asn1Tag.equals(128, 0, 2))
						{
							buffer.getContext().eventDispatcher.startElement("presentation_context_id", -1);
							Asn1Integer asn1Integer = new Asn1Integer();
							asn1Integer.decode(buffer, false, elemLength);
							buffer.getContext().eventDispatcher.endElement("presentation_context_id", -1);
							setElement(3, asn1Integer);
						}
						else if (asn1Tag.equals(128, 32, 3))
						{
							// Same rewind as for syntaxes, since context_negotiation is also
							// decoded with its own tag.
							buffer.reset();
							buffer.getContext().eventDispatcher.startElement("context_negotiation", -1);
							Asn1XerCHARACTER_STRING_identification_context_negotiation contextNegotiation = new Asn1XerCHARACTER_STRING_identification_context_negotiation();
							contextNegotiation.decode(buffer, true, elemLength);
							buffer.getContext().eventDispatcher.endElement("context_negotiation", -1);
							setElement(4, contextNegotiation);
						}
						else if (asn1Tag.equals(128, 0, 4))
						{
							buffer.getContext().eventDispatcher.startElement("transfer_syntax", -1);
							Asn1ObjectIdentifier asn1ObjectIdentifier = new Asn1ObjectIdentifier();
							asn1ObjectIdentifier.decode(buffer, false, elemLength);
							buffer.getContext().eventDispatcher.endElement("transfer_syntax", -1);
							setElement(5, asn1ObjectIdentifier);
						}
						else if (asn1Tag.equals(128, 0, 5))
						{
							buffer.getContext().eventDispatcher.startElement("fixed", -1);
							Asn1Null asn1Null = new Asn1Null();
							asn1Null.decode(buffer, false, elemLength);
							buffer.getContext().eventDispatcher.endElement("fixed", -1);
							setElement(6, asn1Null);
						}
						else
						{
							// Any tag other than the six alternatives' is rejected, and the
							// exception receives the offending tag.
							throw new Asn1InvalidChoiceOptionException(buffer, asn1Tag);
						}
						// For a primitive alternative with elemLength 6, the value decode must
						// advance exactly 6 bytes past the header. Reading 5 raises
						// Asn1InvalidLengthException. The check is skipped when elemLength is
						// -9999.
						int consumed = buffer.getByteCount() - byteCount;
						if (elemLength != -9999 && elemLength != consumed)
						{
							throw new Asn1InvalidLengthException();
						}
						// This pairs with the matchTag at the start: only an explicitly tagged
						// value whose outer length came back as -9999 has an end-of-contents
						// marker left to read.
						if (explicitTagging && length == -9999)
						{
							Asn1Type.matchTag(buffer, Asn1Tag.EOC);
						}
					}

					/// <summary>
					/// Returns the number of bytes written. Each primitive value is encoded first
					/// and its context tag and length after, because the header needs the content
					/// length len. For example, an OID with 5 content bytes gets a 2-byte [1]
					/// header, adding 7 to total.
					/// </summary>
					public override int encode(Asn1BerEncodeBuffer buffer, bool explicitTagging)
					{
						int total = 0;
						switch (choiceID)
						{
						// Constructed alternatives encode with explicit tagging and so write their
						// own header, so no header is added here.
						case 1:
						{
							Asn1XerCHARACTER_STRING_identification_syntaxes syntaxes = (Asn1XerCHARACTER_STRING_identification_syntaxes)getElement();
							buffer.getContext().eventDispatcher.startElement("syntaxes", -1);
							int len = syntaxes.encode(buffer, true);
							total += len;
							buffer.getContext().eventDispatcher.endElement("syntaxes", -1);
							break;
						}
						case 2:
						{
							Asn1ObjectIdentifier asn1ObjectIdentifier = (Asn1ObjectIdentifier)getElement();
							buffer.getContext().eventDispatcher.startElement("syntax", -1);
							int len = asn1ObjectIdentifier.encode(buffer, false);
							len += buffer.encodeTagAndLength(128, 0, 1, len);
							total += len;
							buffer.getContext().eventDispatcher.endElement("syntax", -1);
							break;
						}
						case 3:
						{
							Asn1Integer asn1Integer = (Asn1Integer)getElement();
							buffer.getContext().eventDispatcher.startElement("presentation_context_id", -1);
							int len = asn1Integer.encode(buffer, false);
							len += buffer.encodeTagAndLength(128, 0, 2, len);
							total += len;
							buffer.getContext().eventDispatcher.endElement("presentation_context_id", -1);
							break;
						}
						case 4:
						{
							Asn1XerCHARACTER_STRING_identification_context_negotiation contextNegotiation = (Asn1XerCHARACTER_STRING_identification_context_negotiation)getElement();
							buffer.getContext().eventDispatcher.startElement("context_negotiation", -1);
							int len = contextNegotiation.encode(buffer, true);
							total += len;
							buffer.getContext().eventDispatcher.endElement("context_negotiation", -1);
							break;
						}
						case 5:
						{
							Asn1ObjectIdentifier asn1ObjectIdentifier = (Asn1ObjectIdentifier)getElement();
							buffer.getContext().eventDispatcher.startElement("transfer_syntax", -1);
							int len = asn1ObjectIdentifier.encode(buffer, false);
							len += buffer.encodeTagAndLength(128, 0, 4, len);
							total += len;
							buffer.getContext().eventDispatcher.endElement("transfer_syntax", -1);
							break;
						}
						case 6:
						{
							Asn1Null asn1Null = (Asn1Null)getElement();
							buffer.getContext().eventDispatcher.startElement("fixed", -1);
							int len = asn1Null.encode(buffer, false);
							len += buffer.encodeTagAndLength(128, 0, 5, len);
							total += len;
							buffer.getContext().eventDispatcher.endElement("fixed", -1);
							break;
						}
						// Any choiceID outside 1-6, including one never set, stops encoding with
						// an exception.
						default:
							throw new Asn1InvalidChoiceOptionException();
						}
						// Explicit tagging wraps the whole alternative, counted in total, in the
						// [0] header, and that header's size is added to the return value.
						if (explicitTagging)
						{
							total += buffer.encodeTagAndLength(ChoiceTag, total);
						}
						return total;
					}

					/// <summary>
					/// Writes forward to a stream, so the outer header must come before the
					/// content. It uses indefinite length and is closed by encodeEOC at the end.
					/// </summary>
					public override void encode(Asn1BerOutputStream stream, bool explicitTagging)
					{
						if (explicitTagging)
						{
							stream.encodeTagAndIndefLen(ChoiceTag);
						}
						switch (choiceID)
						{
						case 1:
						{
							Asn1XerCHARACTER_STRING_identification_syntaxes syntaxes = (Asn1XerCHARACTER_STRING_identification_syntaxes)getElement();
							stream.getContext().eventDispatcher.startElement("syntaxes", -1);
							syntaxes.encode(stream, true);
							stream.getContext().eventDispatcher.endElement("syntaxes", -1);
							break;
						}
						case 2:
						{
							Asn1ObjectIdentifier asn1ObjectIdentifier = (Asn1ObjectIdentifier)getElement();
							stream.getContext().eventDispatcher.startElement("syntax", -1);
							// Only the context tag is written here; the value's encode with
							// implicit tagging follows directly after it.
							stream.encodeTag(128, 0, 1);
							asn1ObjectIdentifier.encode(stream, false);
							stream.getContext().eventDispatcher.endElement("syntax", -1);
							break;
						}
						case 3:
						{
							Asn1Integer asn1Integer = (Asn1Integer)getElement();
							stream.getContext().eventDispatcher.startElement("presentation_context_id", -1);
							stream.encodeTag(128, 0, 2);
							asn1Integer.encode(stream, false);
							stream.getContext().eventDispatcher.endElement("presentation_context_id", -1);
							break;
						}
						case 4:
						{
							Asn1XerCHARACTER_STRING_identification_context_negotiation contextNegotiation = (Asn1XerCHARACTER_STRING_identification_context_negotiation)getElement();
							stream.getContext().eventDispatcher.startElement("context_negotiation", -1);
							contextNegotiation.encode(stream, true);
							stream.getContext().eventDispatcher.endElement("context_negotiation", -1);
							break;
						}
						case 5:
						{
							Asn1ObjectIdentifier asn1ObjectIdentifier = (Asn1ObjectIdentifier)getElement();
							stream.getContext().eventDispatcher.startElement("transfer_syntax", -1);
							stream.encodeTag(128, 0, 4);
							asn1ObjectIdentifier.encode(stream, false);
							stream.getContext().eventDispatcher.endElement("transfer_syntax", -1);
							break;
						}
						case 6:
						{
							Asn1Null asn1Null = (Asn1Null)getElement();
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
					/// Reads the alternative index as a constrained whole number in 0-5. For
					/// example, index 3 gives choiceID 4, context_negotiation. Here element is
					/// assigned directly rather than through setElement.
					/// </summary>
					public override void decode(Asn1PerDecodeBuffer buffer)
					{
						int index = (int)buffer.decodeConsWholeNumber(6L, "index");
						choiceID = index + 1;
						switch (index)
						{
						case 0:
						{
							Asn1XerCHARACTER_STRING_identification_syntaxes syntaxes = new Asn1XerCHARACTER_STRING_identification_syntaxes();
							syntaxes.decode(buffer);
							element = syntaxes;
							break;
						}
						case 1:
						{
							Asn1ObjectIdentifier asn1ObjectIdentifier = new Asn1ObjectIdentifier();
							asn1ObjectIdentifier.decode(buffer);
							element = asn1ObjectIdentifier;
							break;
						}
						case 2:
						{
							Asn1Integer asn1Integer = new Asn1Integer();
							asn1Integer.decode(buffer);
							element = asn1Integer;
							break;
						}
						case 3:
						{
							Asn1XerCHARACTER_STRING_identification_context_negotiation contextNegotiation = new Asn1XerCHARACTER_STRING_identification_context_negotiation();
							contextNegotiation.decode(buffer);
							element = contextNegotiation;
							break;
						}
						case 4:
						{
							Asn1ObjectIdentifier asn1ObjectIdentifier = new Asn1ObjectIdentifier();
							asn1ObjectIdentifier.decode(buffer);
							element = asn1ObjectIdentifier;
							break;
						}
						case 5:
						{
							// The shared null instance is used rather than a new object, since the
							// fixed alternative holds no data.
							Asn1Null asn1Null = Asn1Null.NullInstance;
							asn1Null.decode(buffer);
							element = asn1Null;
							break;
						}
						// Any index outside 0-5 is reported together with the buffer and the index
						// read.
						default:
							throw new Asn1InvalidChoiceOptionException(buffer, index);
						}
					}

					/// <summary>
					/// Writes choiceID - 1 as the index before the value, so choiceID 6 goes out as
					/// 5. The dispatcher events around the value are named by getElemName.
					/// </summary>
					public override void encode(Asn1PerEncodeBuffer buffer)
					{
						buffer.encodeConsWholeNumber(choiceID - 1, 6L, "index");
						buffer.getContext().eventDispatcher.startElement(getElemName(), -1);
						switch (choiceID)
						{
						case 1:
						{
							Asn1XerCHARACTER_STRING_identification_syntaxes syntaxes = (Asn1XerCHARACTER_STRING_identification_syntaxes)element;
							syntaxes.encode(buffer);
							break;
						}
						case 2:
						{
							Asn1ObjectIdentifier asn1ObjectIdentifier = (Asn1ObjectIdentifier)element;
							asn1ObjectIdentifier.encode(buffer);
							break;
						}
						case 3:
						{
							Asn1Integer asn1Integer = (Asn1Integer)element;
							asn1Integer.encode(buffer);
							break;
						}
						case 4:
						{
							Asn1XerCHARACTER_STRING_identification_context_negotiation contextNegotiation = (Asn1XerCHARACTER_STRING_identification_context_negotiation)element;
							contextNegotiation.encode(buffer);
							break;
						}
						case 5:
						{
							Asn1ObjectIdentifier asn1ObjectIdentifier = (Asn1ObjectIdentifier)element;
							asn1ObjectIdentifier.encode(buffer);
							break;
						}
						case 6:
						{
							Asn1Null asn1Null = (Asn1Null)element;
							asn1Null.encode(buffer);
							break;
						}
						default:
							throw new Asn1InvalidChoiceOptionException();
						}
						buffer.getContext().eventDispatcher.endElement(getElemName(), -1);
					}

					/// <summary>
					/// A null elemName becomes "CHOICE". An empty string writes no wrapper element
					/// and leaves the indent level unchanged, so the alternative appears directly.
					/// Inner XML element names use hyphens while dispatcher events keep
					/// underscores.
					/// </summary>
					public override void encode(Asn1XerEncoder encoder, string elemName)
					{
						if (elemName == null)
						{
							elemName = "CHOICE";
						}
						if (elemName.Length > 0)
						{
							encoder.encodeStartElement(elemName);
							encoder.incrLevel();
						}
						switch (choiceID)
						{
						case 1:
						{
							Asn1XerCHARACTER_STRING_identification_syntaxes syntaxes = (Asn1XerCHARACTER_STRING_identification_syntaxes)getElement();
							encoder.getContext().eventDispatcher.startElement("syntaxes", -1);
							syntaxes.encode(encoder, "syntaxes");
							encoder.getContext().eventDispatcher.endElement("syntaxes", -1);
							break;
						}
						case 2:
						{
							Asn1ObjectIdentifier asn1ObjectIdentifier = (Asn1ObjectIdentifier)getElement();
							encoder.getContext().eventDispatcher.startElement("syntax", -1);
							asn1ObjectIdentifier.encode(encoder, "syntax");
							encoder.getContext().eventDispatcher.endElement("syntax", -1);
							break;
						}
						case 3:
						{
							Asn1Integer asn1Integer = (Asn1Integer)getElement();
							encoder.getContext().eventDispatcher.startElement("presentation_context_id", -1);
							asn1Integer.encode(encoder, "presentation-context-id");
							encoder.getContext().eventDispatcher.endElement("presentation_context_id", -1);
							break;
						}
						case 4:
						{
							Asn1XerCHARACTER_STRING_identification_context_negotiation contextNegotiation = (Asn1XerCHARACTER_STRING_identification_context_negotiation)getElement();
							encoder.getContext().eventDispatcher.startElement("context_negotiation", -1);
							contextNegotiation.encode(encoder, "context-negotiation");
							encoder.getContext().eventDispatcher.endElement("context_negotiation", -1);
							break;
						}
						case 5:
						{
							Asn1ObjectIdentifier asn1ObjectIdentifier = (Asn1ObjectIdentifier)getElement();
							encoder.getContext().eventDispatcher.startElement("transfer_syntax", -1);
							asn1ObjectIdentifier.encode(encoder, "transfer-syntax");
							encoder.getContext().eventDispatcher.endElement("transfer_syntax", -1);
							break;
						}
						case 6:
						{
							Asn1Null asn1Null = (Asn1Null)getElement();
							encoder.getContext().eventDispatcher.startElement("fixed", -1);
							asn1Null.encode(encoder, "fixed");
							encoder.getContext().eventDispatcher.endElement("fixed", -1);
							break;
						}
						default:
							throw new Asn1InvalidChoiceOptionException();
						}
						// The level is lowered before the closing tag so that the closing tag
						// lines up with the opening one.
						if (elemName.Length > 0)
						{
							encoder.decrLevel();
							encoder.encodeEndElement(elemName);
						}
					}

					/// <summary>
					/// Prints elemName with braces and the alternative one level deeper, labelled
					/// by getElemName. With no element set, only the empty braces appear.
					/// </summary>
					public override void print(java.io.PrintStream output, string elemName, int level)
					{
						indent(output, level);
						output.println(elemName + " {");
						if (element != null)
						{
							element.print(output, getElemName(), level + 1);
						}
						indent(output, level);
						output.println("}");
					}

					/// <summary>
					/// Returns the same handler on each call for this instance and calls Init(0)
					/// every time, so a reused handler starts a new parse from its initial state.
					/// </summary>
					public virtual Asn1XerSaxHandler getSaxHandler()
					{
						if (sh == null)
						{
							sh = new CharacterStringIdentificationHandler(this);
						}
						sh.Init(0);
						return sh;
					}

					/// <summary>
					/// Installs the handler as both the content and the error handler before
					/// parsing. SAX errors are rethrown as Asn1Exception carrying the SAX message
					/// text, while other exceptions pass through unchanged.
					/// </summary>
					private void ParseXml(object reader, InputSource source)
					{
						XMLReader xmlReader = (XMLReader)reader;
						try
						{
							Asn1XerSaxHandler saxHandler = getSaxHandler();
							// A null element name is set before parsing.
							saxHandler.setXMLElemName(null);
							xmlReader.setContentHandler((ContentHandler)saxHandler);
							xmlReader.setErrorHandler((ErrorHandler)saxHandler);
							xmlReader.parse(source);
						}
						catch (SAXException ex)
						{
							throw new Asn1Exception(ex.toString());
						}
					}

					/// <summary>
					/// Underscore names matching the dispatcher events, used by PER encode and
					/// print. Any choiceID outside 1-6 yields "UNDEFINED".
					/// </summary>
					public override string getElemName()
					{
						switch (choiceID)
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
				}
			}
		}
	}
}
