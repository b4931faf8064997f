/*
 * Holds two required values, an integer presentation context id and an object identifier transfer
 * syntax, and converts them to and from BER and PER. In BER the whole value carries the
 * constructed context tag [3], with the id under primitive tag [0] and the syntax under [1]; PER
 * uses no tags. Each decoder first clears both members with init, then reads them in order,
 * reporting start and end element events and the decoded text to the buffer's event dispatcher.
 * The BER buffer encoder writes the members in reverse order, each tag and length after its
 * contents. The stream encoder writes them in declaration order instead. Equality and hashing
 * cover both members and treat null members alike.
 */
using System;
using com.garlabex.asn1j.runtime;

namespace com.garlabex.asn1j.runtime
{
	//---------------------------------------------------------
	//-- C# RUNTIME COMPATIBILITY
	using System;
	[Serializable]
	//--
	//---------------------------------------------------------
	public class Asn1CHARACTER_STRING_identification_context_negotiation : Asn1Type
	{
		private const long serialVersionUID = 55L;

		private const short CONTEXT_SPECIFIC = 128;
		private const short PRIMITIVE = 0;
		private const short CONSTRUCTED = 32;
		/// <summary>
		/// Sentinel length that marks an indefinite-length encoding; the decoder skips member
		/// length checks for it and reads a closing end-of-contents tag.
		/// </summary>
		private const int INDEF_LENGTH = -9999;

		//---------------------------------------------------------
		//-- INITIALIZER

		//---------------------------------------------------------
		public virtual void  init()
		{
			// Clearing both members means a reused object never keeps values from an earlier
			// decode.
			presentation_context_id = null;
			transfer_syntax = null;
		}


		//---------------------------------------------------------
		//-- STATIC TAG

		//---------------------------------------------------------
		internal static Asn1Tag ContextTag = new Asn1Tag(CONTEXT_SPECIFIC, CONSTRUCTED, 3);

		//---------------------------------------------------------
		//-- MEMBER DEFINITIONS
		public Asn1Integer presentation_context_id;
		/// <summary>
		/// The buffer-based BER encoder and the PER encoder throw Asn1MissingRequiredException when
		/// either member is null.
		/// </summary>
		public Asn1ObjectIdentifier transfer_syntax;
		//---------------------------------------------------------


		//---------------------------------------------------------
		//-- CONSTRUCTORS
		public Asn1CHARACTER_STRING_identification_context_negotiation()
		{
			init();
		}

		//---------------------------------------------------------
		public Asn1CHARACTER_STRING_identification_context_negotiation(Asn1Integer presentation_context_id, Asn1ObjectIdentifier transfer_syntax)
		{
			this.presentation_context_id = presentation_context_id;
			this.transfer_syntax = transfer_syntax;
		}

		//---------------------------------------------------------
		public Asn1CHARACTER_STRING_identification_context_negotiation(long presentation_context_id, int[] transfer_syntax)
		{
			// Wraps the raw long and arc array in new runtime objects.
			this.presentation_context_id = new Asn1Integer(presentation_context_id);
			this.transfer_syntax = new Asn1ObjectIdentifier(transfer_syntax);
		}

		//---------------------------------------------------------
		//-- CODER FUNCTIONS

