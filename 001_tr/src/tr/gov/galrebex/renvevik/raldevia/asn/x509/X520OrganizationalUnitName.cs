/*
 * Models an ASN.1 CHOICE among five character-string types, each picked by a choice ID from 1 to
 * 5, and converts it to and from BER. The setters and the two-argument constructor store an
 * element under its ID. Decode peeks at the tag to pick the alternative, while encode and
 * getElemName switch on the stored ID. Both decode and encode reject any string whose length is
 * outside 1 to 256. Element names come from a static string table that the static constructor
 * builds once.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using com.garlabex.asn1j.runtime;
using IKVM.Attributes;

namespace tr.gov.galrebex.renvevik.raldevia.asn.x509
{
	[Serializable]
	public class X520OrganizationalUnitName : Asn1Choice
	{
		private const long serialVersionUID = 55L;
		/// <summary>
		/// Choice IDs used by setElement, the switches in encode and getElemName, and the branches
		/// of decode; each maps to one string type.
		/// </summary>
		public const byte _UTF8STRING = 1;

		public const byte _PRINTABLESTRING = 2;

		public const byte _TELETEXSTRING = 3;

		public const byte _UNIVERSALSTRING = 4;

		public const byte _BMPSTRING = 5;

		/// <summary>
		/// XOR key that Decode reads cyclically; it is five characters long.
		/// </summary>
		private const string TextKey = "CqvP?";

		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static string[] A;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void Reserved()
		{
		}

		public override string getElemName()
		{
			// Any ID outside 1 to 5 falls to the default entry rather than throwing.
			switch (choiceID)
			{
			case 1:
				return A[10];
			case 2:
				return A[9];
			case 3:
				return A[11];
			case 4:
				return A[6];
			case 5:
				return A[8];
			default:
				return A[7];
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public X520OrganizationalUnitName()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public X520OrganizationalUnitName(byte choiceId_, Asn1Type element_)
			: this()
		{
			// The byte is cast to sbyte for setElement; IDs 1 to 5 keep their value.
			setElement((sbyte)choiceId_, element_);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void set_utf8String(Asn1UTF8String value)
		{
			setElement(1, value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void set_printableString(Asn1PrintableString value)
		{
			setElement(2, value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void set_teletexString(Asn1T61String value)
		{
			setElement(3, value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void set_universalString(Asn1UniversalString value)
		{
			setElement(4, value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void set_bmpString(Asn1BMPString value)
		{
			setElement(5, value);
		}

		private static void CheckLength(long length, string elemName)
		{
			// Inclusive range: 1 and 256 pass, while 0 or 257 throws Asn1ConsVioException naming
			// the element.
			if (length < 1L || length > 256L)
			{
				throw new Asn1ConsVioException(elemName, length);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
		public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			bool flag = AlgorithmIdentifier.ValidationEnabled;
			Asn1Tag asn1Tag = new Asn1Tag();
			// Marks the position so the tag and length can be peeked and then rewound; each branch
			// resets and decodes the whole string, tag included, with explicit set to true.
			buffer.mark(8);
			int length = buffer.decodeTagAndLength(asn1Tag);
			// Byte count after the peeked header, used below to measure how many bytes the chosen
			// string consumed.
			int byteCount = buffer.getByteCount();
			// Universal tags 12, 19, 20, 28 and 30 select the UTF8, Printable, Teletex, Universal
			// and BMP string types; any other tag is not an option of this choice.
			if (asn1Tag.equals(0, 0, 12))
			{
				buffer.reset();
				Asn1UTF8String asn1UTF8String = new Asn1UTF8String();
				asn1UTF8String.decode(buffer, true, length);
				// Length is checked before setElement, so an out-of-range string throws and leaves
				// the current choice unchanged.
				CheckLength(((Asn1CharString)asn1UTF8String).getLength(), A[0]);
				setElement(1, asn1UTF8String);
			}
			else if (asn1Tag.equals(0, 0, 19))
			{
				buffer.reset();
				Asn1PrintableString asn1PrintableString = new Asn1PrintableString();
				asn1PrintableString.decode(buffer, true, length);
				CheckLength(((Asn1CharString)asn1PrintableString).getLength(), A[4]);
				setElement(2, asn1PrintableString);
			}
			else if (asn1Tag.equals(0, 0, 20))
			{
				buffer.reset();
				Asn1T61String asn1T61String = new Asn1T61String();
				asn1T61String.decode(buffer, true, length);
				CheckLength(((Asn1CharString)asn1T61String).getLength(), A[1]);
				setElement(3, asn1T61String);
			}
			else if (asn1Tag.equals(0, 0, 28))
			{
				buffer.reset();
				Asn1UniversalString asn1UniversalString = new Asn1UniversalString();
				asn1UniversalString.decode(buffer, true, length);
				CheckLength(asn1UniversalString.getLength(), A[2]);
				setElement(4, asn1UniversalString);
			}
			else if (asn1Tag.equals(0, 0, 30))
			{
				buffer.reset();
				Asn1BMPString asn1BMPString = new Asn1BMPString();
				asn1BMPString.decode(buffer, true, length);
				CheckLength(((Asn1CharString)asn1BMPString).getLength(), A[3]);
				setElement(5, asn1BMPString);
			}
			else
			{
				throw new Asn1InvalidChoiceOptionException(buffer, asn1Tag);
			}
			if (flag)
			{
				throw new Asn1InvalidChoiceOptionException(buffer, asn1Tag);
			}
			// Bytes consumed since the header; for example a declared length of 5 with 7 consumed
			// throws, and the check is skipped only when length is -9999.
			int consumed = buffer.getByteCount() - byteCount;
			if (length != -9999 && length != consumed)
			{
				throw new Asn1InvalidLengthException();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception" })]
		public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			bool flag = AlgorithmIdentifier.ValidationEnabled;
			int length = 0;
			// Each cast below assumes the stored element has the type matching choiceID, which
			// every setter keeps.
			switch (choiceID)
			{
			case 1:
			{
				Asn1UTF8String asn1UTF8String = (Asn1UTF8String)getElement();
				// Checked before writing, so a bad length throws before anything enters the
				// buffer.
				CheckLength(((Asn1CharString)asn1UTF8String).getLength(), A[0]);
				// Each string encodes its own tag and length; the returned count adds to the total
				// bytes written.
				length += asn1UTF8String.encode(buffer, true);
				break;
			}
			case 2:
			{
				Asn1PrintableString asn1PrintableString = (Asn1PrintableString)getElement();
				CheckLength(((Asn1CharString)asn1PrintableString).getLength(), A[4]);
				length += asn1PrintableString.encode(buffer, true);
				break;
			}
			case 3:
			{
				Asn1T61String asn1T61String = (Asn1T61String)getElement();
				CheckLength(((Asn1CharString)asn1T61String).getLength(), A[1]);
				length += asn1T61String.encode(buffer, true);
				break;
			}
			case 4:
			{
				Asn1UniversalString asn1UniversalString = (Asn1UniversalString)getElement();
				CheckLength(asn1UniversalString.getLength(), A[2]);
				length += asn1UniversalString.encode(buffer, true);
				break;
			}
			case 5:
			{
				Asn1BMPString asn1BMPString = (Asn1BMPString)getElement();
				CheckLength(((Asn1CharString)asn1BMPString).getLength(), A[3]);
				length += asn1BMPString.encode(buffer, true);
				break;
			}
			default:
				// A choice ID outside 1 to 5 cannot be encoded.
				throw new Asn1InvalidChoiceOptionException();
			}
			if (flag)
			{
				throw new Asn1InvalidChoiceOptionException();
			}
			return length;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void print(java.io.PrintStream _out, string _varName, int _level)
		{
			indent(_out, _level);
			_out.println(new java.lang.StringBuilder().append(_varName).append(A[5]).toString());
			// With no element, only the opening and closing lines are printed.
			if (element != null)
			{
				// The nested element is printed one level deeper under its element name.
				element.print(_out, getElemName(), _level + 1);
			}
			indent(_out, _level);
			_out.println("}");
		}

		private static string Decode(string text)
		{
			char[] chars = text.ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				// Each character is XORed with the key character at its index mod 5, so index 7
				// uses key index 2; the result is then interned.
				chars[i] = (char)(chars[i] ^ TextKey[i % 5]);
			}
			return string.Intern(new string(chars));
		}

		static X520OrganizationalUnitName()
		{
			// Twelve entries, one per slot of A, decoded in order so the indexes used elsewhere
			// match.
			string[] encoded = new string[12]
			{
				"big\u0007?5jb",
				"",
				"",
				"",
				"",
				"c\n",
				"",
				"",
				"3\u0002\0q(4j",
				"",
				"",
				""
			};
			string[] array = new string[12];
			for (int i = 0; i < encoded.Length; i++)
			{
				array[i] = Decode(encoded[i]);
			}
			A = array;
			Asn1Type.setKey(EncodingKeys.meq);
		}

		[HideFromJava]
		protected X520OrganizationalUnitName(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
	}
}
