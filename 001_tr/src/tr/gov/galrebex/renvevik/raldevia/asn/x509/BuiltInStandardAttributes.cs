/*
 * Maps an ASN.1 structure of nine optional fields to and from BER and prints it as an indented
 * tree. decode walks the input in a fixed field order and checks length bounds on four string
 * fields. encode writes the same fields in reverse order, applies the same bounds and sums the
 * byte counts it gets back. equals and hashCode compare and mix the fields one by one, so that
 * null fields match each other. A static constructor fills the shared message and label table that
 * decode, encode and print index into.
 */
using System;
using System.Runtime.Serialization;
using com.garlabex.asn1j.runtime;
using IKVM.Attributes;

namespace tr.gov.galrebex.renvevik.raldevia.asn.x509
{
	[Serializable]
	public class BuiltInStandardAttributes : Asn1Type
	{
		
		private const long serialVersionUID = 55L;
		public CountryName country_name;
		public AdministrationDomainName administration_domain_name;
		public Asn1NumericString network_address;
		public Asn1PrintableString terminal_identifier;
		public PrivateDomainName private_domain_name;
		public Asn1PrintableString organization_name;
		public Asn1NumericString numeric_user_identifier;
		public PersonalName personal_name;
		public OrganizationalUnitNames organizational_unit_names;

		/// <summary>
		/// Filled once by the static constructor with strings passed through DecodeText. Indexes 0
		/// to 3 are the messages for length-bound errors, shared by decode and encode, and the rest
		/// are labels used by print.
		/// </summary>
		private static readonly string[] Texts;
		
		public BuiltInStandardAttributes() : base()
		{
			// Every field starts null, so a default-built instance encodes no elements and equals
			// another default-built one.
			Init();
		}
		
		/// <summary>
		/// Clears all fields back to null; decode calls this first so that fields left over from an
		/// earlier decode do not survive when the new input leaves them out.
		/// </summary>
		public virtual void Init()
		{
			country_name = null;
			administration_domain_name = null;
			network_address = null;
			terminal_identifier = null;
			private_domain_name = null;
			organization_name = null;
			numeric_user_identifier = null;
			personal_name = null;
			organizational_unit_names = null;
		}
		
		/// <summary>
		/// XORs each char with a mask that cycles every five positions, in the order 39, 67, 114,
		/// 29, 95. Position 7, for example, has 7 % 5 = 2 and so uses mask 114. The result is
		/// interned, so equal outputs share one string instance.
		/// </summary>
		private static string DecodeText(string text)
		{
			char[] chars = text.ToCharArray();
			for (int index = 0; index < chars.Length; index++)
			{
				int mask;
				switch (index % 5)
				{
					case 0:
						mask = 39;
						break;
					case 1:
						mask = 67;
						break;
					case 2:
						mask = 114;
						break;
					case 3:
						mask = 29;
						break;
					default:
						mask = 95;
						break;
				}
				chars[index] = (char)(chars[index] ^ mask);
			}
			return string.Intern(new string(chars));
		}
		
		public BuiltInStandardAttributes(CountryName country_name, AdministrationDomainName administration_domain_name, Asn1NumericString network_address, Asn1PrintableString terminal_identifier, PrivateDomainName private_domain_name, Asn1PrintableString organization_name, Asn1NumericString numeric_user_identifier, PersonalName personal_name, OrganizationalUnitNames organizational_unit_names) : base()
		{
			this.country_name = country_name;
			this.administration_domain_name = administration_domain_name;
			this.network_address = network_address;
			this.terminal_identifier = terminal_identifier;
			this.private_domain_name = private_domain_name;
			this.organization_name = organization_name;
			this.numeric_user_identifier = numeric_user_identifier;
			this.personal_name = personal_name;
			this.organizational_unit_names = organizational_unit_names;
		}
		
