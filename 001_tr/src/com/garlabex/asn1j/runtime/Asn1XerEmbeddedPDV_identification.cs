/*
 * Represents an ASN.1 CHOICE with six alternatives (syntaxes, syntax, presentation context id,
 * context negotiation, transfer syntax, fixed) and converts it to and from BER, PER and XER. The
 * inherited choiceID (1 to 6) picks the alternative and the element holds its value; the set_
 * methods and decoders write both through setElement or directly. Each BER and XER codec reports
 * start and end events for the chosen alternative through the context's event dispatcher around
 * the child's own codec. XML input goes through a SAX handler that this object creates on first
 * use and reuses afterward.
 */
using System;
using IKVM.Attributes;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using org.xml.sax;

namespace com.garlabex.asn1j.runtime
{
	
	[Serializable]
	public class Asn1XerEmbeddedPDV_identification:Asn1Choice
	{
		private const long serialVersionUID = (long) 55L;
		/// <summary>
		/// Outer tag used when the choice is explicitly tagged: context-specific, constructed (form
		/// 32), number 0. Set by the static constructor and exposed through TAG.
		/// </summary>
		internal static Asn1Tag ChoiceTag;
		
		
		/// <summary>
		/// These values equal the choiceID of each alternative; BER tag numbers and PER indexes are
		/// one less.
		/// </summary>
		public const byte _SYNTAXES = (byte) 1;
		
		public const byte _SYNTAX = (byte) 2;

		public const byte _PRESENTATION_CONTEXT_ID = (byte) 3;

		public const byte _CONTEXT_NEGOTIATION = (byte) 4;

		public const byte _TRANSFER_SYNTAX = (byte) 5;

		public const byte _FIXED = (byte) 6;

