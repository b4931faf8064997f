/*
 * Represents a two-field ASN.1 SEQUENCE (an integer and an object identifier, context tags [0] and
 * [1]) and converts it to and from BER and PER. BER decoding reads the outer tag if asked, then
 * each field's tag, length and content in order, checking that each field used exactly its
 * declared byte count. The BER buffer encoder writes the fields in the reverse order from the BER
 * stream encoder. Every codec method reports each field to the buffer context's event dispatcher
 * through start/end element calls, and the decoders also pass the field's text form to the
 * characters listener. Both fields are required: the buffer and PER encoders throw when either is
 * null, and the decoders throw when either is absent.
 */
using System;
using System.Runtime.Serialization;
using com.garlabex.asn1j.runtime;

namespace com.garlabex.asn1j.runtime
{
	/**
	*
	*  <code><pre>
	*
	*  identification-context-negotiation SEQUENCE {
	*      presentation-context-id [0] INTEGER,
	*      transfer-syntax [1] OBJECT IDENTIFIER
	*  }
	*
	*  </pre></code>
	*
	*/
	[Serializable()]
	public class Asn1EmbeddedPDV_identification_context_negotiation : Asn1Type
	{
		const long serialVersionUID = 55L;

		/// <summary>
		/// BER identifier bits: 128 marks the context-specific class, 32 the constructed form, 0
		/// the primitive form.
		/// </summary>
		private const short ContextClass = 128;
		private const short Primitive = 0;
		private const short Constructed = 32;
		/// <summary>
		/// Length value treated as indefinite; when a decoded length equals it, the consumed-byte
		/// check is skipped and, for an explicit tag, a closing tag is matched.
		/// </summary>
		private const int IndefiniteLength = -9999;

		/// <summary>
		/// Outer tag [3], context class, constructed; used whenever explicitTag is true and exposed
		/// through TAG.
		/// </summary>
		internal static Asn1Tag EmbeddedPdvTag = new Asn1Tag(ContextClass, Constructed, 3);

		// Element instance variables
		public Asn1Integer presentation_context_id;
		public Asn1ObjectIdentifier transfer_syntax;

		/**
		* Constructor.  Clears the instance variables by calling init().
		*/
		public Asn1EmbeddedPDV_identification_context_negotiation() {
			init();
		}

		/// <summary>
		/// Serialization constructor; it does not call init, so the fields come only from what the
		/// base restores.
		/// </summary>
		protected Asn1EmbeddedPDV_identification_context_negotiation(SerializationInfo info, StreamingContext context) : base(info, context) {
		}

		/**
		* Decode a constructed ASN.1 BER type.
		*/
		public override void decode(Asn1BerDecodeBuffer buffer, bool explicitTag, int implicitLen) {
			// With an explicit tag the outer tag is matched and its length taken from the buffer;
			// otherwise the caller supplies the length.
			int localLen = explicitTag ? matchTag(buffer, EmbeddedPdvTag) : implicitLen;
			// Fields are reset first, so a decode that throws part way leaves only the fields read
			// before the failure.
			init();

			// The context bounds element matching to localLen bytes, so the checks below can tell
			// whether content remains.
			Asn1BerDecodeContext context = new Asn1BerDecodeContext(buffer, localLen);
			IntHolder elemLen = new IntHolder();
			int totalBytes, elemBytes;

			// Field [0] must come first; any other tag here is reported as a missing required
			// element.
			if (context.matchElemTag(ContextClass, Primitive, 0, elemLen, true)) {
				totalBytes = buffer.getByteCount();
				buffer.getContext().eventDispatcher.startElement("presentation_context_id", -1);
				presentation_context_id = new Asn1Integer();
				presentation_context_id.decode(buffer, false, elemLen.value);
				buffer.invokeCharacters(presentation_context_id.toString()); //call CharactersListener
				buffer.getContext().eventDispatcher.endElement("presentation_context_id", -1);
				// Bytes consumed by the element decode; e.g. a declared length 2 with 3 bytes read
				// throws.
				elemBytes = buffer.getByteCount() - totalBytes;
				if (elemBytes != elemLen.value && elemLen.value != IndefiniteLength) {
					throw new Asn1InvalidLengthException();
				}
			} else {
				throw new Asn1MissingRequiredException(buffer, "presentation_context_id");
			}
			if (context.matchElemTag(ContextClass, Primitive, 1, elemLen, true)) {
				totalBytes = buffer.getByteCount();
				buffer.getContext().eventDispatcher.startElement("transfer_syntax", -1);
				transfer_syntax = new Asn1ObjectIdentifier();
				transfer_syntax.decode(buffer, false, elemLen.value);
				buffer.invokeCharacters(transfer_syntax.toString()); //call CharactersListener
				buffer.getContext().eventDispatcher.endElement("transfer_syntax", -1);
				elemBytes = buffer.getByteCount() - totalBytes;
				if (elemBytes != elemLen.value && elemLen.value != IndefiniteLength) {
					throw new Asn1InvalidLengthException();
				}
			} else {
				throw new Asn1MissingRequiredException(buffer, "transfer_syntax");
			}
			// Content left after both fields that starts with [0] or [1] means a repeated or
			// misordered field, and decoding fails.
			if (!context.expired()) {
				Asn1Tag tag = buffer.peekTag();
				if (tag.equals(ContextClass, Primitive, 0) ||
					tag.equals(ContextClass, Primitive, 1)) {
					throw new Asn1SeqOrderException();
				}
			}
			if (explicitTag) {
				// For an indefinite outer length the sequence ends with a tag rather than a byte
				// count, so that tag is consumed here.
				if (localLen == IndefiniteLength) {
					matchTag(buffer, Asn1Tag.azk);
				}
			}
		}

