/*
 * Holds a BER SEQUENCE made of a required OCTET STRING, an optional GeneralizedTime and an
 * optional OtherKeyAttribute, and converts it between the three public fields and a buffer. decode
 * reads the fields in that fixed order and throws if the octet string is missing or a known field
 * tag repeats. encode writes the fields back and enforces the same required field. The static
 * constructor fills the label table and calls Asn1Type.setKey before any instance is used.
 */
namespace tr.gov.galrebex.renvevik.raldevia.asn.cms
{
	[System.Serializable]
	public class RecipientKeyIdentifier : com.garlabex.asn1j.runtime.Asn1Type
	{
		private const long serialVersionUID = 55L;
		public com.garlabex.asn1j.runtime.Asn1OctetString subjectKeyIdentifier;
		public com.garlabex.asn1j.runtime.Asn1GeneralizedTime date;
		public OtherKeyAttribute other;
		/// <summary>
		/// Labels for print and for the missing-field exceptions. Index 3 labels
		/// subjectKeyIdentifier, indexes 1 and 2 label date and other, and index 0 follows the
		/// top-level name.
		/// </summary>
		private static readonly string[] Literals;

		public RecipientKeyIdentifier() : base()
		{
			init();
		}

		public override void decode(com.garlabex.asn1j.runtime.Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			// With explicit tagging, the outer azl tag is matched and its length is used.
			// Otherwise the caller passes the content length.
			int length = @explicit
				? com.garlabex.asn1j.runtime.Asn1Type.matchTag(buffer, com.garlabex.asn1j.runtime.Asn1Tag.azl)
				: implicitLength;
			// Clears the fields so a reused instance keeps no optional value from an earlier
			// decode.
			init();
			com.garlabex.asn1j.runtime.Asn1BerDecodeContext context = new com.garlabex.asn1j.runtime.Asn1BerDecodeContext(buffer, length);
			com.garlabex.asn1j.runtime.IntHolder elementLength = new com.garlabex.asn1j.runtime.IntHolder();

			// Universal primitive tag 4 (OCTET STRING) must come first; without it, decoding
			// throws.
			if (context.matchElemTag((short)0, (short)0, 4, elementLength, false))
			{
				subjectKeyIdentifier = new com.garlabex.asn1j.runtime.Asn1OctetString();
				subjectKeyIdentifier.decode(buffer, true, elementLength.value);
			}
			else
			{
				throw new com.garlabex.asn1j.runtime.Asn1MissingRequiredException(buffer, Literals[3]);
			}

			// Tag 24 (GeneralizedTime) and then constructed tag 16 (SEQUENCE) are each tried once,
			// in this order; an absent field leaves its member null.
			if (context.matchElemTag((short)0, (short)0, 24, elementLength, false))
			{
				date = new com.garlabex.asn1j.runtime.Asn1GeneralizedTime(false);
				date.decode(buffer, true, elementLength.value);
			}

			if (context.matchElemTag((short)0, (short)32, 16, elementLength, false))
			{
				other = new OtherKeyAttribute();
				other.decode(buffer, true, elementLength.value);
			}

			// If content remains and the next tag is one of the three field tags, for example a
			// GeneralizedTime after the OtherKeyAttribute, decoding throws an order error. Any
			// other tag raises nothing here.
			if (!context.expired())
			{
				com.garlabex.asn1j.runtime.Asn1Tag nextTag = buffer.peekTag();
				if (nextTag.equals((short)0, (short)0, 4)
					|| nextTag.equals((short)0, (short)0, 24)
					|| nextTag.equals((short)0, (short)32, 16))
				{
					throw new com.garlabex.asn1j.runtime.Asn1SeqOrderException();
				}
			}

			// When the explicit length was -9999, a closing azk tag is matched after the fields.
			if (@explicit && length == -9999)
			{
				com.garlabex.asn1j.runtime.Asn1Type.matchTag(buffer, com.garlabex.asn1j.runtime.Asn1Tag.azk);
			}
		}