		/// <summary>
		/// Convenience overload that wraps the four plain strings in ASN.1 string objects; the
		/// other five arguments are stored as given.
		/// </summary>
		public BuiltInStandardAttributes(CountryName country_name, AdministrationDomainName administration_domain_name, string network_address, string terminal_identifier, PrivateDomainName private_domain_name, string organization_name, string numeric_user_identifier, PersonalName personal_name, OrganizationalUnitNames organizational_unit_names) : base()
		{
			this.country_name = country_name;
			this.administration_domain_name = administration_domain_name;
			this.network_address = new Asn1NumericString(network_address);
			this.terminal_identifier = new Asn1PrintableString(terminal_identifier);
			this.private_domain_name = private_domain_name;
			this.organization_name = new Asn1PrintableString(organization_name);
			this.numeric_user_identifier = new Asn1NumericString(numeric_user_identifier);
			this.personal_name = personal_name;
			this.organizational_unit_names = organizational_unit_names;
		}
		
		/// <summary>
		/// Compares field by field in declaration order and stops at the first mismatch. A null
		/// field equals only a null field, and any other field is compared with its own equals.
		/// </summary>
		public override bool equals(object obj)
		{
			if (this == obj)
			{
				return true;
			}
			if (!(obj is BuiltInStandardAttributes))
			{
				return false;
			}
			BuiltInStandardAttributes builtInStandardAttributes = (BuiltInStandardAttributes)obj;
			if (country_name == null)
			{
				if (builtInStandardAttributes.country_name != null)
				{
					return false;
				}
			}
			else if (!country_name.equals(builtInStandardAttributes.country_name))
			{
				return false;
			}
			if (administration_domain_name == null)
			{
				if (builtInStandardAttributes.administration_domain_name != null)
				{
					return false;
				}
			}
			else if (!administration_domain_name.equals(builtInStandardAttributes.administration_domain_name))
			{
				return false;
			}
			if (network_address == null)
			{
				if (builtInStandardAttributes.network_address != null)
				{
					return false;
				}
			}
			else if (!network_address.equals(builtInStandardAttributes.network_address))
			{
				return false;
			}
			if (terminal_identifier == null)
			{
				if (builtInStandardAttributes.terminal_identifier != null)
				{
					return false;
				}
			}
			else if (!terminal_identifier.equals(builtInStandardAttributes.terminal_identifier))
			{
				return false;
			}
			if (private_domain_name == null)
			{
				if (builtInStandardAttributes.private_domain_name != null)
				{
					return false;
				}
			}
			else if (!private_domain_name.equals(builtInStandardAttributes.private_domain_name))
			{
				return false;
			}
			if (organization_name == null)
			{
				if (builtInStandardAttributes.organization_name != null)
				{
					return false;
				}
			}
			else if (!organization_name.equals(builtInStandardAttributes.organization_name))
			{
				return false;
			}
			if (numeric_user_identifier == null)
			{
				if (builtInStandardAttributes.numeric_user_identifier != null)
				{
					return false;
				}
			}
			else if (!numeric_user_identifier.equals(builtInStandardAttributes.numeric_user_identifier))
			{
				return false;
			}
			if (personal_name == null)
			{
				if (builtInStandardAttributes.personal_name != null)
				{
					return false;
				}
			}
			else if (!personal_name.equals(builtInStandardAttributes.personal_name))
			{
				return false;
			}
			if (organizational_unit_names == null)
			{
				if (builtInStandardAttributes.organizational_unit_names != null)
				{
					return false;
				}
			}
			else if (!organizational_unit_names.equals(builtInStandardAttributes.organizational_unit_names))
			{
				return false;
			}
			return true;
		}
		
		/// <summary>
		/// Starts at 1 and folds in each non-null field as 31 * num + hash. Null fields are
		/// skipped, not counted as zero. With only country_name set and its hash equal to 5, the
		/// result is 31 * 1 + 5 = 36. Objects that are equal under equals have the same fields
		/// null, so they get the same value.
		/// </summary>
		public override int hashCode()
		{
			int num = 1;
			if (country_name != null)
			{
				num = 31 * num + country_name.hashCode();
			}
			if (administration_domain_name != null)
			{
				num = 31 * num + administration_domain_name.hashCode();
			}
			if (network_address != null)
			{
				num = 31 * num + network_address.hashCode();
			}
			if (terminal_identifier != null)
			{
				num = 31 * num + terminal_identifier.hashCode();
			}
			if (private_domain_name != null)
			{
				num = 31 * num + private_domain_name.hashCode();
			}
			if (organization_name != null)
			{
				num = 31 * num + organization_name.hashCode();
			}
			if (numeric_user_identifier != null)
			{
				num = 31 * num + numeric_user_identifier.hashCode();
			}
			if (personal_name != null)
			{
				num = 31 * num + personal_name.hashCode();
			}
			if (organizational_unit_names != null)
			{
				num = 31 * num + organizational_unit_names.hashCode();
			}
			return num;
		}
		
