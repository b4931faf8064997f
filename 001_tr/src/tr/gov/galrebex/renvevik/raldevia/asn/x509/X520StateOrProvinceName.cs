/*
 * Models an ASN.1 CHOICE of five character-string types and converts it to and from BER. Each
 * alternative must be 1 to 128 characters long. Decoding reads the tag, rewinds, lets the matching
 * string type decode itself, stores it under choice ID 1 to 5, then checks the declared length.
 * Encoding dispatches on the stored choice ID and checks the same size limit again. Element names
 * and print text come from table A, which the static constructor fills through Unscramble before
 * it sets the runtime key on Asn1Type.
 */
using System.Runtime.Serialization;
using IKVM.Attributes;
using com.garlabex.asn1j.runtime;
using java.io;
using java.lang;

namespace tr.gov.galrebex.renvevik.raldevia.asn.x509
{
	[System.Serializable]
	public class X520StateOrProvinceName : Asn1Choice
	{
		/// <summary>
		/// The body is empty, but calling any static member runs the explicit static constructor
		/// first. So calling this ensures A is filled and the key is set.
		/// </summary>
		public static void EnsureInitialized()
		{
		}

		/// <summary>
		/// Returns the table entry for the current choice ID. Any ID outside 1 to 5, including the
		/// unset state, falls to A[7].
		/// </summary>
		public override string getElemName()
		{
			switch (choiceID)
			{
				case 1:
					return A[10];
				case 2:
					return A[8];
				case 3:
					return A[9];
				case 4:
					return A[6];
				case 5:
					return A[11];
				default:
					return A[7];
			}
		}

		public X520StateOrProvinceName()
		{
		}

		/// <summary>
		/// The byte is cast to sbyte, so IDs 1 to 5 pass unchanged, but a value like 200 would
		/// become -56.
		/// </summary>
		public X520StateOrProvinceName(byte choiceId_, Asn1Type element_)
			: this()
		{
			setElement((sbyte)choiceId_, element_);
		}

		/// <summary>
		/// Each setter stores its value under the matching choice ID, which is the same ID that
		/// decode, encode and getElemName dispatch on. No length check is done here; the 1 to 128
		/// limit is enforced only by decode and encode.
		/// </summary>
		public virtual void set_utf8String(Asn1UTF8String value)
		{
			setElement(1, value);
		}

		public virtual void set_printableString(Asn1PrintableString value)
		{
			setElement(2, value);
		}

		public virtual void set_teletexString(Asn1T61String value)
		{
			setElement(3, value);
		}

		public virtual void set_universalString(Asn1UniversalString value)
		{
			setElement(4, value);
		}

		public virtual void set_bmpString(Asn1BMPString value)
		{
			setElement(5, value);
		}

		public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			Asn1Tag asn1Tag = new Asn1Tag();
			// Marks the position so the chosen string type can be rewound to the tag and read its
			// own tag and length.
			buffer.mark(8);
			// num is the content length from the header. It is kept as num2 for the final length
			// check.
			int num = buffer.decodeTagAndLength(asn1Tag);
			int num2 = num;
			int byteCount = buffer.getByteCount();
			// The tags are universal, primitive tag numbers: 12 for UTF8String, 19 for
			// PrintableString, 20 for T61String, 28 for UniversalString and 30 for BMPString.
			if (asn1Tag.equals((short)0, (short)0, 12))
			{
				buffer.reset();
				Asn1UTF8String asn1UTF8String = new Asn1UTF8String();
				asn1UTF8String.decode(buffer, true, num);
				// Rejects empty strings and strings longer than 128 characters. For example, a
				// length of 0 or 129 throws, with that length in the exception.
				if (asn1UTF8String.getLength() < 1 || asn1UTF8String.getLength() > 128)
				{
					throw new Asn1ConsVioException(A[4], asn1UTF8String.getLength());
				}
				setElement(1, asn1UTF8String);
			}
			else if (asn1Tag.equals((short)0, (short)0, 19))
			{
				buffer.reset();
				Asn1PrintableString asn1PrintableString = new Asn1PrintableString();
				asn1PrintableString.decode(buffer, true, num);
				if (asn1PrintableString.getLength() < 1 || asn1PrintableString.getLength() > 128)
				{
					throw new Asn1ConsVioException(A[5], asn1PrintableString.getLength());
				}
				setElement(2, asn1PrintableString);
			}
			else if (asn1Tag.equals((short)0, (short)0, 20))
			{
				buffer.reset();
				Asn1T61String asn1T61String = new Asn1T61String();
				asn1T61String.decode(buffer, true, num);
				if (asn1T61String.getLength() < 1 || asn1T61String.getLength() > 128)
				{
					throw new Asn1ConsVioException(A[1], asn1T61String.getLength());
				}
				setElement(3, asn1T61String);
			}
			else if (asn1Tag.equals((short)0, (short)0, 28))
			{
				buffer.reset();
				Asn1UniversalString asn1UniversalString = new Asn1UniversalString();
				asn1UniversalString.decode(buffer, true, num);
				if (asn1UniversalString.getLength() < 1 || asn1UniversalString.getLength() > 128)
				{
					throw new Asn1ConsVioException(A[2], asn1UniversalString.getLength());
				}
				setElement(4, asn1UniversalString);
			}
			else if (asn1Tag.equals((short)0, (short)0, 30))
			{
				buffer.reset();
				Asn1BMPString asn1BMPString = new Asn1BMPString();
				asn1BMPString.decode(buffer, true, num);
				if (asn1BMPString.getLength() < 1 || asn1BMPString.getLength() > 128)
				{
					throw new Asn1ConsVioException(A[3], asn1BMPString.getLength());
				}
				setElement(5, asn1BMPString);
			}
			else
			{
				// Any other tag is not a valid alternative of this choice, so decoding stops with
				// an exception.
				throw new Asn1InvalidChoiceOptionException(buffer, asn1Tag);
			}
			// Counts the bytes consumed since byteCount was read after the header. The count is
			// compared with the header length, unless that length is -9999, in which case the
			// check is skipped.
			int num3 = buffer.getByteCount() - byteCount;
			if (num2 != -9999 && num2 != num3)
			{
				throw new Asn1InvalidLengthException();
			}
		}

