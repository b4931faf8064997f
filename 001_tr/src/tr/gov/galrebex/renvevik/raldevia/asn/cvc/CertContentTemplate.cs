/*
 * Holds the seven fields of a certificate content sequence and converts them to and from BER
 * through the asn1j runtime. decode reads the policy identifier, authority reference, public key,
 * holder reference and chat as required elements in that fixed order. It then reads the effective
 * and expiration dates as optional elements, and it requires a 1-byte policy identifier and 6-byte
 * dates. encode writes the same fields in reverse order with the same checks, and print lists
 * whichever fields are set. A static constructor fills the shared Texts label table used by
 * exceptions and print, sets the content tag, and passes a key blob to the runtime before any
 * instance is used.
 */
using System;

namespace tr.gov.galrebex.renvevik.raldevia.asn.cvc
{
	[global::System.Serializable]
	public class CertContentTemplate : global::com.garlabex.asn1j.runtime.Asn1Type
	{
		/// <summary>
		/// Outer tag that decode matches and encode writes when explicit is true; TAG also exposes
		/// it.
		/// </summary>
		internal static global::com.garlabex.asn1j.runtime.Asn1Tag ContentTag;
		/// <summary>
		/// Required; decode and encode both reject a value whose length is not exactly 1.
		/// </summary>
		public global::com.garlabex.asn1j.runtime.Asn1OctetString PolicyIdentifier;
		public global::com.garlabex.asn1j.runtime.Asn1OctetString AuthorityReference;
		/// <summary>
		/// Required; decoded and encoded through its own tag handling rather than through a tag
		/// written in this class.
		/// </summary>
		public EcPublicKey PublicKey;
		public global::com.garlabex.asn1j.runtime.Asn1OctetString HolderReference;
		public Chat chat;
		/// <summary>
		/// Optional, like ExpirationDate; encode treats null as absent, and a date that is present
		/// must be exactly 6 bytes.
		/// </summary>
		public global::com.garlabex.asn1j.runtime.Asn1OctetString EffectiveDate;
		public global::com.garlabex.asn1j.runtime.Asn1OctetString ExpirationDate;
		private const long serialVersionUID = 55L;
		/// <summary>
		/// Labels filled once in the static constructor and shared by every instance; the exception
		/// messages and print index into it at positions 0 to 10.
		/// </summary>
		private static string[] Texts;

		static CertContentTemplate()
		{
			// The static constructor runs once before the type is first used, so Texts is ready
			// for any exception or print call.
			Texts = new string[11];
			Texts[0] = Reveal("fO<\u0001");
			Texts[1] = Reveal("f_9[\u0012`S\u0011\u0010\u001BbS5]\\");
			Texts[2] = Reveal("fO/");
			Texts[3] = Reveal("uR6");
			Texts[4] = Reveal("fW4[\u0012`S\u0011\u0010\u001BbS5]\\");
			Texts[5] = Reveal("fF/");
			Texts[6] = Reveal("fB9[\u0012`S\u0011\u0010\u001BbS5]\\");
			Texts[7] = Reveal("fW4");
			Texts[8] = Reveal("f_9");
			Texts[9] = Reveal("fB9");
			Texts[10] = Reveal("%\\");
			ContentTag = new global::com.garlabex.asn1j.runtime.Asn1Tag(64, 32, 78);
			global::com.garlabex.asn1j.runtime.Asn1Type.setKey(EncodedKeyData.KeyBlob);
		}

		/// <summary>
		/// Each char is XORed with a mask chosen by its index mod 5: remainders 0, 1 and 2 use 5,
		/// 39 and 93, and remainders 3 and 4 both use 117. For example, index 7 has remainder 2 and
		/// gets mask 93. XOR is its own inverse, so applying the same masks again gives back the
		/// input. The result is interned, so equal labels share one string instance.
		/// </summary>
		private static string Reveal(string text)
		{
			char[] chars = text.ToCharArray();
			for (int index = 0; index < chars.Length; index++)
			{
				int mask;
				switch (index % 5)
				{
					case 0:
						mask = 5;
						break;
					case 1:
						mask = 39;
						break;
					case 2:
						mask = 93;
						break;
					default:
						mask = 117;
						break;
				}
				chars[index] = (char)(chars[index] ^ mask);
			}
			return string.Intern(new string(chars));
		}

