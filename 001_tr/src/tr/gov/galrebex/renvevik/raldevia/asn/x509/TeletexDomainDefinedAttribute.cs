/*
 * Represents a pair of T61 strings, a type and a value, as an ASN.1 structure that is read from
 * and written to BER buffers. decode reads the type and then the value, each with universal tag
 * 20, checks their lengths (type 1 to 8, value 1 to 128), and rejects a further T61String that
 * follows them. encode applies the same checks and writes the pair, adding the outer tag and
 * length when explicit. equals and hashCode compare both fields, counting null as a value, and
 * print writes an indented block. The field labels used in exceptions and printing come from a
 * string table built in the static constructor.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using IKVM.Attributes;
using com.garlabex.asn1j.runtime;

namespace tr.gov.galrebex.renvevik.raldevia.asn.x509
{
	[Serializable]
	public class TeletexDomainDefinedAttribute : Asn1Type
	{
		private const long serialVersionUID = 55L;

		public Asn1T61String type;

		public Asn1T61String value;

		private static readonly string[] Literals;

		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void EnsureLoaded()
		{
		}

		/// <summary>
		/// Sets both fields to null; the no-argument constructor and decode call this, so decoding
		/// into a reused object starts with no leftover fields.
		/// </summary>
		public virtual void ResetFields()
		{
			type = null;
			value = null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public TeletexDomainDefinedAttribute()
		{
			ResetFields();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public TeletexDomainDefinedAttribute(Asn1T61String type_, Asn1T61String value_)
		{
			type = type_;
			value = value_;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public TeletexDomainDefinedAttribute(string type_, string value_)
		{
			type = new Asn1T61String(type_);
			value = new Asn1T61String(value_);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool equals(object obj)
		{
			if ((object)this == obj)
			{
				return true;
			}
			if (!(obj is TeletexDomainDefinedAttribute))
			{
				return false;
			}
			TeletexDomainDefinedAttribute other = (TeletexDomainDefinedAttribute)obj;
			if ((object)type == null)
			{
				if ((object)other.type != null)
				{
					return false;
				}
			}
			else if (!type.equals(other.type))
			{
				return false;
			}
			if ((object)value == null)
			{
				if ((object)other.value != null)
				{
					return false;
				}
			}
			else if (!value.equals(other.value))
			{
				return false;
			}
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int hashCode()
		{
			// Null fields are skipped; with a type hash of 5 and a value hash of 7, hash becomes
			// 31*1+5=36, then 31*36+7=1123.
			int hash = 1;
			if ((object)type != null)
			{
				hash = 31 * hash + type.hashCode();
			}
			if ((object)value != null)
			{
				hash = 31 * hash + value.hashCode();
			}
			return hash;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[]
		{
			"com.garlabex.asn1j.runtime.Asn1Exception",
			"java.io.IOException"
		})]
		public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			// When explicit, matchTag consumes the outer tag and returns its content length;
			// otherwise the caller passes in the length it has already read.
			int length = @explicit ? matchTag(buffer, Asn1Tag.azl) : implicitLength;
			ResetFields();
			Asn1BerDecodeContext context = new Asn1BerDecodeContext(buffer, length);
			IntHolder elemLength = new IntHolder();

			// Matches universal class, primitive form, tag 20 (T61String); a missing or different
			// tag means the required type field is absent.
			if (!context.matchElemTag(0, 0, 20, elemLength, false))
			{
				throw new Asn1MissingRequiredException(buffer, Literals[1]);
			}
			type = new Asn1T61String();
			type.decode(buffer, true, elemLength.value);
			// The length limits are checked after decoding, so an out-of-range string has already
			// been consumed from the buffer when the exception is thrown.
			if (type.getLength() < 1 || type.getLength() > 8)
			{
				throw new Asn1ConsVioException(Literals[2], type.getLength());
			}

			if (!context.matchElemTag(0, 0, 20, elemLength, false))
			{
				throw new Asn1MissingRequiredException(buffer, Literals[0]);
			}
			value = new Asn1T61String();
			value.decode(buffer, true, elemLength.value);
			if (value.getLength() < 1 || value.getLength() > 128)
			{
				throw new Asn1ConsVioException(Literals[3], value.getLength());
			}

			// If content remains and the next element is another T61String, that is an
			// out-of-place third string; any other trailing tag is left unread.
			if (!context.expired())
			{
				Asn1Tag nextTag = buffer.peekTag();
				if (nextTag.equals(0, 0, 20))
				{
					throw new Asn1SeqOrderException();
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[]
		{
			"com.garlabex.asn1j.runtime.Asn1Exception"
		})]
		public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			int length = 0;

			// The value is written before the type because the encoder fills the buffer from the
			// end backward, so the output has the type before the value, which is the order decode
			// expects.
			if ((object)value == null)
			{
				throw new Asn1MissingRequiredException(Literals[0]);
			}
			if (value.getLength() < 1 || value.getLength() > 128)
			{
				throw new Asn1ConsVioException(Literals[3], value.getLength());
			}
			length += value.encode(buffer, true);

			if ((object)type == null)
			{
				throw new Asn1MissingRequiredException(Literals[1]);
			}
			if (type.getLength() < 1 || type.getLength() > 8)
			{
				throw new Asn1ConsVioException(Literals[2], type.getLength());
			}
			length += type.encode(buffer, true);

			// At this point length counts only the two encoded strings, so the outer tag and
			// length cover exactly those bytes.
			if (@explicit)
			{
				length += buffer.encodeTagAndLength(Asn1Tag.azl, length);
			}
			return length;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void print(java.io.PrintStream _out, string _varName, int _level)
		{
			indent(_out, _level);
			_out.println(new java.lang.StringBuilder().append(_varName).append(Literals[4]).toString());
			if ((object)type != null)
			{
				type.print(_out, Literals[1], _level + 1);
			}
			if ((object)value != null)
			{
				value.print(_out, Literals[0], _level + 1);
			}
			indent(_out, _level);
			_out.println("}");
		}

		/// <summary>
		/// XORs each character with a mask chosen by its position modulo 5, cycling through 23, 82,
		/// 50, 75 and 32, then interns the result.
		/// </summary>
		private static string Unscramble(string text)
		{
			char[] chars = text.ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				int mask;
				switch (i % 5)
				{
				case 0:
					mask = 23;
					break;
				case 1:
					mask = 82;
					break;
				case 2:
					mask = 50;
					break;
				case 3:
					mask = 75;
					break;
				default:
					mask = 32;
					break;
				}
				chars[i] = (char)(chars[i] ^ mask);
			}
			return string.Intern(new string(chars));
		}

		static TeletexDomainDefinedAttribute()
		{
			Literals = new string[5]
			{
				Unscramble("a3^>E"),
				Unscramble("c+B."),
				Unscramble("c+B.\u000Ep7F\u0007Ey5F#\u0008>"),
				Unscramble("a3^>E95W?lr<U?H?{"),
				Unscramble("7)")
			};
			// Runs once, when the class is first used, after the literal table is filled.
			Asn1Type.setKey(EncodingKeys.meq);
		}

		[HideFromJava]
		protected TeletexDomainDefinedAttribute(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
	}
}