		[Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
		public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			// With explicit set, the outer tag is matched here and gives the content length;
			// without it, the caller supplies that length.
			int length = @explicit ? matchTag(buffer, Asn1Tag.azl) : implicitLength;
			Init();
			// The context limits element matching to this structure's content, so every field
			// below is optional and is tried only in this fixed order.
			Asn1BerDecodeContext context = new Asn1BerDecodeContext(buffer, length);
			IntHolder elemLength = new IntHolder();
			// The first two fields pass true to their own decode, so each reads its own tag and
			// length from the buffer.
			if (context.matchElemTag(64, 32, 1, elemLength, false))
			{
				country_name = new CountryName();
				country_name.decode(buffer, true, elemLength.value);
			}
			if (context.matchElemTag(64, 32, 2, elemLength, false))
			{
				administration_domain_name = new AdministrationDomainName();
				administration_domain_name.decode(buffer, true, elemLength.value);
			}
			// Elements from here on use context tag numbers 0 to 6, and four of them are checked
			// against a length range once decoded.
			if (context.matchElemTag(128, 0, 0, elemLength, true))
			{
				network_address = new Asn1NumericString();
				network_address.decode(buffer, false, elemLength.value);
				// Allowed length is 1 to 16; a length of 0 or 17 throws, and the message at
				// Texts[0] is passed along with the length that was found.
				if (network_address.getLength() < 1 || network_address.getLength() > 16)
				{
					throw new Asn1ConsVioException(Texts[0], network_address.getLength());
				}
			}
			if (context.matchElemTag(128, 0, 1, elemLength, true))
			{
				terminal_identifier = new Asn1PrintableString();
				terminal_identifier.decode(buffer, false, elemLength.value);
				if (terminal_identifier.getLength() < 1 || terminal_identifier.getLength() > 24)
				{
					throw new Asn1ConsVioException(Texts[1], terminal_identifier.getLength());
				}
			}
			// The number of bytes actually read is checked against the length given in the element
			// header. A mismatch throws, unless that length is -9999.
			if (context.matchElemTag(128, 32, 2, elemLength, true))
			{
				int byteCount = buffer.getByteCount();
				private_domain_name = new PrivateDomainName();
				private_domain_name.decode(buffer, true, elemLength.value);
				int consumed = buffer.getByteCount() - byteCount;
				if (consumed != elemLength.value && elemLength.value != -9999)
				{
					throw new Asn1InvalidLengthException();
				}
			}
			if (context.matchElemTag(128, 0, 3, elemLength, true))
			{
				organization_name = new Asn1PrintableString();
				organization_name.decode(buffer, false, elemLength.value);
				if (organization_name.getLength() < 1 || organization_name.getLength() > 256)
				{
					throw new Asn1ConsVioException(Texts[3], organization_name.getLength());
				}
			}
			if (context.matchElemTag(128, 0, 4, elemLength, true))
			{
				numeric_user_identifier = new Asn1NumericString();
				numeric_user_identifier.decode(buffer, false, elemLength.value);
				if (numeric_user_identifier.getLength() < 1 || numeric_user_identifier.getLength() > 32)
				{
					throw new Asn1ConsVioException(Texts[2], numeric_user_identifier.getLength());
				}
			}
			if (context.matchElemTag(128, 32, 5, elemLength, true))
			{
				int byteCount = buffer.getByteCount();
				personal_name = new PersonalName();
				// Unlike private_domain_name, this element is decoded with explicit false, so the
				// context tag matched above is the only tag it has.
				personal_name.decode(buffer, false, elemLength.value);
				int consumed = buffer.getByteCount() - byteCount;
				if (consumed != elemLength.value && elemLength.value != -9999)
				{
					throw new Asn1InvalidLengthException();
				}
			}
			if (context.matchElemTag(128, 32, 6, elemLength, true))
			{
				int byteCount = buffer.getByteCount();
				organizational_unit_names = new OrganizationalUnitNames();
				organizational_unit_names.decode(buffer, false, elemLength.value);
				int consumed = buffer.getByteCount() - byteCount;
				if (consumed != elemLength.value && elemLength.value != -9999)
				{
					throw new Asn1InvalidLengthException();
				}
			}
			// When all content has been consumed, decoding ends normally.
			if (context.expired())
			{
				return;
			}
			// Anything left over is only peeked at, not consumed. If it carries the tag of one of
			// the nine fields, it came after a later field or appeared twice, so an order error is
			// thrown. A tag not on this list is left in the buffer with no error.
			Asn1Tag asn1Tag = buffer.peekTag();
			if (asn1Tag.equals(64, 32, 1)
				|| asn1Tag.equals(64, 32, 2)
				|| asn1Tag.equals(128, 0, 0)
				|| asn1Tag.equals(128, 0, 1)
				|| asn1Tag.equals(128, 32, 2)
				|| asn1Tag.equals(128, 0, 3)
				|| asn1Tag.equals(128, 0, 4)
				|| asn1Tag.equals(128, 32, 5)
				|| asn1Tag.equals(128, 32, 6))
			{
				throw new Asn1SeqOrderException();
			}
		}
		