		public override void  decode(Asn1BerDecodeBuffer __b, bool __expTag, int __implicitLength)
		{
			bool __explicitTag = __expTag;
			// With an explicit tag, matchTag consumes the [3] tag and returns its content length,
			// or INDEF_LENGTH. Otherwise the caller has already read the tag and passes the length
			// in.
			int __implicit = __explicitTag ? matchTag(__b, ContextTag) : __implicitLength;

			init();

			// The context bounds the member reads to that length, and expired() later reports
			// whether any of it is left.
			Asn1BerDecodeContext context = new Asn1BerDecodeContext(__b, __implicit);

			IntHolder lenHolder = new IntHolder();

			//---------------------------------------------------------
			if (context.matchElemTag(CONTEXT_SPECIFIC, PRIMITIVE, 0, lenHolder, true))
			{
				// Byte position before the member, used below to check that its decode consumed
				// exactly the declared length.
				int elemStart = __b.getByteCount();

				__b.getContext().eventDispatcher.startElement("presentation_context_id", -1);
				presentation_context_id = new Asn1Integer();
				presentation_context_id.decode(__b, false, lenHolder.value);
				__b.invokeCharacters(presentation_context_id.ToString());
				__b.getContext().eventDispatcher.endElement("presentation_context_id", -1);

				int elemLen = __b.getByteCount() - elemStart;

				// For example, a [0] header that declares 2 bytes, followed by an integer decode
				// that reads 3, throws. Indefinite lengths skip this check.
				if (elemLen != lenHolder.value && lenHolder.value != INDEF_LENGTH)
				{
					throw new Asn1InvalidLengthException();
				}
			}
			else
			{
				// A first element that is not [0] means the required id is absent, so decoding
				// stops here.
				throw new Asn1MissingRequiredException(__b, "presentation_context_id");
			}

			//---------------------------------------------------------
			if (context.matchElemTag(CONTEXT_SPECIFIC, PRIMITIVE, 1, lenHolder, true))
			{
				int elemStart = __b.getByteCount();

				__b.getContext().eventDispatcher.startElement("transfer_syntax", -1);
				transfer_syntax = new Asn1ObjectIdentifier();
				transfer_syntax.decode(__b, false, lenHolder.value);
				__b.invokeCharacters(transfer_syntax.ToString());
				__b.getContext().eventDispatcher.endElement("transfer_syntax", -1);

				int elemLen = __b.getByteCount() - elemStart;

				if (elemLen != lenHolder.value && lenHolder.value != INDEF_LENGTH)
				{
					throw new Asn1InvalidLengthException();
				}
			}
			else
			{
				throw new Asn1MissingRequiredException(__b, "transfer_syntax");
			}

			//---------------------------------------------------------
			if (!context.expired())
			{
				// Content left after both members is only rejected when its next tag repeats [0]
				// or [1], which means a duplicate or out-of-order member. Any other tag is left
				// unread.
				Asn1Tag tag = __b.peekTag();
				if (tag.equals(CONTEXT_SPECIFIC, PRIMITIVE, 0) || tag.equals(CONTEXT_SPECIFIC, PRIMITIVE, 1))
				{
					throw new Asn1SeqOrderException();
				}
			}

			// An explicitly tagged value of indefinite length ends with an end-of-contents marker
			// that must be consumed here.
			if (__explicitTag && __implicit == INDEF_LENGTH)
			{
				matchTag(__b, Asn1Tag.EOC);
			}
		}


		//---------------------------------------------------------
		public override int encode(Asn1BerEncodeBuffer __b, bool __explicitTag)
		{
			// Running total of bytes written, returned so that an enclosing encoder can build its
			// own length.
			int __codelen = 0;
			int __lenlen;

			//---------------------------------------------------------

			if (transfer_syntax != null)
			{
				__b.getContext().eventDispatcher.startElement("transfer_syntax", -1);
				// The member is encoded without its own tag, so the [1] tag and length are added
				// afterwards with the contents' byte count.
				__lenlen = transfer_syntax.encode(__b, false);
				__lenlen += __b.encodeTagAndLength(CONTEXT_SPECIFIC, PRIMITIVE, 1, __lenlen);
				__codelen += __lenlen;

				__b.getContext().eventDispatcher.endElement("transfer_syntax", -1);
			}
			else
			{
				throw new Asn1MissingRequiredException("transfer_syntax");
			}


			//---------------------------------------------------------
			if (presentation_context_id != null)
			{
				__b.getContext().eventDispatcher.startElement("presentation_context_id", -1);
				__lenlen = presentation_context_id.encode(__b, false);
				__lenlen += __b.encodeTagAndLength(CONTEXT_SPECIFIC, PRIMITIVE, 0, __lenlen);
				__codelen += __lenlen;

				__b.getContext().eventDispatcher.endElement("presentation_context_id", -1);
			}
			else
			{
				throw new Asn1MissingRequiredException("presentation_context_id");
			}


			//---------------------------------------------------------
			if (__explicitTag)
			{
				// Worked example: 3 syntax bytes plus a 2-byte header make 5, and 1 id byte plus 2
				// make 3. That gives __codelen 8, and the outer [3] header adds 2, for a return of
				// 10.
				__codelen += __b.encodeTagAndLength(TAG, __codelen);
			}

			return __codelen;
		}


		//---------------------------------------------------------
		public override void encode(Asn1BerOutputStream __b, bool __explicitTag)
		{
			// The stream form cannot know the total size ahead of time, so the outer tag gets an
			// indefinite length that is closed by the EOC at the end.
			if (__explicitTag)
			{
				__b.encodeTagAndIndefLen(TAG);
			}

			//---------------------------------------------------------
			__b.getContext().eventDispatcher.startElement("presentation_context_id", -1);
			// Only the [0] tag is written here, before the member's own untagged encode.
			__b.encodeTag(CONTEXT_SPECIFIC, PRIMITIVE, 0);
			presentation_context_id.encode(__b, false);

			__b.getContext().eventDispatcher.endElement("presentation_context_id", -1);

			//---------------------------------------------------------
			__b.getContext().eventDispatcher.startElement("transfer_syntax", -1);
			__b.encodeTag(CONTEXT_SPECIFIC, PRIMITIVE, 1);
			transfer_syntax.encode(__b, false);

			__b.getContext().eventDispatcher.endElement("transfer_syntax", -1);

			if (__explicitTag)
			{
				__b.encodeEOC();
			}
		}