		/// <summary>
		/// Resets all seven fields to null so that a reused instance keeps nothing from an earlier
		/// decode; dates left null count as absent.
		/// </summary>
		public virtual void ClearFields()
		{
			PolicyIdentifier = null;
			AuthorityReference = null;
			PublicKey = null;
			HolderReference = null;
			chat = null;
			EffectiveDate = null;
			ExpirationDate = null;
		}

		public CertContentTemplate()
		{
			this.ClearFields();
		}

		/// <summary>
		/// Stores the given references as they are; nothing is checked until encode, which rejects
		/// null required fields and wrong lengths.
		/// </summary>
		public CertContentTemplate(global::com.garlabex.asn1j.runtime.Asn1OctetString cpi_, global::com.garlabex.asn1j.runtime.Asn1OctetString car_, EcPublicKey puk_, global::com.garlabex.asn1j.runtime.Asn1OctetString chr_, Chat chat_, global::com.garlabex.asn1j.runtime.Asn1OctetString ced_, global::com.garlabex.asn1j.runtime.Asn1OctetString cxd_)
		{
			PolicyIdentifier = cpi_;
			AuthorityReference = car_;
			PublicKey = puk_;
			HolderReference = chr_;
			chat = chat_;
			EffectiveDate = ced_;
			ExpirationDate = cxd_;
		}

		/// <summary>
		/// Leaves both dates null, so encode omits them.
		/// </summary>
		public CertContentTemplate(global::com.garlabex.asn1j.runtime.Asn1OctetString cpi_, global::com.garlabex.asn1j.runtime.Asn1OctetString car_, EcPublicKey puk_, global::com.garlabex.asn1j.runtime.Asn1OctetString chr_, Chat chat_)
		{
			PolicyIdentifier = cpi_;
			AuthorityReference = car_;
			PublicKey = puk_;
			HolderReference = chr_;
			chat = chat_;
		}

		/// <summary>
		/// Wraps each byte array in a new Asn1OctetString; the key and chat are stored as given.
		/// </summary>
		public CertContentTemplate(byte[] cpi_, byte[] car_, EcPublicKey puk_, byte[] chr_, Chat chat_, byte[] ced_, byte[] cxd_)
		{
			PolicyIdentifier = new global::com.garlabex.asn1j.runtime.Asn1OctetString(cpi_);
			AuthorityReference = new global::com.garlabex.asn1j.runtime.Asn1OctetString(car_);
			PublicKey = puk_;
			HolderReference = new global::com.garlabex.asn1j.runtime.Asn1OctetString(chr_);
			chat = chat_;
			EffectiveDate = new global::com.garlabex.asn1j.runtime.Asn1OctetString(ced_);
			ExpirationDate = new global::com.garlabex.asn1j.runtime.Asn1OctetString(cxd_);
		}

		/// <summary>
		/// Same as the seven-argument byte form but without dates, which stay null and are omitted
		/// by encode.
		/// </summary>
		public CertContentTemplate(byte[] cpi_, byte[] car_, EcPublicKey puk_, byte[] chr_, Chat chat_)
		{
			PolicyIdentifier = new global::com.garlabex.asn1j.runtime.Asn1OctetString(cpi_);
			AuthorityReference = new global::com.garlabex.asn1j.runtime.Asn1OctetString(car_);
			PublicKey = puk_;
			HolderReference = new global::com.garlabex.asn1j.runtime.Asn1OctetString(chr_);
			chat = chat_;
		}