		[Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception" })]
		public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			// Fields are written from last to first, the reverse of decode order, and each call's
			// byte count is added to the total. When adding a field, keep this order as the exact
			// mirror of decode.
			int totalLength = 0;
			if (organizational_unit_names != null)
			{
				int elemLength = organizational_unit_names.encode(buffer, false);
				// Each element's own byte count is passed in as the length of the context tag
				// wrapped around it, and the tag's bytes are then added to the element's size.
				elemLength += buffer.encodeTagAndLength(128, 32, 6, elemLength);
				totalLength += elemLength;
			}
			if (personal_name != null)
			{
				int elemLength = personal_name.encode(buffer, false);
				elemLength += buffer.encodeTagAndLength(128, 32, 5, elemLength);
				totalLength += elemLength;
			}
			if (numeric_user_identifier != null)
			{
				// The same bounds as decode are checked before writing, so out-of-range values are
				// rejected on both paths with the same message.
				if (numeric_user_identifier.getLength() < 1 || numeric_user_identifier.getLength() > 32)
				{
					throw new Asn1ConsVioException(Texts[2], numeric_user_identifier.getLength());
				}
				int elemLength = numeric_user_identifier.encode(buffer, false);
				elemLength += buffer.encodeTagAndLength(128, 0, 4, elemLength);
				totalLength += elemLength;
			}
			if (organization_name != null)
			{
				if (organization_name.getLength() < 1 || organization_name.getLength() > 256)
				{
					throw new Asn1ConsVioException(Texts[3], organization_name.getLength());
				}
				int elemLength = organization_name.encode(buffer, false);
				elemLength += buffer.encodeTagAndLength(128, 0, 3, elemLength);
				totalLength += elemLength;
			}
			if (private_domain_name != null)
			{
				// Encoded with explicit true and then wrapped in context tag 2 as well, which
				// matches decode reading it with explicit true inside that tag.
				int elemLength = private_domain_name.encode(buffer, true);
				elemLength += buffer.encodeTagAndLength(128, 32, 2, elemLength);
				totalLength += elemLength;
			}
			if (terminal_identifier != null)
			{
				if (terminal_identifier.getLength() < 1 || terminal_identifier.getLength() > 24)
				{
					throw new Asn1ConsVioException(Texts[1], terminal_identifier.getLength());
				}
				int elemLength = terminal_identifier.encode(buffer, false);
				elemLength += buffer.encodeTagAndLength(128, 0, 1, elemLength);
				totalLength += elemLength;
			}
			if (network_address != null)
			{
				if (network_address.getLength() < 1 || network_address.getLength() > 16)
				{
					throw new Asn1ConsVioException(Texts[0], network_address.getLength());
				}
				int elemLength = network_address.encode(buffer, false);
				elemLength += buffer.encodeTagAndLength(128, 0, 0, elemLength);
				totalLength += elemLength;
			}
			if (administration_domain_name != null)
			{
				// These two fields get no extra tag here; their own encode writes their tags
				// because explicit is true, the same as in decode.
				int elemLength = administration_domain_name.encode(buffer, true);
				totalLength += elemLength;
			}
			if (country_name != null)
			{
				int elemLength = country_name.encode(buffer, true);
				totalLength += elemLength;
			}
			// The outer tag covers the summed length of all elements, and its own bytes are added
			// to the returned total.
			if (@explicit)
			{
				totalLength += buffer.encodeTagAndLength(Asn1Tag.azl, totalLength);
			}
			return totalLength;
		}
		