		/// <summary>
		/// Fields are added in reverse of their decode order, each optional one only when non-null,
		/// and the outer tag and length come last. For example, 10 content bytes lead to
		/// encodeTagAndLength(azl, 10).
		/// </summary>
		public override int encode(com.garlabex.asn1j.runtime.Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			int length = 0;
			if (other != null)
			{
				length = length + other.encode(buffer, true);
			}
			if (date != null)
			{
				length = length + date.encode(buffer, true);
			}
			// The required field is checked only after the optional fields are already in the
			// buffer.
			if (subjectKeyIdentifier == null)
			{
				throw new com.garlabex.asn1j.runtime.Asn1MissingRequiredException(Literals[3]);
			}
			length = length + subjectKeyIdentifier.encode(buffer, true);
			if (@explicit)
			{
				length = length + buffer.encodeTagAndLength(com.garlabex.asn1j.runtime.Asn1Tag.azl, length);
			}
			return length;
		}

		public virtual void init()
		{
			subjectKeyIdentifier = null;
			date = null;
			other = null;
		}

		public RecipientKeyIdentifier(com.garlabex.asn1j.runtime.Asn1OctetString subjectKeyIdentifier_, com.garlabex.asn1j.runtime.Asn1GeneralizedTime date_, OtherKeyAttribute other_) : base()
		{
			subjectKeyIdentifier = subjectKeyIdentifier_;
			date = date_;
			other = other_;
		}

		public RecipientKeyIdentifier(com.garlabex.asn1j.runtime.Asn1OctetString subjectKeyIdentifier_) : base()
		{
			subjectKeyIdentifier = subjectKeyIdentifier_;
		}

		public RecipientKeyIdentifier(byte[] subjectKeyIdentifier_, string date_, OtherKeyAttribute other_) : base()
		{
			subjectKeyIdentifier = new com.garlabex.asn1j.runtime.Asn1OctetString(subjectKeyIdentifier_);
			date = new com.garlabex.asn1j.runtime.Asn1GeneralizedTime(date_);
			other = other_;
		}

		public RecipientKeyIdentifier(byte[] subjectKeyIdentifier_) : base()
		{
			subjectKeyIdentifier = new com.garlabex.asn1j.runtime.Asn1OctetString(subjectKeyIdentifier_);
		}

		/// <summary>
		/// Prints each non-null field one level deeper than the header, then a closing brace at the
		/// starting indent.
		/// </summary>
		public override void print(global::java.io.PrintStream _out, string _varName, int _level)
		{
			indent(_out, _level);
			_out.println(new java.lang.StringBuilder().append(_varName).append(Literals[0]).toString());
			if (subjectKeyIdentifier != null)
			{
				subjectKeyIdentifier.print(_out, Literals[3], _level + 1);
			}
			if (date != null)
			{
				date.print(_out, Literals[1], _level + 1);
			}
			if (other != null)
			{
				other.print(_out, Literals[2], _level + 1);
			}
			indent(_out, _level);
			_out.println("}");
		}

		static RecipientKeyIdentifier()
		{
			Literals = new string[]
			{
				Reveal("m>"),
				Reveal(")$\"\u0011"),
				Reveal("\"1>\u0011w"),
				Reveal("\bk\"1\"5>\u0011w")
			};
			com.garlabex.asn1j.runtime.Asn1Type.setKey(CmsConstants.ConstantBytes);
		}

		/// <summary>
		/// XORs each character with a five-entry mask repeating by index modulo 5, so index 5
		/// reuses mask[0], which is 77. Returns the interned string.
		/// </summary>
		private static string Reveal(string source)
		{
			int[] mask = { 77, 69, 86, 116, 5 };
			char[] chars = source.ToCharArray();
			for (int index = 0; index < chars.Length; index++)
			{
				chars[index] = (char)(chars[index] ^ mask[index % mask.Length]);
			}
			return string.Intern(new string(chars));
		}

		/// <summary>
		/// Passes info and context only to the base; the three fields are not read here.
		/// </summary>
		protected RecipientKeyIdentifier(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : base(info, context)
		{
		}
	}
}