		/// <summary>
		/// Not serialized, so after deserialization it is null and getSaxHandler builds a new one.
		/// </summary>
		[NonSerialized] private Asn1XerSaxHandler saxHandler;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void InitStatics()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Asn1XerEmbeddedPDV_identification()
		{
			this.saxHandler = null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new[]
					{
						"com.garlabex.asn1j.runtime.Asn1Exception",
						"java.io.IOException"
					})]
		public override void decode(Asn1BerDecodeBuffer abdb, bool b, int i)
		{
			// With b set, the outer ChoiceTag is read first and its length kept; otherwise the
			// caller's length i stands in for it.
			int explicitLen = (b ? Asn1Type.matchTag(abdb, ChoiceTag) : i);
			Asn1Tag tag = new Asn1Tag();
			// The mark lets the constructed alternatives rewind so their own decoder can read the
			// tag it was matched on.
			abdb.mark(8);
			int len = abdb.decodeTagAndLength(tag);
			int startCount = abdb.getByteCount();
			// Tag [0] with the constructed form bit (32) selects syntaxes; primitive tags [1],
			// [2], [4] and [5] and constructed [3] select the others, each tag number being
			// choiceID minus one.
			if (tag.equals((short) 128, (short) 32, 0))
			{
				// Rewinds to the mark so the nested decoder, called with explicit true, reads this
				// tag and length again itself.
				abdb.reset();
				abdb.getContext().eventDispatcher.startElement("syntaxes", -1);
				Asn1XerEmbeddedPDV_identification_syntaxes syntaxes = new Asn1XerEmbeddedPDV_identification_syntaxes();
				syntaxes.decode(abdb, true, len);
				abdb.getContext().eventDispatcher.endElement("syntaxes", -1);
				setElement(1, syntaxes);
			}
			else if (tag.equals((short) 128, (short) 0, 1))
			{
				abdb.getContext().eventDispatcher.startElement("syntax", -1);
				Asn1ObjectIdentifier syntax = new Asn1ObjectIdentifier();
				// Primitive alternatives decode implicitly: the tag is already consumed, so only
				// the contents of length len are read.
				syntax.decode(abdb, false, len);
				abdb.getContext().eventDispatcher.endElement("syntax", -1);
				setElement(2, syntax);
			}
			else if (tag.equals((short) 128, (short) 0, 2))
			{
				abdb.getContext().eventDispatcher.startElement("presentation_context_id", -1);
				Asn1Integer contextId = new Asn1Integer();
				contextId.decode(abdb, false, len);
				abdb.getContext().eventDispatcher.endElement("presentation_context_id", -1);
				setElement(3, contextId);
			}
			else if (tag.equals((short) 128, (short) 32, 3))
			{
				abdb.reset();
				abdb.getContext().eventDispatcher.startElement("context_negotiation", -1);
				Asn1XerEmbeddedPDV_identification_context_negotiation negotiation = new Asn1XerEmbeddedPDV_identification_context_negotiation();
				negotiation.decode(abdb, true, len);
				abdb.getContext().eventDispatcher.endElement("context_negotiation", -1);
				setElement(4, negotiation);
			}
			else if (tag.equals((short) 128, (short) 0, 4))
			{
				abdb.getContext().eventDispatcher.startElement("transfer_syntax", -1);
				Asn1ObjectIdentifier transferSyntax = new Asn1ObjectIdentifier();
				transferSyntax.decode(abdb, false, len);
				abdb.getContext().eventDispatcher.endElement("transfer_syntax", -1);
				setElement(5, transferSyntax);
			}
			else if (tag.equals((short) 128, (short) 0, 5))
			{
				abdb.getContext().eventDispatcher.startElement("fixed", -1);
				Asn1Null fixedValue = new Asn1Null();
				fixedValue.decode(abdb, false, len);
				abdb.getContext().eventDispatcher.endElement("fixed", -1);
				setElement(6, fixedValue);
			}
			else
			{
				// Any tag outside the six listed ends decoding with an exception that carries the
				// tag read.
				throw new Asn1InvalidChoiceOptionException(abdb, tag);
			}
			// Bytes read since just after the tag and length must equal the decoded length; the
			// check is skipped when the length is -9999.
			int consumed = abdb.getByteCount() - startCount;
			if (len != -9999 && len != consumed)
			{
				throw new Asn1InvalidLengthException();
			}
			// When the outer tag was read and its length came back as -9999, one more tag,
			// Asn1Tag.azk, is matched after the contents.
			if (b && explicitLen == -9999)
			{
				Asn1Type.matchTag(abdb, Asn1Tag.azk);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new[]
					{
						"com.garlabex.asn1j.runtime.Asn1Exception"
					})]
		public override int encode(Asn1BerEncodeBuffer abeb, bool b)
		{
			// Contents are encoded before their tag and length, and each call returns the bytes it
			// wrote, so totalLen adds up the size of everything this choice writes. Example for
			// fixed: the null has 0 content bytes, tag [5] and length 0 add 2, and with b the
			// outer tag and length add 2 more, giving 4.
			int totalLen = 0;
			int len;
			switch (choiceID)
			{
				case 1:
				{
					Asn1XerEmbeddedPDV_identification_syntaxes syntaxes =
						(Asn1XerEmbeddedPDV_identification_syntaxes) getElement();
					abeb.getContext().eventDispatcher.startElement("syntaxes", -1);
					// Constructed alternatives are encoded with explicit true so the child writes
					// its own tag and length.
					len = syntaxes.encode(abeb, true);
					totalLen += len;
					abeb.getContext().eventDispatcher.endElement("syntaxes", -1);
					break;
				}
				case 2:
				{
					Asn1ObjectIdentifier syntax = (Asn1ObjectIdentifier) getElement();
					abeb.getContext().eventDispatcher.startElement("syntax", -1);
					len = syntax.encode(abeb, false);
					// Primitive alternatives are encoded implicitly, then their context tag
					// (number choiceID minus one) and the content length are added here.
					len += abeb.encodeTagAndLength((short) 128, (short) 0, 1, len);
					totalLen += len;
					abeb.getContext().eventDispatcher.endElement("syntax", -1);
					break;
				}
				case 3:
				{
					Asn1Integer contextId = (Asn1Integer) getElement();
					abeb.getContext().eventDispatcher.startElement("presentation_context_id", -1);
					len = contextId.encode(abeb, false);
					len += abeb.encodeTagAndLength((short) 128, (short) 0, 2, len);
					totalLen += len;
					abeb.getContext().eventDispatcher.endElement("presentation_context_id", -1);
					break;
				}
				case 4:
				{
					Asn1XerEmbeddedPDV_identification_context_negotiation negotiation =
						(Asn1XerEmbeddedPDV_identification_context_negotiation) getElement();
					abeb.getContext().eventDispatcher.startElement("context_negotiation", -1);
					len = negotiation.encode(abeb, true);
					totalLen += len;
					abeb.getContext().eventDispatcher.endElement("context_negotiation", -1);
					break;
				}
				case 5:
				{
					Asn1ObjectIdentifier transferSyntax = (Asn1ObjectIdentifier) getElement();
					abeb.getContext().eventDispatcher.startElement("transfer_syntax", -1);
					len = transferSyntax.encode(abeb, false);
					len += abeb.encodeTagAndLength((short) 128, (short) 0, 4, len);
					totalLen += len;
					abeb.getContext().eventDispatcher.endElement("transfer_syntax", -1);
					break;
				}
				case 6:
				{
					Asn1Null fixedValue = (Asn1Null) getElement();
					abeb.getContext().eventDispatcher.startElement("fixed", -1);
					len = fixedValue.encode(abeb, false);
					len += abeb.encodeTagAndLength((short) 128, (short) 0, 5, len);
					totalLen += len;
					abeb.getContext().eventDispatcher.endElement("fixed", -1);
					break;
				}
				default:
					// Reached when choiceID is not between 1 and 6, for example when no
					// alternative was ever set.
					throw new Asn1InvalidChoiceOptionException();
			}
			if (b)
			{
				// The outer tag wraps the whole alternative, so it is added last with the summed
				// length.
				totalLen += abeb.encodeTagAndLength(ChoiceTag, totalLen);
			}
			return totalLen;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new[]
					{
						"com.garlabex.asn1j.runtime.Asn1Exception",
						"java.io.IOException"
					})]
		public override void encode(Asn1BerOutputStream abos, bool b)
		{
			// The stream is written front to back, so the outer tag goes first with an indefinite
			// length and is closed by an end-of-contents marker once the alternative is written.
			if (b)
			{
				abos.encodeTagAndIndefLen(ChoiceTag);
			}
			switch (choiceID)
			{
				case 1:
				{
					Asn1XerEmbeddedPDV_identification_syntaxes syntaxes =
						(Asn1XerEmbeddedPDV_identification_syntaxes) getElement();
					abos.getContext().eventDispatcher.startElement("syntaxes", -1);
					syntaxes.encode(abos, true);
					abos.getContext().eventDispatcher.endElement("syntaxes", -1);
					break;
				}
				case 2:
				{
					Asn1ObjectIdentifier syntax = (Asn1ObjectIdentifier) getElement();
					abos.getContext().eventDispatcher.startElement("syntax", -1);
					// Only the tag is written here; the implicit child call writes the length and
					// contents after it.
					abos.encodeTag((short) 128, (short) 0, 1);
					syntax.encode(abos, false);
					abos.getContext().eventDispatcher.endElement("syntax", -1);
					break;
				}
				case 3:
				{
					Asn1Integer contextId = (Asn1Integer) getElement();
					abos.getContext().eventDispatcher.startElement("presentation_context_id", -1);
					abos.encodeTag((short) 128, (short) 0, 2);
					contextId.encode(abos, false);
					abos.getContext().eventDispatcher.endElement("presentation_context_id", -1);
					break;
				}
				case 4:
				{
					Asn1XerEmbeddedPDV_identification_context_negotiation negotiation =
						(Asn1XerEmbeddedPDV_identification_context_negotiation) getElement();
					abos.getContext().eventDispatcher.startElement("context_negotiation", -1);
					negotiation.encode(abos, true);
					abos.getContext().eventDispatcher.endElement("context_negotiation", -1);
					break;
				}
				case 5:
				{
					Asn1ObjectIdentifier transferSyntax = (Asn1ObjectIdentifier) getElement();
					abos.getContext().eventDispatcher.startElement("transfer_syntax", -1);
					abos.encodeTag((short) 128, (short) 0, 4);
					transferSyntax.encode(abos, false);
					abos.getContext().eventDispatcher.endElement("transfer_syntax", -1);
					break;
				}
				case 6:
				{
					Asn1Null fixedValue = (Asn1Null) getElement();
					abos.getContext().eventDispatcher.startElement("fixed", -1);
					abos.encodeTag((short) 128, (short) 0, 5);
					fixedValue.encode(abos, false);
					abos.getContext().eventDispatcher.endElement("fixed", -1);
					break;
				}
				default:
					throw new Asn1InvalidChoiceOptionException();
			}
			if (b)
			{
				abos.encodeEOC();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new[]
					{
						"com.garlabex.asn1j.runtime.Asn1Exception",
						"java.io.IOException"
					})]
		public override void decode(Asn1PerDecodeBuffer apdb)
		{
			// Reads the alternative index, 0 to 5, with bound 6, and stores it plus one so
			// choiceID keeps the 1 to 6 numbering used elsewhere.
			int index = (int) apdb.decodeConsWholeNumber((long) 6, "index");
			choiceID = index + 1;
			switch (index)
			{
				case 0:
				{
					Asn1XerEmbeddedPDV_identification_syntaxes syntaxes = new Asn1XerEmbeddedPDV_identification_syntaxes();
					syntaxes.decode(apdb);
					element = syntaxes;
					break;
				}
				case 1:
				{
					Asn1ObjectIdentifier syntax = new Asn1ObjectIdentifier();
					syntax.decode(apdb);
					element = syntax;
					break;
				}
				case 2:
				{
					Asn1Integer contextId = new Asn1Integer();
					contextId.decode(apdb);
					element = contextId;
					break;
				}
				case 3:
				{
					Asn1XerEmbeddedPDV_identification_context_negotiation negotiation = new Asn1XerEmbeddedPDV_identification_context_negotiation();
					negotiation.decode(apdb);
					element = negotiation;
					break;
				}
				case 4:
				{
					Asn1ObjectIdentifier transferSyntax = new Asn1ObjectIdentifier();
					transferSyntax.decode(apdb);
					element = transferSyntax;
					break;
				}
				case 5:
				{
					// The fixed alternative decodes into the shared Asn1Null.NullInstance rather
					// than a new object.
					Asn1Null fixedValue = Asn1Null.NullInstance;
					fixedValue.decode(apdb);
					element = fixedValue;
					break;
				}
				default:
					// Reached only when the decoded index is 6 or more.
					throw new Asn1InvalidChoiceOptionException(apdb, index);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new[]
					{
						"com.garlabex.asn1j.runtime.Asn1Exception",
						"java.io.IOException"
					})]
		public override void encode(Asn1PerEncodeBuffer apeb)
		{
			// Writes choiceID minus one with bound 6, the inverse of the PER decode above;
			// choiceID 4 writes index 3.
			apeb.encodeConsWholeNumber((long) (choiceID - 1), (long) 6, "index");
			apeb.getContext().eventDispatcher.startElement("getElemName()", -1);
			switch (choiceID)
			{
				case 1:
					((Asn1XerEmbeddedPDV_identification_syntaxes) element).encode(apeb);
					break;
				case 2:
					((Asn1ObjectIdentifier) element).encode(apeb);
					break;
				case 3:
					((Asn1Integer) element).encode(apeb);
					break;
				case 4:
					((Asn1XerEmbeddedPDV_identification_context_negotiation) element).encode(apeb);
					break;
				case 5:
					((Asn1ObjectIdentifier) element).encode(apeb);
					break;
				case 6:
					((Asn1Null) element).encode(apeb);
					break;
				default:
					throw new Asn1InvalidChoiceOptionException();
			}
			apeb.getContext().eventDispatcher.endElement("getElemName()", -1);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new[]
					{
						"com.garlabex.asn1j.runtime.Asn1Exception",
						"java.io.IOException"
					})]
		public override void encode(Asn1XerEncoder axe, string str)
		{
			// A null name becomes "CHOICE"; an empty name writes no wrapping element and leaves
			// the indent level unchanged.
			if (ReferenceEquals(str, null))
			{
				str = "CHOICE";
			}
			if (((str).Length > 0))
			{
				axe.encodeStartElement(str);
				axe.incrLevel();
			}
			switch (choiceID)
			{
				case 1:
				{
					Asn1XerEmbeddedPDV_identification_syntaxes syntaxes =
						(Asn1XerEmbeddedPDV_identification_syntaxes) getElement();
					axe.getContext().eventDispatcher.startElement("syntaxes", -1);
					syntaxes.encode(axe, "syntaxes");
					axe.getContext().eventDispatcher.endElement("syntaxes", -1);
					break;
				}
				case 2:
				{
					Asn1ObjectIdentifier syntax = (Asn1ObjectIdentifier) getElement();
					axe.getContext().eventDispatcher.startElement("syntax", -1);
					syntax.encode(axe, "syntax");
					axe.getContext().eventDispatcher.endElement("syntax", -1);
					break;
				}
				case 3:
				{
					Asn1Integer contextId = (Asn1Integer) getElement();
					axe.getContext().eventDispatcher.startElement("presentation_context_id", -1);
					// The XER element names use hyphens while the dispatched event names keep
					// underscores.
					contextId.encode(axe, "presentation-context-id");
					axe.getContext().eventDispatcher.endElement("presentation_context_id", -1);
					break;
				}
				case 4:
				{
					Asn1XerEmbeddedPDV_identification_context_negotiation negotiation =
						(Asn1XerEmbeddedPDV_identification_context_negotiation) getElement();
					axe.getContext().eventDispatcher.startElement("context_negotiation", -1);
					negotiation.encode(axe, "context-negotiation");
					axe.getContext().eventDispatcher.endElement("context_negotiation", -1);
					break;
				}
				case 5:
				{
					Asn1ObjectIdentifier transferSyntax = (Asn1ObjectIdentifier) getElement();
					axe.getContext().eventDispatcher.startElement("transfer_syntax", -1);
					transferSyntax.encode(axe, "transfer-syntax");
					axe.getContext().eventDispatcher.endElement("transfer_syntax", -1);
					break;
				}
				case 6:
				{
					Asn1Null fixedValue = (Asn1Null) getElement();
					axe.getContext().eventDispatcher.startElement("fixed", -1);
					fixedValue.encode(axe, "fixed");
					axe.getContext().eventDispatcher.endElement("fixed", -1);
					break;
				}
				default:
					throw new Asn1InvalidChoiceOptionException();
			}
			// Closes the wrapper only under the same non-empty test used to open it, so start and
			// end stay balanced.
			if (((str).Length > 0))
			{
				axe.decrLevel();
				axe.encodeEndElement(str);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void print(java.io.PrintStream ps, string str, int i)
		{
			// Writes the name and an opening brace, then the chosen value one level deeper under
			// its alternative name; with no element set only the braces appear.
			indent(ps, i);
			ps.println(new java.lang.StringBuffer().append(str).append(" {").toString());
			if (!ReferenceEquals(element, null))
			{
				element.print(ps, getElemName(), i + 1);
			}
			indent(ps, i);
			ps.println("}");
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual Asn1XerSaxHandler getSaxHandler()
		{
			// The handler is built once, bound to this object, and re-initialised with Init(0) on
			// every call so each parse starts fresh.
			if (ReferenceEquals(this.saxHandler, null))
			{
				this.saxHandler = new EmbeddedPdvIdentificationHandler2(this);
			}
			this.saxHandler.Init(0);
			return this.saxHandler;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new[]
					{
						"com.garlabex.asn1j.runtime.Asn1Exception",
						"java.io.IOException"
					})]
		private void ParseXml(object reader, InputSource source)
		{
			// The reader argument must be an XMLReader; the shared handler is installed as both
			// content and error handler before parsing.
			XMLReader xmlReader = (XMLReader) reader;
			try
			{
				Asn1XerSaxHandler handler = getSaxHandler();
				handler.setXMLElemName(null);
				xmlReader.setContentHandler((ContentHandler) handler);
				xmlReader.setErrorHandler((ErrorHandler) handler);
				xmlReader.parse(source);
			}
			catch (SAXException ex)
			{
				// SAX failures surface as Asn1Exception carrying the SAX exception's text.
				throw new Asn1Exception(ex.toString());
			}
		}

		public override string getElemName()
		{
			// Maps choiceID to the alternative name used in print and in the dispatched events;
			// any other value gives "UNDEFINED".
			switch (choiceID)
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
			}
			return "UNDEFINED";
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Asn1XerEmbeddedPDV_identification(byte b, Asn1Type at)
		{
			// The byte is read as signed, so values 128 to 255 become negative choice indexes
			// before reaching setElement.
			int choiceIndex = ((sbyte) b);
			this.saxHandler = null;
			setElement(choiceIndex, at);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void set_syntaxes(Asn1XerEmbeddedPDV_identification_syntaxes axepdv)
		{
			setElement(1, axepdv);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void set_syntax(Asn1ObjectIdentifier aoı)
		{
			setElement(2, aoı);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void set_presentation_context_id(Asn1Integer aı)
		{
			setElement(3, aı);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void set_context_negotiation(Asn1XerEmbeddedPDV_identification_context_negotiation axepdv)
		{
			setElement(4, axepdv);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void set_transfer_syntax(Asn1ObjectIdentifier aoı)
		{
			setElement(5, aoı);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void set_fixed()
		{
			// Uses the shared Asn1Null.NullInstance as the value, since null carries no content.
			setElement(6, Asn1Null.NullInstance);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new[]
					{
						"com.garlabex.asn1j.runtime.Asn1Exception",
						"java.io.IOException"
					})]
		public override void decode(object obj, string str)
		{
			// The string is wrapped as a SAX InputSource, which treats it as a system identifier
			// rather than XML text.
			ParseXml(obj, new InputSource(str));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new[]
					{
						"com.garlabex.asn1j.runtime.Asn1Exception",
						"java.io.IOException"
					})]
		public override void decode(object obj, java.io.InputStream ıs)
		{
			ParseXml(obj, new InputSource(ıs));
		}


		static Asn1XerEmbeddedPDV_identification()
		{
			ChoiceTag = new Asn1Tag((short) 128, (short) 32, 0);
		}

		[HideFromJava]
		protected Asn1XerEmbeddedPDV_identification(SerializationInfo aa, StreamingContext ac): base(aa, ac)
		{
		}

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static Asn1Tag TAG
		{
			// Read-only access to the ChoiceTag value the static constructor set.
			[HideFromJava]
			get { return ChoiceTag; } 
		}
	}
}