		/// <summary>
		/// Writes a header line at the current indent, then each non-null field one level deeper
		/// under its label from Texts, then a closing brace back at the starting indent. Null
		/// fields print nothing.
		/// </summary>
		public override void print(java.io.PrintStream _out, string _varName, int _level)
		{
			indent(_out, _level);
			_out.println(new java.lang.StringBuilder().append(_varName).append(Texts[9]).toString());
			if (country_name != null)
			{
				country_name.print(_out, Texts[4], _level + 1);
			}
			if (administration_domain_name != null)
			{
				administration_domain_name.print(_out, Texts[10], _level + 1);
			}
			if (network_address != null)
			{
				network_address.print(_out, Texts[5], _level + 1);
			}
			if (terminal_identifier != null)
			{
				terminal_identifier.print(_out, Texts[8], _level + 1);
			}
			if (private_domain_name != null)
			{
				private_domain_name.print(_out, Texts[6], _level + 1);
			}
			if (organization_name != null)
			{
				organization_name.print(_out, Texts[7], _level + 1);
			}
			if (numeric_user_identifier != null)
			{
				numeric_user_identifier.print(_out, Texts[13], _level + 1);
			}
			if (personal_name != null)
			{
				personal_name.print(_out, Texts[11], _level + 1);
			}
			if (organizational_unit_names != null)
			{
				organizational_unit_names.print(_out, Texts[12], _level + 1);
			}
			indent(_out, _level);
			_out.println("}");
		}

		/// <summary>
		/// Runs once before first use of the class, so Texts is filled before any decode, encode or
		/// print reads from it.
		/// </summary>
		static BuiltInStandardAttributes()
		{
			Texts = new string[]
			{
				DecodeText("I&\u0006j0U(-|;C1\u0017n,\t$\u0017i\u0013B-\u0015i7\u000Fj"),
				DecodeText("S&\0p6I\"\u001EB6C&\u001Ci6A*\u0017oq@&\u0006Q:I$\u0006uw\u000E"),
				DecodeText("I6\u001Fx-N -h,B1-t;B-\u0006t9N&\038B7>x1@7\u001A5v"),
				DecodeText("H1\u0015|1N9\u0013i6H--s>J&\\z:S\u000F\u0017s8S+Z4"),
				DecodeText("D,\u0007s+U:-s>J&"),
				DecodeText("I&\u0006j0U(-|;C1\u0017n,"),
				DecodeText("W1\u001Bk>S&-y0J\"\u001Bs\0I\"\u001Fx"),
				DecodeText("H1\u0015|1N9\u0013i6H--s>J&"),
				DecodeText("S&\0p6I\"\u001EB6C&\u001Ci6A*\u0017o"),
				DecodeText("\u00078"),
				DecodeText("F'\u001Ft1N0\u0006o>S*\u001Ds\0C,\u001F|6I\u001C\u001C|2B"),
				DecodeText("W&\0n0I\"\u001EB1F.\u0017"),
				DecodeText("H1\u0015|1N9\u0013i6H-\u0013q\0R-\u001Bi\0I\"\u001Fx,"),
				DecodeText("I6\u001Fx-N -h,B1-t;B-\u0006t9N&\0")
			};
			// Passes EncodingKeys.meq to Asn1Type.setKey once, when the class is first loaded.
			Asn1Type.setKey(EncodingKeys.meq);
		}
		
		/// <summary>
		/// Serialization constructor; it passes info and context to the base class and sets none of
		/// this class's fields itself.
		/// </summary>
		[HideFromJava]
		protected BuiltInStandardAttributes(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
