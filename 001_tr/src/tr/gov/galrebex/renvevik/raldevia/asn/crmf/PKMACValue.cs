/*
 * Holds an ASN.1 SEQUENCE of an algorithm identifier followed by a BIT STRING value, and can
 * decode it from BER, encode it and print it indented. Decoding reads both fields in order and
 * throws when either is missing. Encoding also needs both fields to be non-null. The field names
 * used in error messages and printing come from a static table that the type initializer fills.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using com.garlabex.asn1j.runtime;
using java.io;


namespace tr.gov.galrebex.renvevik.raldevia.asn.crmf
{
	[Serializable]
	public class PKMACValue : Asn1Type
	{
		private const long serialVersionUID = 55L;

		public tr.gov.galrebex.renvevik.raldevia.asn.x509.AlgorithmIdentifier algId;

		public Asn1BitString value;

		private static string[] strings;

		/// <summary>
		/// Clears both fields; decode calls it first so that no value from an earlier decode
		/// survives.
		/// </summary>
		public virtual void init()
		{
			algId = null;
			value = null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public PKMACValue()
		{
			init();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public PKMACValue(tr.gov.galrebex.renvevik.raldevia.asn.x509.AlgorithmIdentifier algId_, Asn1BitString value_)
		{
			algId = algId_;
			value = value_;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			// When explicit, the outer SEQUENCE tag is matched and its length is used; otherwise
			// the length the caller supplies bounds the contents.
			int length = @explicit ? Asn1Type.matchTag(buffer, Asn1Tag.SEQUENCE) : implicitLength;
			init();
			Asn1BerDecodeContext context = new Asn1BerDecodeContext(buffer, length);
			IntHolder elemLength = new IntHolder();

			// Universal class, constructed, tag 16: the algId SEQUENCE must come first.
			if (!context.matchElemTag(0, 32, 16, elemLength, false))
			{
				throw new Asn1MissingRequiredException(buffer, strings[1]);
			}
			algId = new tr.gov.galrebex.renvevik.raldevia.asn.x509.AlgorithmIdentifier();
			algId.decode(buffer, true, elemLength.value);

			// Universal class, primitive, tag 3: a BIT STRING must follow.
			if (!context.matchElemTag(0, 0, 3, elemLength, false))
			{
				throw new Asn1MissingRequiredException(buffer, strings[0]);
			}
			value = new Asn1BitString();
			value.decode(buffer, true, elemLength.value);

			// Leftover contents that repeat either field's tag are reported as out of order; other
			// trailing tags are not rejected here.
			if (!context.expired())
			{
				Asn1Tag tag = buffer.peekTag();
				if (tag.equals(0, 32, 16) || tag.equals(0, 0, 3))
				{
					throw new Asn1SeqOrderException();
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			// The SEQUENCE tag and length are added after the contents, so fields are written
			// last-first (value, then algId), which puts algId first in the output.
			int length = 0;
			if (value == null)
			{
				throw new Asn1MissingRequiredException(strings[0]);
			}
			length += value.encode(buffer, true);

			if (algId == null)
			{
				throw new Asn1MissingRequiredException(strings[1]);
			}
			length += algId.encode(buffer, true);

			if (@explicit)
			{
				length += buffer.encodeTagAndLength(Asn1Tag.SEQUENCE, length);
			}
			return length;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void print(PrintStream _out, string _varName, int _level)
		{
			indent(_out, _level);
			_out.println(new java.lang.StringBuilder().append(_varName).append(strings[2]).toString());
			if (algId != null)
			{
				algId.print(_out, strings[1], _level + 1);
			}
			if (value != null)
			{
				value.print(_out, strings[0], _level + 1);
			}
			indent(_out, _level);
			_out.println("}");
		}

		static PKMACValue()
		{
			strings = new string[3]
			{
				Reveal("\u0015T\u000BdM"),
				Reveal("\u0002Y\0XL"),
				Reveal("CN")
			};
			// Passes key bytes to the runtime once, when the type is first used.
			Asn1Type.setKey(CrmfKeyMaterial.KeyBytes);
		}

		/// <summary>
		/// Each character is XORed with a mask picked by its index modulo 5; for example, index 7
		/// uses 7 % 5 = 2, so mask 103. The result is interned.
		/// </summary>
		private static string Reveal(string encoded)
		{
			char[] chars = encoded.ToCharArray();
			for (int index = 0; index < chars.Length; index++)
			{
				int mask;
				switch (index % 5)
				{
				case 0:
					mask = 99;
					break;
				case 1:
					mask = 53;
					break;
				case 2:
					mask = 103;
					break;
				case 3:
					mask = 17;
					break;
				default:
					mask = 40;
					break;
				}
				chars[index] = (char)(chars[index] ^ mask);
			}
			return string.Intern(new string(chars));
		}

		protected PKMACValue(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
	}
}