		/// <summary>
		/// Returns the number of bytes written by the chosen element, or throws if the stored value
		/// breaks the length limit.
		/// </summary>
		public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			int num = 0;
			switch (choiceID)
			{
				case 1:
				{
					// The cast relies on choiceID matching the stored element's type, which every
					// setter and decode branch keeps in step.
					Asn1UTF8String asn1UTF8String = (Asn1UTF8String)getElement();
					if (asn1UTF8String.getLength() < 1 || asn1UTF8String.getLength() > 128)
					{
						throw new Asn1ConsVioException(A[4], asn1UTF8String.getLength());
					}
					num += asn1UTF8String.encode(buffer, true);
					break;
				}
				case 2:
				{
					Asn1PrintableString asn1PrintableString = (Asn1PrintableString)getElement();
					if (asn1PrintableString.getLength() < 1 || asn1PrintableString.getLength() > 128)
					{
						throw new Asn1ConsVioException(A[5], asn1PrintableString.getLength());
					}
					num += asn1PrintableString.encode(buffer, true);
					break;
				}
				case 3:
				{
					Asn1T61String asn1T61String = (Asn1T61String)getElement();
					if (asn1T61String.getLength() < 1 || asn1T61String.getLength() > 128)
					{
						throw new Asn1ConsVioException(A[1], asn1T61String.getLength());
					}
					num += asn1T61String.encode(buffer, true);
					break;
				}
				case 4:
				{
					Asn1UniversalString asn1UniversalString = (Asn1UniversalString)getElement();
					if (asn1UniversalString.getLength() < 1 || asn1UniversalString.getLength() > 128)
					{
						throw new Asn1ConsVioException(A[2], asn1UniversalString.getLength());
					}
					num += asn1UniversalString.encode(buffer, true);
					break;
				}
				case 5:
				{
					Asn1BMPString asn1BMPString = (Asn1BMPString)getElement();
					if (asn1BMPString.getLength() < 1 || asn1BMPString.getLength() > 128)
					{
						throw new Asn1ConsVioException(A[3], asn1BMPString.getLength());
					}
					num += asn1BMPString.encode(buffer, true);
					break;
				}
				default:
					// Reached when no alternative has been set, so an empty choice cannot be
					// encoded.
					throw new Asn1InvalidChoiceOptionException();
			}
			return num;
		}

		/// <summary>
		/// Writes the variable name followed by A[0], then the element one level deeper under its
		/// choice name, then a closing brace at the original level.
		/// </summary>
		public override void print(PrintStream _out, string _varName, int _level)
		{
			indent(_out, _level);
			_out.println(new StringBuilder().append(_varName).append(A[0]).toString());
			if (element != null)
			{
				element.print(_out, getElemName(), _level + 1);
			}
			indent(_out, _level);
			_out.println("}");
		}

		/// <summary>
		/// These constants are the choice IDs used throughout, from 1 for UTF8String to 5 for
		/// BMPString.
		/// </summary>
		public const byte _UTF8STRING = 1;

		public const byte _PRINTABLESTRING = 2;

		public const byte _TELETEXSTRING = 3;

		public const byte _UNIVERSALSTRING = 4;

		public const byte _BMPSTRING = 5;

		private static readonly string[] A;

		private const long serialVersionUID = 55L;

		[HideFromJava]
		protected X520StateOrProvinceName(SerializationInfo d, StreamingContext e) : base(d, e)
		{
		}

		static X520StateOrProvinceName()
		{
			A = new string[]
			{
				Unscramble("&|"),
				Unscramble("rb\u007F\0(c\u007F@\u0011.oitK;cs_\02as{Mu"),
				Unscramble("siz\u00139ttr\t\u000Fruz\u000B;(`v\u0011\u0010cit\u00114.."),
				Unscramble("djc6(tn}\u0002rabg)9h`g\rt/"),
				Unscramble("ssu]\u000Fruz\u000B;(`v\u0011\u0010cit\u00114.."),
				Unscramble("vuz\u000B(ge\u007F\0\u000Fruz\u000B;(`v\u0011\u0010cit\u00114.."),
				Unscramble("siz\u00139ttr\t\u000Fruz\u000B;"),
				Unscramble("SIW \u001AOIV!"),
				Unscramble("vuz\u000B(ge\u007F\0\u000Fruz\u000B;"),
				Unscramble("rb\u007F\0(c\u007F@\u0011.oit"),
				Unscramble("ssu]\u000Fruz\u000B;"),
				Unscramble("djc6(tn}\u0002")
			};
			Asn1Type.setKey(EncodingKeys.RuntimeKey);
		}

		/// <summary>
		/// XORs each character with a key picked by its position modulo 5, cycling through 6, 7,
		/// 19, 101 and 92. For example, index 7 gives 7 % 5 = 2, so the key is 19. The result is
		/// interned.
		/// </summary>
		private static string Unscramble(string text)
		{
			char[] chars = text.ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				int key;
				switch (i % 5)
				{
					case 0:
						key = 6;
						break;
					case 1:
						key = 7;
						break;
					case 2:
						key = 19;
						break;
					case 3:
						key = 101;
						break;
					default:
						key = 92;
						break;
				}
				chars[i] = (char)(chars[i] ^ key);
			}
			return string.Intern(new string(chars));
		}
	}
}
