/*
 * Represents an ASN.1 CHOICE with two alternatives: choice 1 carries a UserNotice and choice 2
 * carries an IA5String. When decoding, the class reads the next tag, selects the alternative from
 * it, rewinds and lets that alternative decode itself, then checks the consumed length. Encoding
 * and printing dispatch on the stored choiceID. Display names come from the static table A, which
 * the static constructor fills.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using IKVM.Attributes;
using com.garlabex.asn1j.runtime;
using java.io;

namespace tr.gov.galrebex.renvevik.raldevia.asn.x509
{
	[Serializable]
	public class Qualifier : Asn1Choice
	{
		private const long serialVersionUID = 55L;

		public const byte _USERNOTICE = 1;

		public const byte _CPSURI = 2;

		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static string[] A;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void RegisterTypeInfo()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Qualifier()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void set_cPSuri(Asn1IA5String value)
		{
			setElement(2, value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void set_userNotice(UserNotice value)
		{
			setElement(1, value);
		}

		public override string getElemName()
		{
			switch (choiceID)
			{
			case 1:
				return A[2];
			case 2:
				return A[1];
			default:
				return A[0];
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Qualifier(byte choiceId_, Asn1Type element_)
		{
			// The sbyte cast turns ids above 127 negative, so 200 becomes -56.
			int num = (sbyte)choiceId_;
			setElement(num, element_);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[]
		{
			"com.garlabex.asn1j.runtime.Asn1Exception",
			"java.io.IOException"
		})]
		public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			Asn1Tag asn1Tag = new Asn1Tag();
			// The mark lets reset rewind to before the tag, because the chosen alternative decodes
			// with explicit true and reads its own tag and length.
			buffer.mark(8);
			int num2 = buffer.decodeTagAndLength(asn1Tag);
			int elemLength = num2;
			int byteCount = buffer.getByteCount();
			// This matches universal class, constructed form, tag 16 (a SEQUENCE), which selects
			// UserNotice.
			if (asn1Tag.equals(0, 32, 16))
			{
				buffer.reset();
				UserNotice userNotice = new UserNotice();
				userNotice.decode(buffer, true, num2);
				setElement(1, userNotice);
			}
			else if (asn1Tag.equals(0, 0, 22))
			{
				// This branch is reached for universal primitive tag 22, an IA5String.
				buffer.reset();
				Asn1IA5String asn1IA5String = new Asn1IA5String();
				asn1IA5String.decode(buffer, true, num2);
				setElement(2, asn1IA5String);
			}
			else
			{
				throw new Asn1InvalidChoiceOptionException(buffer, asn1Tag);
			}
			// Counts are relative, so with a 2-byte header and 10 content bytes, byteCount is 2,
			// the count after decoding is 12, and consumed is 10.
			int consumed = buffer.getByteCount() - byteCount;
			// A length of -9999 skips the comparison.
			if (elemLength != -9999 && elemLength != consumed)
			{
				throw new Asn1InvalidLengthException();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[]
		{
			"com.garlabex.asn1j.runtime.Asn1Exception"
		})]
		public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			int num = 0;
			switch (choiceID)
			{
			case 1:
			{
				UserNotice userNotice = (UserNotice)getElement();
				int num2 = userNotice.encode(buffer, true);
				num += num2;
				break;
			}
			case 2:
			{
				Asn1IA5String asn1IA5String = (Asn1IA5String)getElement();
				int num2 = asn1IA5String.encode(buffer, true);
				num += num2;
				break;
			}
			default:
				// An unset or unknown choiceID cannot be encoded.
				throw new Asn1InvalidChoiceOptionException();
			}
			return num;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void print(PrintStream _out, string _varName, int _level)
		{
			indent(_out, _level);
			_out.println(_varName + A[3]);
			if (element != null)
			{
				element.print(_out, getElemName(), _level + 1);
			}
			indent(_out, _level);
			_out.println("}");
		}

		/// <summary>
		/// Each character is XORed with a key chosen by its position modulo 5, and the result is
		/// interned.
		/// </summary>
		private static string Reveal(string text)
		{
			char[] chars = text.ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				int key;
				switch (i % 5)
				{
				case 0:
					key = 16;
					break;
				case 1:
					key = 102;
					break;
				case 2:
					key = 5;
					break;
				case 3:
					key = 99;
					break;
				default:
					key = 19;
					break;
				}
				chars[i] = (char)(chars[i] ^ key);
			}
			return string.Intern(new string(chars));
		}

		static Qualifier()
		{
			A = new string[]
			{
				Reveal("E(A&UY(@'"),
				Reveal("s6V\u0016ay"),
				Reveal(""),
				Reveal("0\u001D")
			};
			// This runs once before the class is first used.
			Asn1Type.setKey(EncodingKeys2.KeyHolder);
		}

		[HideFromJava]
		protected Qualifier(SerializationInfo A_0, StreamingContext A_1) : base(A_0, A_1)
		{
		}
	}
}
