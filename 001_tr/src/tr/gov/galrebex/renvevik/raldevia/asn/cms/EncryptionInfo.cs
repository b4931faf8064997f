/*
 * Models a two-part ASN.1 SEQUENCE, an object identifier followed by an open-type value, and
 * converts it to and from BER through the asn1j runtime. decode reads both fields in order from a
 * buffer, encode writes the value, then the identifier, then the SEQUENCE header sized from their
 * summed lengths, and print dumps them as an indented block. The static constructor fills the
 * label table A, which the exceptions and print use, and passes SecondaryBlob.Data to
 * Asn1Type.setKey.
 */
using System;
using System.Runtime.Serialization;
using com.garlabex.asn1j.runtime;
using IKVM.Attributes;
using java.io;

namespace tr.gov.galrebex.renvevik.raldevia.asn.cms
{
	[Serializable]
	public class EncryptionInfo : Asn1Type
	{
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static string[] A;

		private const long serialVersionUID = 55L;

		public Asn1ObjectIdentifier encryptionInfoType;

		public Asn1OpenType encryptionInfoValue;

		public virtual void init()
		{
			encryptionInfoType = null;
			encryptionInfoValue = null;
		}

		public EncryptionInfo()
		{
			init();
		}

		public EncryptionInfo(Asn1ObjectIdentifier encryptionInfoType_, Asn1OpenType encryptionInfoValue_)
		{
			encryptionInfoType = encryptionInfoType_;
			encryptionInfoValue = encryptionInfoValue_;
		}

		public EncryptionInfo(int[] encryptionInfoType_, Asn1OpenType encryptionInfoValue_)
		{
			encryptionInfoType = new Asn1ObjectIdentifier(encryptionInfoType_);
			encryptionInfoValue = encryptionInfoValue_;
		}

		[Throws(new string[]
		{
			"com.garlabex.asn1j.runtime.Asn1Exception",
			"java.io.IOException"
		})]
		public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			// With explicit tagging, matchTag consumes the SEQUENCE tag and returns the content
			// length. Otherwise the caller supplies the length read from its own implicit tag.
			int valueLength = @explicit ? Asn1Type.matchTag(buffer, Asn1Tag.SEQUENCE) : implicitLength;
			// Clears both fields so values from an earlier decode do not linger if a required
			// element is missing.
			init();
			Asn1BerDecodeContext context = new Asn1BerDecodeContext(buffer, valueLength);
			IntHolder elementLength = new IntHolder();

			// Class 0, form 0, number 6 is the universal OBJECT IDENTIFIER tag, and it must come
			// first.
			if (!context.matchElemTag(0, 0, 6, elementLength, false))
			{
				throw new Asn1MissingRequiredException(buffer, A[0]);
			}
			encryptionInfoType = new Asn1ObjectIdentifier();
			encryptionInfoType.decode(buffer, true, elementLength.value);

			// The open-type value is also required, so content that ends after the identifier is
			// an error.
			if (context.expired())
			{
				throw new Asn1MissingRequiredException(buffer);
			}
			encryptionInfoValue = new Asn1OpenType();
			// An open type accepts the next element whatever its tag, so no tag is checked first.
			encryptionInfoValue.decode(buffer, true, 0);

			// A second identifier after the value means elements are out of order. Other trailing
			// tags are not rejected here.
			if (!context.expired())
			{
				Asn1Tag nextTag = buffer.peekTag();
				if (nextTag.equals(0, 0, 6))
				{
					throw new Asn1SeqOrderException();
				}
			}
			// Indefinite-length content ends with an end-of-contents marker that must be consumed.
			if (@explicit && valueLength == INDEFINITE_LENGTH)
			{
				Asn1Type.matchTag(buffer, Asn1Tag.EOC);
			}
		}

		[Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception" })]
		public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			int length = 0;
			if (encryptionInfoValue == null)
			{
				throw new Asn1MissingRequiredException(A[1]);
			}
			length += encryptionInfoValue.encode(buffer, true);

			if (encryptionInfoType == null)
			{
				throw new Asn1MissingRequiredException(A[0]);
			}
			length += encryptionInfoType.encode(buffer, true);

			if (@explicit)
			{
				// For example, a 5-byte identifier plus a 7-byte value gives 12 content bytes. A
				// one-byte tag and a one-byte short-form length bring the returned total to 14.
				length += buffer.encodeTagAndLength(Asn1Tag.SEQUENCE, length);
			}
			return length;
		}

		public override void print(PrintStream _out, string _varName, int _level)
		{
			indent(_out, _level);
			// Null fields are skipped, and the fields that are present print one level deeper than
			// this header.
			_out.println(new java.lang.StringBuilder().append(_varName).append(A[2]).toString());
			if (encryptionInfoType != null)
			{
				encryptionInfoType.print(_out, A[0], _level + 1);
			}
			if (encryptionInfoValue != null)
			{
				encryptionInfoValue.print(_out, A[1], _level + 1);
			}
			indent(_out, _level);
			_out.println("}");
		}

		/// <summary>
		/// XORs each character with a mask picked by its index modulo 5. For example, index 6 gives
		/// 6 % 5 = 1, so it uses 45. The result is interned.
		/// </summary>
		private static string Reveal(string text)
		{
			char[] chars = text.ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				int mask;
				switch (i % 5)
				{
				case 0:
					mask = 11;
					break;
				case 1:
					mask = 45;
					break;
				case 2:
					mask = 91;
					break;
				case 3:
					mask = 100;
					break;
				default:
					mask = 120;
					break;
				}
				chars[i] = (char)(chars[i] ^ mask);
			}
			return string.Intern(new string(chars));
		}

		static EncryptionInfo()
		{
			string[] texts = new string[3];
			texts[0] = Reveal("nC8\u0016\u0001{Y2\u000B\u0016BC=\u000B,r]>");
			texts[1] = Reveal("nC8\u0016\u0001{Y2\u000B\u0016BC=\u000B.jA.\u0001");
			texts[2] = Reveal("+V");
			A = texts;
			// Runs only after A is assigned.
			Asn1Type.setKey(SecondaryBlob.Data);
		}

		/// <summary>
		/// Serialization constructor that delegates to the base class.
		/// </summary>
		[HideFromJava]
		protected EncryptionInfo(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
	}
}
