/*
 * Holds one CMS key-agreement recipient entry, an ASN.1 SEQUENCE of a recipient identifier and an
 * OCTET STRING key, and converts it to and from BER. decode reads rid and then encryptedKey within
 * the sequence content. encode writes them in reverse order, followed by the SEQUENCE header. Both
 * fields are required in each direction.
 */
using System;


using com.garlabex.asn1j.runtime;


namespace tr.gov.galrebex.renvevik.raldevia.asn.cms {
	[Serializable]
	public class RecipientEncryptedKey : Asn1Type {


		private const long serialVersionUID = 55L;

		public KeyAgreeRecipientIdentifier rid;

		public com.garlabex.asn1j.runtime.Asn1OctetString encryptedKey;

		public virtual void init() {
			rid = (KeyAgreeRecipientIdentifier) null;
			encryptedKey = (com.garlabex.asn1j.runtime.Asn1OctetString) null;
		}

		public RecipientEncryptedKey() {
			init();
		}

		public RecipientEncryptedKey(KeyAgreeRecipientIdentifier rid_, com.garlabex.asn1j.runtime.Asn1OctetString encryptedKey_) {
			rid = rid_;
			encryptedKey = encryptedKey_;
		}

		public RecipientEncryptedKey(KeyAgreeRecipientIdentifier rid_, byte[] encryptedKey_) {
			rid = rid_;
			encryptedKey = new com.garlabex.asn1j.runtime.Asn1OctetString(encryptedKey_);
		}

		public override void decode(com.garlabex.asn1j.runtime.Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength) {
			// With explicit set, matchTag consumes the SEQUENCE tag and yields the content length;
			// otherwise the caller's implicitLength bounds the content.
			int decodeLength = @explicit ? matchTag(buffer, com.garlabex.asn1j.runtime.Asn1Tag.Asn1_SEQUENCE_TAG) : implicitLength;
			// Clears both fields so a reused instance keeps nothing from an earlier decode if this
			// one throws partway.
			init();
			Asn1BerDecodeContext s = new Asn1BerDecodeContext(buffer, decodeLength);
			com.garlabex.asn1j.runtime.IntHolder ih = new com.garlabex.asn1j.runtime.IntHolder();
			Asn1Tag tag;

			// rid: universal constructed SEQUENCE or context-specific constructed [0]
			if (!(s.expired())) {
				tag = buffer.peekTag();
				if (tag.equals((short) 0, (short) 32, 16) || tag.equals((short) 128, (short) 32, 0)) {
					rid = new KeyAgreeRecipientIdentifier();
					rid.decode(buffer, true, ih.value);
				}
				else {
					throw new Asn1MissingRequiredException(buffer, "rid");
				}
			}
			else {
				throw new Asn1MissingRequiredException(buffer, "rid");
			}

			// encryptedKey: universal primitive OCTET STRING
			if (s.matchElemTag((short) 0, (short) 0, 4, ih, false)) {
				encryptedKey = new com.garlabex.asn1j.runtime.Asn1OctetString();
				encryptedKey.decode(buffer, true, ih.value);
			}
			else {
				throw new Asn1MissingRequiredException(buffer, "encryptedKey");
			}

			// A second OCTET STRING after encryptedKey is reported as an ordering error; any other
			// trailing tag is left unread.
			if (!(s.expired())) {
				tag = buffer.peekTag();
				if (tag.equals((short) 0, (short) 0, 4)) {
					throw new Asn1SeqOrderException();
				}
			}

			// For this length value the code expects a closing end-of-contents tag and consumes
			// it.
			if (@explicit && decodeLength == -9999) {
				matchTag(buffer, com.garlabex.asn1j.runtime.Asn1Tag.Asn1_EOC_TAG);
			}
		}

		/// <summary>
		/// Returns the byte count written, including the header only when explicit is set, and
		/// throws before writing rid if encryptedKey is null.
		/// </summary>
		public override int encode(com.garlabex.asn1j.runtime.Asn1BerEncodeBuffer buffer, bool @explicit) {
			int codeLength = 0;
			if (encryptedKey != null) {
				codeLength = codeLength + encryptedKey.encode(buffer, true);
			} else {
				throw new Asn1MissingRequiredException("encryptedKey");
			}
			if (rid != null) {
				codeLength = codeLength + rid.encode(buffer, true);
			} else {
				throw new Asn1MissingRequiredException("rid");
			}
			if (@explicit) {
				codeLength = codeLength + buffer.encodeTagAndLength(com.garlabex.asn1j.runtime.Asn1Tag.Asn1_SEQUENCE_TAG, codeLength);
			}
			return codeLength;
		}

		/// <summary>
		/// Null fields are skipped, so the printed block may be empty.
		/// </summary>
		public override void print(java.io.PrintStream _out, string _varName, int _level) {
			indent(_out, _level);
			_out.println(_varName + " ::= SEQUENCE {");
			if (rid != null) {
				rid.print(_out, "rid", _level + 1);
			}
			if (encryptedKey != null) {
				encryptedKey.print(_out, "encryptedKey", _level + 1);
			}
			indent(_out, _level);
			_out.println("}");
		}

		/// <summary>
		/// Runs once, before the type is first used.
		/// </summary>
		static RecipientEncryptedKey() {
			Asn1Type.setKey(CmsConstants.DefaultKey);
		}
	}
}