		//---------------------------------------------------------
		public override void decode(Asn1PerDecodeBuffer __b)
		{
			// PER carries no tags, so members are read strictly in declaration order, the same
			// order the PER encoder writes them.
			init();

			__b.getContext().eventDispatcher.startElement("presentation_context_id", -1);
			presentation_context_id = new Asn1Integer();
			presentation_context_id.decode(__b);
			__b.invokeCharacters(presentation_context_id.ToString());
			__b.getContext().eventDispatcher.endElement("presentation_context_id", -1);

			__b.getContext().eventDispatcher.startElement("transfer_syntax", -1);
			transfer_syntax = new Asn1ObjectIdentifier();
			transfer_syntax.decode(__b);
			__b.invokeCharacters(transfer_syntax.ToString());
			__b.getContext().eventDispatcher.endElement("transfer_syntax", -1);

		}


		//---------------------------------------------------------
		public override void encode(Asn1PerEncodeBuffer __b)
		{
			// This order must match decode(Asn1PerDecodeBuffer), since PER has no tags to tell the
			// members apart.
			if (presentation_context_id != null)
			{
				__b.getContext().eventDispatcher.startElement("presentation_context_id", -1);
				presentation_context_id.encode(__b);
				__b.getContext().eventDispatcher.endElement("presentation_context_id", -1);
			}
			else
			{
				throw new Asn1MissingRequiredException("presentation_context_id");
			}

			if (transfer_syntax != null)
			{
				__b.getContext().eventDispatcher.startElement("transfer_syntax", -1);
				transfer_syntax.encode(__b);
				__b.getContext().eventDispatcher.endElement("transfer_syntax", -1);
			}
			else
			{
				throw new Asn1MissingRequiredException("transfer_syntax");
			}

		}

		public override bool equals(object obj)
		{
			// Same reference short-circuits. Any other type, null included, fails the type test
			// below.
			if (this == obj)
				return true;
			if (!(obj is Asn1CHARACTER_STRING_identification_context_negotiation))
				return false;

			Asn1CHARACTER_STRING_identification_context_negotiation other = (Asn1CHARACTER_STRING_identification_context_negotiation) obj;
			// Each member is compared null-safely: two nulls match, and one null against a value
			// does not.
			if (presentation_context_id == null)
			{
				if (other.presentation_context_id != null)
					return false;
			}
			else if (!presentation_context_id.equals(other.presentation_context_id))
				return false;

			if (transfer_syntax == null)
			{
				if (other.transfer_syntax != null)
					return false;
			}
			else if (!transfer_syntax.equals(other.transfer_syntax))
				return false;

			return true;
		}

		public override int hashCode()
		{
			// Members are combined with multiplier 31, and null members are skipped. For example,
			// member hashes 5 and 7 give 31*1+5=36, then 31*36+7=1123.
			int result = 1;
			if (presentation_context_id != null)
				result = 31 * result + presentation_context_id.hashCode();
			if (transfer_syntax != null)
				result = 31 * result + transfer_syntax.hashCode();
			return result;
		}



		//---------------------------------------------------------
		public override void print(java.io.PrintStream ps, String name, int indentLevel)
		{
			// Prints the name and a brace, then each non-null member one indent level deeper, then
			// the closing brace at the original level.
			indent(ps, indentLevel);
			ps.println(name + " {");


			if (presentation_context_id != null)
				presentation_context_id.print(ps, "presentation_context_id", indentLevel + 1);

			if (transfer_syntax != null)
				transfer_syntax.print(ps, "transfer_syntax", indentLevel + 1);


			indent(ps, indentLevel);
			ps.println("}");
		}

		//---------------------------------------------------------
		//-- C# RUNTIME COMPATIBILITY
		public static Asn1Tag TAG
		{
			get
			{
				// Both encoders use this tag for explicit tagging, while decode matches ContextTag
				// directly.
				return ContextTag;
			}
		}
		/// <summary>
		/// Deserialization constructor; all state is restored by the base class.
		/// </summary>
		protected Asn1CHARACTER_STRING_identification_context_negotiation(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context):base(info, context)
		{
		}
		//--
		//---------------------------------------------------------
	}
}