		/// <summary>
		/// implicitLength is used only when explicit is false; otherwise the length comes from
		/// matching ContentTag.
		/// </summary>
		public override void decode(global::com.garlabex.asn1j.runtime.Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			int length;
			if (@explicit)
			{
				length = global::com.garlabex.asn1j.runtime.Asn1Type.matchTag(buffer, ContentTag);
			}
			else
			{
				length = implicitLength;
			}
			// Clearing after the outer tag match means optional dates missing from this input end
			// up null instead of keeping old values.
			this.ClearFields();
			global::com.garlabex.asn1j.runtime.Asn1BerDecodeContext context = new global::com.garlabex.asn1j.runtime.Asn1BerDecodeContext(buffer, length);
			global::com.garlabex.asn1j.runtime.IntHolder elemLength = new global::com.garlabex.asn1j.runtime.IntHolder();
			int startCount;
			int consumed;

			// Each required primitive field follows the same steps: match its tag or throw a
			// missing-field exception, decode the content with the element length, then compare
			// the bytes consumed with that length unless the length is -9999.
			if (!context.matchElemTag(64, 0, 41, elemLength, true))
			{
				throw new global::com.garlabex.asn1j.runtime.Asn1MissingRequiredException(buffer, Texts[7]);
			}
			startCount = buffer.getByteCount();
			this.PolicyIdentifier = new global::com.garlabex.asn1j.runtime.Asn1OctetString();
			this.PolicyIdentifier.decode(buffer, false, elemLength.value);
			if (this.PolicyIdentifier.getLength() != 1)
			{
				throw new global::com.garlabex.asn1j.runtime.Asn1ConsVioException(Texts[4], this.PolicyIdentifier.getLength());
			}
			// For example, an element length of 1 passes only if exactly 1 byte was read since
			// startCount.
			consumed = buffer.getByteCount() - startCount;
			if (consumed != elemLength.value && elemLength.value != -9999)
			{
				throw new global::com.garlabex.asn1j.runtime.Asn1InvalidLengthException();
			}

			if (!context.matchElemTag(64, 0, 2, elemLength, true))
			{
				throw new global::com.garlabex.asn1j.runtime.Asn1MissingRequiredException(buffer, Texts[5]);
			}
			startCount = buffer.getByteCount();
			this.AuthorityReference = new global::com.garlabex.asn1j.runtime.Asn1OctetString();
			this.AuthorityReference.decode(buffer, false, elemLength.value);
			consumed = buffer.getByteCount() - startCount;
			if (consumed != elemLength.value && elemLength.value != -9999)
			{
				throw new global::com.garlabex.asn1j.runtime.Asn1InvalidLengthException();
			}

			// This tag match passes false, and EcPublicKey.decode is then called with explicit
			// true, so the nested type does its own tag and length handling and no consumed-bytes
			// check follows.
			if (!context.matchElemTag(64, 32, 73, elemLength, false))
			{
				throw new global::com.garlabex.asn1j.runtime.Asn1MissingRequiredException(buffer, Texts[3]);
			}
			this.PublicKey = new EcPublicKey();
			this.PublicKey.decode(buffer, true, elemLength.value);

			if (!context.matchElemTag(64, 0, 32, elemLength, true))
			{
				throw new global::com.garlabex.asn1j.runtime.Asn1MissingRequiredException(buffer, Texts[2]);
			}
			startCount = buffer.getByteCount();
			this.HolderReference = new global::com.garlabex.asn1j.runtime.Asn1OctetString();
			this.HolderReference.decode(buffer, false, elemLength.value);
			consumed = buffer.getByteCount() - startCount;
			if (consumed != elemLength.value && elemLength.value != -9999)
			{
				throw new global::com.garlabex.asn1j.runtime.Asn1InvalidLengthException();
			}

			if (!context.matchElemTag(64, 32, 76, elemLength, false))
			{
				throw new global::com.garlabex.asn1j.runtime.Asn1MissingRequiredException(buffer, Texts[0]);
			}
			this.chat = new Chat();
			this.chat.decode(buffer, true, elemLength.value);

			// Optional: when the tag does not match, decoding moves on and EffectiveDate stays
			// null from ClearFields.
			if (context.matchElemTag(64, 0, 37, elemLength, true))
			{
				startCount = buffer.getByteCount();
				this.EffectiveDate = new global::com.garlabex.asn1j.runtime.Asn1OctetString();
				this.EffectiveDate.decode(buffer, false, elemLength.value);
				if (this.EffectiveDate.getLength() != 6)
				{
					throw new global::com.garlabex.asn1j.runtime.Asn1ConsVioException(Texts[6], this.EffectiveDate.getLength());
				}
				consumed = buffer.getByteCount() - startCount;
				if (consumed != elemLength.value && elemLength.value != -9999)
				{
					throw new global::com.garlabex.asn1j.runtime.Asn1InvalidLengthException();
				}
			}

			if (context.matchElemTag(64, 0, 36, elemLength, true))
			{
				startCount = buffer.getByteCount();
				this.ExpirationDate = new global::com.garlabex.asn1j.runtime.Asn1OctetString();
				this.ExpirationDate.decode(buffer, false, elemLength.value);
				if (this.ExpirationDate.getLength() != 6)
				{
					throw new global::com.garlabex.asn1j.runtime.Asn1ConsVioException(Texts[1], this.ExpirationDate.getLength());
				}
				consumed = buffer.getByteCount() - startCount;
				if (consumed != elemLength.value && elemLength.value != -9999)
				{
					throw new global::com.garlabex.asn1j.runtime.Asn1InvalidLengthException();
				}
			}

			// If bytes remain and the next tag equals any of the seven field tags, a field is
			// repeated or out of order and decode throws; any other tag is left unread without an
			// error.
			if (!context.expired())
			{
				global::com.garlabex.asn1j.runtime.Asn1Tag nextTag = buffer.peekTag();
				if (nextTag.equals(64, 0, 41)
					|| nextTag.equals(64, 0, 2)
					|| nextTag.equals(64, 32, 73)
					|| nextTag.equals(64, 0, 32)
					|| nextTag.equals(64, 32, 76)
					|| nextTag.equals(64, 0, 37)
					|| nextTag.equals(64, 0, 36))
				{
					throw new global::com.garlabex.asn1j.runtime.Asn1SeqOrderException();
				}
			}
			// When the outer length was -9999, one more matchTag against Asn1Tag.azk runs after
			// the fields.
			if (@explicit && length == -9999)
			{
				global::com.garlabex.asn1j.runtime.Asn1Type.matchTag(buffer, global::com.garlabex.asn1j.runtime.Asn1Tag.azk);
			}
		}

