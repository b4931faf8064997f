/*
 * Represents a six-way ASN.1 choice and converts it between objects and BER or PER encodings.
 * Callers pick an alternative through a setter or the two-argument constructor, which store a
 * choice number and an element in the Asn1Choice base. The decode methods fill the same pair from
 * a buffer. Each codec dispatches on that number (1 to 6), or on the decoded tag for BER, and runs
 * the alternative's own codec, adding its tag where needed. Around each alternative it sends
 * startElement and endElement events, named after that alternative, to the context's event
 * dispatcher. The class's own tag is the static ChoiceTag, which the static constructor sets once.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using IKVM.Attributes;
using com.garlabex.asn1j.runtime;
namespace com.garlabex.asn1j.runtime
{
	[Serializable]
	public class Asn1CHARACTER_STRING_identification : com.garlabex.asn1j.runtime.Asn1Choice
	{
		/// <summary>
		/// Exposes the shared ChoiceTag, so callers read the same tag that the explicit-tagging
		/// paths of encode and decode use.
		/// </summary>
		public static com.garlabex.asn1j.runtime.Asn1Tag TAG
		{
			[HideFromJava]
			get
			{
				return com.garlabex.asn1j.runtime.Asn1CHARACTER_STRING_identification.ChoiceTag;
			}
		}
		/// <summary>
		/// Holds the tag written or matched when explicitTagging is true; the static constructor
		/// sets it before any instance can use it.
		/// </summary>
		internal static Asn1Tag ChoiceTag;
		/// <summary>
		/// These values are the choice numbers passed to setElement and matched in every switch: 1
		/// for syntaxes through 6 for fixed.
		/// </summary>
		public const byte _SYNTAXES = (byte)(1);
		public const byte _SYNTAX = (byte)(2);
		public const byte _PRESENTATION_CONTEXT_ID = (byte)(3);
		public const byte _CONTEXT_NEGOTIATION = (byte)(4);
		public const byte _TRANSFER_SYNTAX = (byte)(5);
		public const byte _FIXED = (byte)(6);
		private const long serialVersionUID = (long)(55L);
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Asn1CHARACTER_STRING_identification() : base()
		{
		}

		/// <summary>
		/// Stores the given element under the given choice number; the cast to sbyte leaves the
		/// values 1 to 6 unchanged.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Asn1CHARACTER_STRING_identification(byte choiceId, com.garlabex.asn1j.runtime.Asn1Type element) : base()
		{
			base.setElement((sbyte)choiceId, element);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void set_syntaxes(com.garlabex.asn1j.runtime.Asn1CHARACTER_STRING_identification_syntaxes value)
		{
			base.setElement(1, value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void set_syntax(com.garlabex.asn1j.runtime.Asn1ObjectIdentifier value)
		{
			base.setElement(2, value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void set_presentation_context_id(com.garlabex.asn1j.runtime.Asn1Integer value)
		{
			base.setElement(3, value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void set_context_negotiation(com.garlabex.asn1j.runtime.Asn1CHARACTER_STRING_identification_context_negotiation value)
		{
			base.setElement(4, value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void set_transfer_syntax(com.garlabex.asn1j.runtime.Asn1ObjectIdentifier value)
		{
			base.setElement(5, value);
		}

		/// <summary>
		/// The fixed alternative carries no value, so it stores the shared Asn1Null.NullInstance
		/// and never a new object.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void set_fixed()
		{
			base.setElement(6, com.garlabex.asn1j.runtime.Asn1Null.NullInstance);
		}

		/// <summary>
		/// Used by .NET serialization; the base constructor restores all of the state.
		/// </summary>
		[HideFromJava]
		protected Asn1CHARACTER_STRING_identification(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}

		/// <summary>
		/// Decodes a BER choice by reading the inner tag and picking the alternative whose tag
		/// matches. The fields on the outer ChoiceTag are consumed only when explicitTagging is
		/// true. Otherwise implicitLength is used as-is.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void decode(com.garlabex.asn1j.runtime.Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength)
		{
			int length = explicitTagging ? Asn1Type.matchTag(buffer, ChoiceTag) : implicitLength;
			Asn1Tag tag = new Asn1Tag();
			// Marks the position before the inner tag so that the constructed alternatives below
			// can rewind and let their own decoder read the tag again.
			buffer.mark(8);
			int elementLength = buffer.decodeTagAndLength(tag);
			int startCount = buffer.getByteCount();
			// The syntaxes and context_negotiation alternatives rewind and decode with explicit
			// tagging. The other four alternatives leave the tag consumed and decode only the
			// contents, using elementLength.
			if (tag.equals(128, 32, 0))
			{
				buffer.reset();
				buffer.getContext().eventDispatcher.startElement("syntaxes", -1);
				Asn1CHARACTER_STRING_identification_syntaxes syntaxes = new Asn1CHARACTER_STRING_identification_syntaxes();
				syntaxes.decode(buffer, true, elementLength);
				buffer.getContext().eventDispatcher.endElement("syntaxes", -1);
				base.setElement(1, syntaxes);
			}
			else if (tag.equals(128, 0, 1))
			{
				// The text of each primitive alternative (OID, integer or null) is passed to
				// invokeCharacters between the start and end events, so event listeners receive
				// the value.
				buffer.getContext().eventDispatcher.startElement("syntax", -1);
				Asn1ObjectIdentifier syntax = new Asn1ObjectIdentifier();
				syntax.decode(buffer, false, elementLength);
				buffer.invokeCharacters(syntax.toString());
				buffer.getContext().eventDispatcher.endElement("syntax", -1);
				base.setElement(2, syntax);
			}
			else if (tag.equals(128, 0, 2))
			{
				buffer.getContext().eventDispatcher.startElement("presentation_context_id", -1);
				Asn1Integer contextId = new Asn1Integer();
				contextId.decode(buffer, false, elementLength);
				buffer.invokeCharacters(contextId.toString());
				buffer.getContext().eventDispatcher.endElement("presentation_context_id", -1);
				base.setElement(3, contextId);
			}
			else if (tag.equals(128, 32, 3))
			{
				buffer.reset();
				buffer.getContext().eventDispatcher.startElement("context_negotiation", -1);
				Asn1CHARACTER_STRING_identification_context_negotiation negotiation = new Asn1CHARACTER_STRING_identification_context_negotiation();
				negotiation.decode(buffer, true, elementLength);
				buffer.getContext().eventDispatcher.endElement("context_negotiation", -1);
				base.setElement(4, negotiation);
			}
			else if (tag.equals(128, 0, 4))
			{
				buffer.getContext().eventDispatcher.startElement("transfer_syntax", -1);
				Asn1ObjectIdentifier transferSyntax = new Asn1ObjectIdentifier();
				transferSyntax.decode(buffer, false, elementLength);
				buffer.invokeCharacters(transferSyntax.toString());
				buffer.getContext().eventDispatcher.endElement("transfer_syntax", -1);
				base.setElement(5, transferSyntax);
			}
			else if (tag.equals(128, 0, 5))
			{
				buffer.getContext().eventDispatcher.startElement("fixed", -1);
				Asn1Null fixedValue = new Asn1Null();
				fixedValue.decode(buffer, false, elementLength);
				buffer.invokeCharacters(fixedValue.toString());
				buffer.getContext().eventDispatcher.endElement("fixed", -1);
				base.setElement(6, fixedValue);
			}
			else
			{
				// Any tag that matches none of the six alternatives fails here, before any element
				// is stored.
				throw new Asn1InvalidChoiceOptionException(buffer, tag);
			}
			// Compares the bytes counted since just after the inner tag and length with the
			// declared length. For example, a declared length of 5 with 4 bytes read throws
			// Asn1InvalidLengthException. The -9999 value bypasses this check.
			int consumed = buffer.getByteCount() - startCount;
			if (elementLength != -9999 && elementLength != consumed)
			{
				throw new Asn1InvalidLengthException();
			}
			// When the outer length came back as -9999 under explicit tagging, decoding ends by
			// matching the Asn1Tag.azk tag after the contents.
			if (explicitTagging && length == -9999)
			{
				Asn1Type.matchTag(buffer, Asn1Tag.azk);
			}
		}

		/// <summary>
		/// Encodes into a BER buffer and returns the number of bytes the element adds. For a
		/// primitive alternative, the contents are encoded first. The context tag and length are
		/// then added using that content length, and the returned total counts both parts.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int encode(com.garlabex.asn1j.runtime.Asn1BerEncodeBuffer buffer, bool explicitTagging)
		{
			int length;
			switch (this.choiceID)
			{
				case 1:
				{
					Asn1CHARACTER_STRING_identification_syntaxes syntaxes = (Asn1CHARACTER_STRING_identification_syntaxes)this.getElement();
					buffer.getContext().eventDispatcher.startElement("syntaxes", -1);
					length = syntaxes.encode(buffer, true);
					buffer.getContext().eventDispatcher.endElement("syntaxes", -1);
					break;
				}

				case 2:
				{
					Asn1ObjectIdentifier syntax = (Asn1ObjectIdentifier)this.getElement();
					buffer.getContext().eventDispatcher.startElement("syntax", -1);
					length = syntax.encode(buffer, false);
					// For example, an OID whose contents take 3 bytes gets a tag and length sized
					// for 3. The bytes those add are summed into length, so the returned total
					// covers them as well.
					length += buffer.encodeTagAndLength(128, 0, 1, length);
					buffer.getContext().eventDispatcher.endElement("syntax", -1);
					break;
				}

				case 3:
				{
					Asn1Integer contextId = (Asn1Integer)this.getElement();
					buffer.getContext().eventDispatcher.startElement("presentation_context_id", -1);
					length = contextId.encode(buffer, false);
					length += buffer.encodeTagAndLength(128, 0, 2, length);
					buffer.getContext().eventDispatcher.endElement("presentation_context_id", -1);
					break;
				}

				case 4:
				{
					Asn1CHARACTER_STRING_identification_context_negotiation negotiation = (Asn1CHARACTER_STRING_identification_context_negotiation)this.getElement();
					buffer.getContext().eventDispatcher.startElement("context_negotiation", -1);
					length = negotiation.encode(buffer, true);
					buffer.getContext().eventDispatcher.endElement("context_negotiation", -1);
					break;
				}

				case 5:
				{
					Asn1ObjectIdentifier transferSyntax = (Asn1ObjectIdentifier)this.getElement();
					buffer.getContext().eventDispatcher.startElement("transfer_syntax", -1);
					length = transferSyntax.encode(buffer, false);
					length += buffer.encodeTagAndLength(128, 0, 4, length);
					buffer.getContext().eventDispatcher.endElement("transfer_syntax", -1);
					break;
				}

				case 6:
				{
					Asn1Null fixedValue = (Asn1Null)this.getElement();
					buffer.getContext().eventDispatcher.startElement("fixed", -1);
					length = fixedValue.encode(buffer, false);
					length += buffer.encodeTagAndLength(128, 0, 5, length);
					buffer.getContext().eventDispatcher.endElement("fixed", -1);
					break;
				}

				default:
				{
					throw new Asn1InvalidChoiceOptionException();
				}
			}
			// Adds the outer ChoiceTag with the full inner length only when explicit tagging is
			// asked for; with implicit tagging the caller supplies the tag.
			if (explicitTagging)
			{
				length += buffer.encodeTagAndLength(ChoiceTag, length);
			}
			return length;
		}

		/// <summary>
		/// Streams the BER encoding without knowing any length ahead. Each tag is written before
		/// its contents, and under explicit tagging the outer ChoiceTag is closed with encodeEOC.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void encode(com.garlabex.asn1j.runtime.Asn1BerOutputStream stream, bool explicitTagging)
		{
			if (explicitTagging)
			{
				// Opens the outer tag with an indefinite length, which the encodeEOC call after
				// the switch closes. The two calls must stay paired.
				stream.encodeTagAndIndefLen(ChoiceTag);
			}
			switch (this.choiceID)
			{
				case 1:
				{
					Asn1CHARACTER_STRING_identification_syntaxes syntaxes = (Asn1CHARACTER_STRING_identification_syntaxes)this.getElement();
					stream.getContext().eventDispatcher.startElement("syntaxes", -1);
					syntaxes.encode(stream, true);
					stream.getContext().eventDispatcher.endElement("syntaxes", -1);
					break;
				}

				case 2:
				{
					Asn1ObjectIdentifier syntax = (Asn1ObjectIdentifier)this.getElement();
					stream.getContext().eventDispatcher.startElement("syntax", -1);
					stream.encodeTag(128, 0, 1);
					syntax.encode(stream, false);
					stream.getContext().eventDispatcher.endElement("syntax", -1);
					break;
				}

				case 3:
				{
					Asn1Integer contextId = (Asn1Integer)this.getElement();
					stream.getContext().eventDispatcher.startElement("presentation_context_id", -1);
					stream.encodeTag(128, 0, 2);
					contextId.encode(stream, false);
					stream.getContext().eventDispatcher.endElement("presentation_context_id", -1);
					break;
				}

				case 4:
				{
					Asn1CHARACTER_STRING_identification_context_negotiation negotiation = (Asn1CHARACTER_STRING_identification_context_negotiation)this.getElement();
					stream.getContext().eventDispatcher.startElement("context_negotiation", -1);
					negotiation.encode(stream, true);
					stream.getContext().eventDispatcher.endElement("context_negotiation", -1);
					break;
				}

				case 5:
				{
					Asn1ObjectIdentifier transferSyntax = (Asn1ObjectIdentifier)this.getElement();
					stream.getContext().eventDispatcher.startElement("transfer_syntax", -1);
					stream.encodeTag(128, 0, 4);
					transferSyntax.encode(stream, false);
					stream.getContext().eventDispatcher.endElement("transfer_syntax", -1);
					break;
				}

				case 6:
				{
					Asn1Null fixedValue = (Asn1Null)this.getElement();
					stream.getContext().eventDispatcher.startElement("fixed", -1);
					stream.encodeTag(128, 0, 5);
					fixedValue.encode(stream, false);
					stream.getContext().eventDispatcher.endElement("fixed", -1);
					break;
				}

				default:
				{
					throw new Asn1InvalidChoiceOptionException();
				}
			}
			if (explicitTagging)
			{
				stream.encodeEOC();
			}
		}

		/// <summary>
		/// Decodes a PER choice. The index comes first and selects the alternative, then that
		/// alternative's contents follow, all inside one start/end event pair named through
		/// getElemName.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void decode(com.garlabex.asn1j.runtime.Asn1PerDecodeBuffer buffer)
		{
			// Reads a constrained index bounded by 6 and converts it to a choice number. For
			// example, index 2 becomes choiceID 3, which is presentation_context_id. An index
			// outside 0 to 5 throws.
			int index = (int)buffer.decodeConsWholeNumber((long)(6), "index");
			this.choiceID = index + 1;
			buffer.getContext().eventDispatcher.startElement(this.getElemName(), -1);
			switch (index)
			{
				case 0:
				{
					Asn1CHARACTER_STRING_identification_syntaxes syntaxes = new Asn1CHARACTER_STRING_identification_syntaxes();
					syntaxes.decode(buffer);
					this.element = syntaxes;
					break;
				}

				case 1:
				{
					Asn1ObjectIdentifier syntax = new Asn1ObjectIdentifier();
					syntax.decode(buffer);
					buffer.invokeCharacters(syntax.toString());
					this.element = syntax;
					break;
				}

				case 2:
				{
					Asn1Integer contextId = new Asn1Integer();
					contextId.decode(buffer);
					buffer.invokeCharacters(contextId.toString());
					this.element = contextId;
					break;
				}

				case 3:
				{
					Asn1CHARACTER_STRING_identification_context_negotiation negotiation = new Asn1CHARACTER_STRING_identification_context_negotiation();
					negotiation.decode(buffer);
					this.element = negotiation;
					break;
				}

				case 4:
				{
					Asn1ObjectIdentifier transferSyntax = new Asn1ObjectIdentifier();
					transferSyntax.decode(buffer);
					buffer.invokeCharacters(transferSyntax.toString());
					this.element = transferSyntax;
					break;
				}

				case 5:
				{
					// Decodes into the shared Asn1Null.NullInstance instead of allocating, as
					// set_fixed also does.
					Asn1Null fixedValue = Asn1Null.NullInstance;
					fixedValue.decode(buffer);
					buffer.invokeCharacters(fixedValue.toString());
					this.element = fixedValue;
					break;
				}

				default:
				{
					throw new Asn1InvalidChoiceOptionException(buffer, index);
				}
			}
			buffer.getContext().eventDispatcher.endElement(this.getElemName(), -1);
		}

		/// <summary>
		/// Writes choiceID - 1 as the constrained index (choiceID 6 writes 5), then encodes the
		/// element's contents with no tag. This mirrors the PER decode.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void encode(com.garlabex.asn1j.runtime.Asn1PerEncodeBuffer buffer)
		{
			buffer.encodeConsWholeNumber((long)(this.choiceID - 1), (long)(6), "index");
			buffer.getContext().eventDispatcher.startElement(this.getElemName(), -1);
			switch (this.choiceID)
			{
				case 1:
				{
					Asn1CHARACTER_STRING_identification_syntaxes syntaxes = (Asn1CHARACTER_STRING_identification_syntaxes)this.element;
					syntaxes.encode(buffer);
					break;
				}

				case 2:
				{
					Asn1ObjectIdentifier syntax = (Asn1ObjectIdentifier)this.element;
					syntax.encode(buffer);
					break;
				}

				case 3:
				{
					Asn1Integer contextId = (Asn1Integer)this.element;
					contextId.encode(buffer);
					break;
				}

				case 4:
				{
					Asn1CHARACTER_STRING_identification_context_negotiation negotiation = (Asn1CHARACTER_STRING_identification_context_negotiation)this.element;
					negotiation.encode(buffer);
					break;
				}

				case 5:
				{
					Asn1ObjectIdentifier transferSyntax = (Asn1ObjectIdentifier)this.element;
					transferSyntax.encode(buffer);
					break;
				}

				case 6:
				{
					Asn1Null fixedValue = (Asn1Null)this.element;
					fixedValue.encode(buffer);
					break;
				}

				default:
				{
					throw new Asn1InvalidChoiceOptionException();
				}
			}
			buffer.getContext().eventDispatcher.endElement(this.getElemName(), -1);
		}

		/// <summary>
		/// Prints the name and braces at the given indent, and the element one level deeper under
		/// its alternative name. Nothing is printed inside the braces when no element is set.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void print(java.io.PrintStream stream, string name, int level)
		{
			this.indent(stream, level);
			stream.println(new java.lang.StringBuffer().append(name).append(" {").toString());
			if (this.element != null)
			{
				this.element.print(stream, this.getElemName(), level + 1);
			}
			this.indent(stream, level);
			stream.println("}");
		}

		/// <summary>
		/// Maps the choice number to the alternative name used in events and printing; an unset or
		/// unknown number yields "UNDEFINED".
		/// </summary>
		public override string getElemName()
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

		/// <summary>
		/// Runs once before any instance is used, giving ChoiceTag the value that TAG and the
		/// explicit-tagging paths rely on.
		/// </summary>
		static Asn1CHARACTER_STRING_identification()
		{
			com.garlabex.asn1j.runtime.Asn1CHARACTER_STRING_identification.ChoiceTag = new com.garlabex.asn1j.runtime.Asn1Tag(128, 32, 0);
		}
	}
}