		/**
		* Encode as a constructed ASN.1 type.
		*/
		public override int encode(Asn1BerEncodeBuffer buffer, bool explicitTag) {
			int totalLen = 0;
			int elemLen;

			// Each field's content is encoded before its tag and length, because
			// encodeTagAndLength needs the content's byte count.
			if (transfer_syntax != null) {
				buffer.getContext().eventDispatcher.startElement("transfer_syntax", -1);
				elemLen = transfer_syntax.encode(buffer, false);
				// elemLen becomes the content length plus the tag and length bytes, e.g. 3 content
				// bytes plus 2 header bytes give 5.
				elemLen += buffer.encodeTagAndLength(ContextClass, Primitive, 1, elemLen);
				totalLen += elemLen;
				buffer.getContext().eventDispatcher.endElement("transfer_syntax", -1);
			} else {
				throw new Asn1MissingRequiredException("transfer_syntax");
			}
			if (presentation_context_id != null) {
				buffer.getContext().eventDispatcher.startElement("presentation_context_id", -1);
				elemLen = presentation_context_id.encode(buffer, false);
				elemLen += buffer.encodeTagAndLength(ContextClass, Primitive, 0, elemLen);
				totalLen += elemLen;
				buffer.getContext().eventDispatcher.endElement("presentation_context_id", -1);
			} else {
				throw new Asn1MissingRequiredException("presentation_context_id");
			}
			// The outer [3] header wraps totalLen, the sum of both complete fields.
			if (explicitTag) {
				totalLen += buffer.encodeTagAndLength(EmbeddedPdvTag, totalLen);
			}
			// Returns the total number of bytes this call wrote, including the outer header when
			// explicitTag is true.
			return totalLen;
		}

		/**
		* Encode as a constructed ASN.1 type in an encode stream using BER.
		*/
		public override void encode(Asn1BerOutputStream obuffer, bool explicitTag) {
			// The stream form opens the outer tag with an indefinite length and closes it with
			// encodeEOC, so the total length is never computed.
			if (explicitTag) {
				obuffer.encodeTagAndIndefLen(EmbeddedPdvTag);
			}
			// Unlike the buffer encoder, this path writes [0] then [1] and does not check for null
			// fields.
			obuffer.getContext().eventDispatcher.startElement("presentation_context_id", -1);
			obuffer.encodeTag(ContextClass, Primitive, 0);
			presentation_context_id.encode(obuffer, false);
			obuffer.getContext().eventDispatcher.endElement("presentation_context_id", -1);
			obuffer.getContext().eventDispatcher.startElement("transfer_syntax", -1);
			obuffer.encodeTag(ContextClass, Primitive, 1);
			transfer_syntax.encode(obuffer, false );
			obuffer.getContext().eventDispatcher.endElement("transfer_syntax", -1);
			if (explicitTag) {
				obuffer.encodeEOC();
			}
		}

		public static Asn1Tag TAG {
			get { return EmbeddedPdvTag; }
		}

		/**
		* Decode as an unconstrained type.
		*/
		public override void decode(Asn1PerDecodeBuffer buffer) {
			// PER carries no tags or lengths for this sequence here; the two fields are read back
			// in the fixed order [0] then [1].
			init();

			buffer.getContext().eventDispatcher.startElement("presentation_context_id", -1);
			presentation_context_id = new Asn1Integer();
			presentation_context_id.decode(buffer);
			buffer.invokeCharacters(presentation_context_id.toString()); //call CharactersListener
			buffer.getContext().eventDispatcher.endElement("presentation_context_id", -1);
			buffer.getContext().eventDispatcher.startElement("transfer_syntax", -1);
			transfer_syntax = new Asn1ObjectIdentifier();
			transfer_syntax.decode(buffer);
			buffer.invokeCharacters(transfer_syntax.toString()); //call CharactersListener
			buffer.getContext().eventDispatcher.endElement("transfer_syntax", -1);
		}