		/// <summary>
		/// Writes the fields last to first, each value before its tag and length, and returns the
		/// total bytes written; the output reads in decode order because the buffer is filled from
		/// the back.
		/// </summary>
		public override int encode(global::com.garlabex.asn1j.runtime.Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			int totalLength = 0;
			// A null date is skipped, but a date that is present must be 6 bytes.
			if (this.ExpirationDate != null)
			{
				if (this.ExpirationDate.getLength() != 6)
				{
					throw new global::com.garlabex.asn1j.runtime.Asn1ConsVioException(Texts[1], this.ExpirationDate.getLength());
				}
				int expirationLength = this.ExpirationDate.encode(buffer, false);
				// Each field adds its content plus its header; for example, 6 content bytes with a
				// 2-byte tag and length add 8 to totalLength.
				expirationLength = expirationLength + buffer.encodeTagAndLength(64, 0, 36, expirationLength);
				totalLength = totalLength + expirationLength;
			}
			if (this.EffectiveDate != null)
			{
				if (this.EffectiveDate.getLength() != 6)
				{
					throw new global::com.garlabex.asn1j.runtime.Asn1ConsVioException(Texts[6], this.EffectiveDate.getLength());
				}
				int effectiveLength = this.EffectiveDate.encode(buffer, false);
				effectiveLength = effectiveLength + buffer.encodeTagAndLength(64, 0, 37, effectiveLength);
				totalLength = totalLength + effectiveLength;
			}
			// A null required field throws with its label, and by then the fields already written
			// remain in the buffer.
			if (this.chat == null)
			{
				throw new global::com.garlabex.asn1j.runtime.Asn1MissingRequiredException(Texts[0]);
			}
			// Chat and PublicKey are encoded with explicit true and write their own tags, so only
			// their returned lengths are added here.
			int chatLength = this.chat.encode(buffer, true);
			totalLength = totalLength + chatLength;
			if (this.HolderReference == null)
			{
				throw new global::com.garlabex.asn1j.runtime.Asn1MissingRequiredException(Texts[2]);
			}
			int holderLength = this.HolderReference.encode(buffer, false);
			holderLength = holderLength + buffer.encodeTagAndLength(64, 0, 32, holderLength);
			totalLength = totalLength + holderLength;
			if (this.PublicKey == null)
			{
				throw new global::com.garlabex.asn1j.runtime.Asn1MissingRequiredException(Texts[3]);
			}
			int keyLength = this.PublicKey.encode(buffer, true);
			totalLength = totalLength + keyLength;
			if (this.AuthorityReference == null)
			{
				throw new global::com.garlabex.asn1j.runtime.Asn1MissingRequiredException(Texts[5]);
			}
			int authorityLength = this.AuthorityReference.encode(buffer, false);
			authorityLength = authorityLength + buffer.encodeTagAndLength(64, 0, 2, authorityLength);
			totalLength = totalLength + authorityLength;
			if (this.PolicyIdentifier == null)
			{
				throw new global::com.garlabex.asn1j.runtime.Asn1MissingRequiredException(Texts[7]);
			}
			if (this.PolicyIdentifier.getLength() != 1)
			{
				throw new global::com.garlabex.asn1j.runtime.Asn1ConsVioException(Texts[4], this.PolicyIdentifier.getLength());
			}
			int policyLength = this.PolicyIdentifier.encode(buffer, false);
			policyLength = policyLength + buffer.encodeTagAndLength(64, 0, 41, policyLength);
			totalLength = totalLength + policyLength;
			// The outer tag and length cover the sum of all fields; with explicit false, only the
			// field bytes are written and counted.
			if (@explicit)
			{
				totalLength = totalLength + buffer.encodeTagAndLength(ContentTag, totalLength);
			}
			return totalLength;
		}