		/**
		* Encode as an unconstrained type.
		*/
		public override void encode(Asn1PerEncodeBuffer buffer) {
			// Order must match the PER decoder: presentation_context_id before transfer_syntax.
			if (presentation_context_id != null) {
				buffer.getContext().eventDispatcher.startElement("presentation_context_id", -1);
				presentation_context_id.encode(buffer);
				buffer.getContext().eventDispatcher.endElement("presentation_context_id", -1);
			} else {
				throw new Asn1MissingRequiredException("presentation_context_id");
			}
			if (transfer_syntax != null) {
				buffer.getContext().eventDispatcher.startElement("transfer_syntax", -1);
				transfer_syntax.encode(buffer);
				buffer.getContext().eventDispatcher.endElement("transfer_syntax", -1);
			} else {
				throw new Asn1MissingRequiredException("transfer_syntax");
			}
		}

		/**
		* Initialize instance variables.
		* @see Asn1EmbeddedPDV_identification_context_negotiation
		*/
		public virtual void init() {
			// Null marks a field as unset; encoders throw on it and equals, hashCode and print
			// treat it as absent.
			presentation_context_id = null;
			transfer_syntax = null;
		}

		/**
		* Constructor.  Initializes instance variables.
		* @see Asn1EmbeddedPDV_identification_context_negotiation
		*/
		public Asn1EmbeddedPDV_identification_context_negotiation(Asn1Integer presentation_context_id,Asn1ObjectIdentifier transfer_syntax) {
			this.presentation_context_id = presentation_context_id;
			this.transfer_syntax = transfer_syntax;
		}

		/**
		* Constructor.  Initializes instance variables.
		* @see Asn1EmbeddedPDV_identification_context_negotiation
		*/
		public Asn1EmbeddedPDV_identification_context_negotiation(long presentation_context_id_ln,int[] transfer_syntax_ar) {
			// Wraps raw values: the long becomes the integer field and the int array the object
			// identifier's components.
			presentation_context_id = new Asn1Integer(presentation_context_id_ln);
			transfer_syntax = new Asn1ObjectIdentifier(transfer_syntax_ar);
		}

		/**
		* Checks if object passed is equal to
		* Asn1EmbeddedPDV_identification_context_negotiation object.
		* @return true if objects are equal, false if not.
		*/
		public override bool equals(object obj) {
			// Same reference is equal; otherwise the other object must be this type and each field
			// must match, with two nulls counting as a match.
			if ((object)this == obj) {
				return true;
			}
			if (!(obj is Asn1EmbeddedPDV_identification_context_negotiation)) {
				return false;
			}
			Asn1EmbeddedPDV_identification_context_negotiation val = (Asn1EmbeddedPDV_identification_context_negotiation)obj;
			if (presentation_context_id == null) {
				if (val.presentation_context_id != null) {
					return false;
				}
			} else if (!presentation_context_id.equals(val.presentation_context_id)) {
				return false;
			}
			if (transfer_syntax == null) {
				if (val.transfer_syntax != null) {
					return false;
				}
			} else if (!transfer_syntax.equals(val.transfer_syntax)) {
				return false;
			}
			return true;
		}

		/**
		* Computes the Hash code value of the object.
		* @return The Hash value of the Sequence.
		*/
		public override int hashCode() {
			// Starts at 1 and folds in each non-null field by 31 * th + hash; with field hashes 2
			// and 5: 31 * 1 + 2 = 33, then 31 * 33 + 5 = 1028.
			int th = 1;
			if (presentation_context_id != null) {
				th = 31 * th + presentation_context_id.hashCode();
			}
			if (transfer_syntax != null) {
				th = 31 * th + transfer_syntax.hashCode();
			}
			return th;
		}

		/**
		* Prints the Sequence object to an output stream.
		*/
		public override void print(java.io.PrintStream ps,String str,int indentVal) {
			// Prints the label and an opening brace, each set field one indent level deeper, then
			// the closing brace at the original indent.
			indent(ps, indentVal);
			ps.println(str + " {");
			if (presentation_context_id != null) {
				presentation_context_id.print(ps, "presentation_context_id", indentVal + 1);
			}
			if (transfer_syntax != null) {
				transfer_syntax.print(ps, "transfer_syntax", indentVal + 1);
			}
			indent(ps, indentVal);
			ps.println("}");
		}
	}
}