		/// <summary>
		/// Prints the variable name with a label, then each non-null field one level deeper, then a
		/// closing brace at the starting indent; null fields are skipped with no placeholder.
		/// </summary>
		public override void print(java.io.PrintStream _out, string _varName, int _level)
		{
			indent(_out, _level);
			_out.println(_varName + Texts[10]);
			if (this.PolicyIdentifier != null)
			{
				this.PolicyIdentifier.print(_out, Texts[7], (_level + 1));
			}
			if (this.AuthorityReference != null)
			{
				this.AuthorityReference.print(_out, Texts[5], (_level + 1));
			}
			if (this.PublicKey != null)
			{
				this.PublicKey.print(_out, Texts[3], (_level + 1));
			}
			if (this.HolderReference != null)
			{
				this.HolderReference.print(_out, Texts[2], (_level + 1));
			}
			if (this.chat != null)
			{
				this.chat.print(_out, Texts[0], (_level + 1));
			}
			if (this.EffectiveDate != null)
			{
				this.EffectiveDate.print(_out, Texts[9], (_level + 1));
			}
			if (this.ExpirationDate != null)
			{
				this.ExpirationDate.print(_out, Texts[8], (_level + 1));
			}
			indent(_out, _level);
			_out.println("}");
		}

		/// <summary>
		/// Serialization constructor; it does nothing beyond the base call.
		/// </summary>
		protected CertContentTemplate(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : base(info, context)
		{
		}

		/// <summary>
		/// Gives callers the outer tag that encode and decode use when explicit is true.
		/// </summary>
		public static global::com.garlabex.asn1j.runtime.Asn1Tag TAG => ContentTag;
	}
}
