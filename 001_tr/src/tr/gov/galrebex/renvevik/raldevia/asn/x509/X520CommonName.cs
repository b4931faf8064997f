/*
 * Holds one of five ASN.1 string alternatives and converts it to and from BER. Decoding reads the
 * leading tag to choose the alternative, then encoding writes whichever alternative is currently
 * set. Both directions reject values whose length falls outside 1 to 256. The selected alternative
 * lives in the inherited choiceID and element. These are filled by the setters, the two-argument
 * constructor or decode, and are read back by encode, getElemName and print. Texts used for
 * element names and error messages are stored masked and are unmasked once in the static
 * constructor.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using com.garlabex.asn1j.runtime;
using IKVM.Attributes;


namespace tr.gov.galrebex.renvevik.raldevia.asn.x509
{
	[Serializable]
	public class X520CommonName : Asn1Choice
	{
		/// <summary>
		/// Filled only by the static constructor. Entries are looked up by fixed index, so
		/// reordering the array changes which name or message each branch uses.
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Final | Modifiers.Static)]
		private static string[] Texts;

		/// <summary>
		/// Maps choiceID 1 to 5 to a text entry; any other value, including a choice that was never
		/// set, falls through to Texts[2].
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string getElemName()
		{
			switch (base.choiceID)
			{
			case 1:
				return X520CommonName.Texts[4];
			case 2:
				return X520CommonName.Texts[0];
			case 3:
				return X520CommonName.Texts[5];
			case 4:
				return X520CommonName.Texts[1];
			case 5:
				return X520CommonName.Texts[3];
			}
			return X520CommonName.Texts[2];
		}

		private const long serialVersionUID = 55L;

		/// <summary>
		/// These five values are the choiceID numbers that the setters, decode, encode and
		/// getElemName all switch on, so they must stay in step.
		/// </summary>
		public const byte _UTF8STRING = 1;

		public const byte _PRINTABLESTRING = 2;

		public const byte _TELETEXSTRING = 3;

		public const byte _UNIVERSALSTRING = 4;

		public const byte _BMPSTRING = 5;

		/// <summary>
		/// Each setter replaces whatever alternative was set before, since a choice holds one
		/// element at a time.
		/// </summary>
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

		/// <summary>
		/// The result is taken from whichever of the five universal tags appears first, and the
		/// string type selected for that tag then decodes the element.
		/// </summary>
		[Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			Asn1Tag asn1Tag = new Asn1Tag();
			// Marks the position before the tag so that reset can rewind. The chosen string type
			// then reads the tag and length itself, because it is decoded with explicit set to
			// true.
			buffer.mark(8);
			int num = buffer.decodeTagAndLength(asn1Tag);
			int num2 = num;
			// The byte count taken here is compared after decoding to measure how many bytes the
			// element actually used.
			int byteCount = buffer.getByteCount();
			// Tag numbers 12, 19, 20, 28 and 30 are the ASN.1 universal tags for UTF8String,
			// PrintableString, TeletexString, UniversalString and BMPString.
			if (asn1Tag.equals((short)0, (short)0, 12))
			{
				buffer.reset();
				Asn1UTF8String asn1UTF8String = new Asn1UTF8String();
				asn1UTF8String.decode(buffer, true, num);
				// Lengths of 0 or above 256 are rejected before the element is stored, so a failed
				// decode leaves the earlier choice unchanged.
				if (asn1UTF8String.getLength() < 1 || asn1UTF8String.getLength() > 256)
				{
					throw new Asn1ConsVioException(X520CommonName.Texts[8], asn1UTF8String.getLength());
				}
				setElement(1, asn1UTF8String);
			}
			else if (asn1Tag.equals((short)0, (short)0, 19))
			{
				buffer.reset();
				Asn1PrintableString asn1PrintableString = new Asn1PrintableString();
				asn1PrintableString.decode(buffer, true, num);
				if (asn1PrintableString.getLength() < 1 || asn1PrintableString.getLength() > 256)
				{
					throw new Asn1ConsVioException(X520CommonName.Texts[10], asn1PrintableString.getLength());
				}
				setElement(2, asn1PrintableString);
			}
			else if (asn1Tag.equals((short)0, (short)0, 20))
			{
				buffer.reset();
				Asn1T61String asn1T61String = new Asn1T61String();
				asn1T61String.decode(buffer, true, num);
				if (asn1T61String.getLength() < 1 || asn1T61String.getLength() > 256)
				{
					throw new Asn1ConsVioException(X520CommonName.Texts[9], asn1T61String.getLength());
				}
				setElement(3, asn1T61String);
			}
			else if (asn1Tag.equals((short)0, (short)0, 28))
			{
				buffer.reset();
				Asn1UniversalString asn1UniversalString = new Asn1UniversalString();
				asn1UniversalString.decode(buffer, true, num);
				if (asn1UniversalString.getLength() < 1 || asn1UniversalString.getLength() > 256)
				{
					throw new Asn1ConsVioException(X520CommonName.Texts[7], asn1UniversalString.getLength());
				}
				setElement(4, asn1UniversalString);
			}
			else if (asn1Tag.equals((short)0, (short)0, 30))
			{
				buffer.reset();
				Asn1BMPString asn1BMPString = new Asn1BMPString();
				asn1BMPString.decode(buffer, true, num);
				if (asn1BMPString.getLength() < 1 || asn1BMPString.getLength() > 256)
				{
					throw new Asn1ConsVioException(X520CommonName.Texts[6], asn1BMPString.getLength());
				}
				setElement(5, asn1BMPString);
			}
			else
			{
				// Any tag not among the five listed fails here, without rewinding the buffer.
				throw new Asn1InvalidChoiceOptionException(buffer, asn1Tag);
			}
			int num3 = buffer.getByteCount() - byteCount;
			// The bytes consumed must equal the declared length, except when that length is -9999,
			// in which case the check is skipped. For example, a declared length of 10 with 12
			// bytes consumed throws.
			if (num2 != -9999 && num2 != num3)
			{
				throw new Asn1InvalidLengthException();
			}
		}

		[Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception" })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			int num = 0;
			// The cast in each case assumes that the element matches choiceID, which holds when
			// the element was set through the matching setter or through decode.
			switch (base.choiceID)
			{
			case 1:
			{
				Asn1UTF8String asn1UTF8String = (Asn1UTF8String)getElement();
				// Applies the same 1 to 256 limit as decode, so a value that encodes can also be
				// decoded.
				if (asn1UTF8String.getLength() < 1 || asn1UTF8String.getLength() > 256)
				{
					throw new Asn1ConsVioException(X520CommonName.Texts[8], asn1UTF8String.getLength());
				}
				num += asn1UTF8String.encode(buffer, true);
				break;
			}
			case 2:
			{
				Asn1PrintableString asn1PrintableString = (Asn1PrintableString)getElement();
				if (asn1PrintableString.getLength() < 1 || asn1PrintableString.getLength() > 256)
				{
					throw new Asn1ConsVioException(X520CommonName.Texts[10], asn1PrintableString.getLength());
				}
				num += asn1PrintableString.encode(buffer, true);
				break;
			}
			case 3:
			{
				Asn1T61String asn1T61String = (Asn1T61String)getElement();
				if (asn1T61String.getLength() < 1 || asn1T61String.getLength() > 256)
				{
					throw new Asn1ConsVioException(X520CommonName.Texts[9], asn1T61String.getLength());
				}
				num += asn1T61String.encode(buffer, true);
				break;
			}
			case 4:
			{
				Asn1UniversalString asn1UniversalString = (Asn1UniversalString)getElement();
				if (asn1UniversalString.getLength() < 1 || asn1UniversalString.getLength() > 256)
				{
					throw new Asn1ConsVioException(X520CommonName.Texts[7], asn1UniversalString.getLength());
				}
				num += asn1UniversalString.encode(buffer, true);
				break;
			}
			case 5:
			{
				Asn1BMPString asn1BMPString = (Asn1BMPString)getElement();
				if (asn1BMPString.getLength() < 1 || asn1BMPString.getLength() > 256)
				{
					throw new Asn1ConsVioException(X520CommonName.Texts[6], asn1BMPString.getLength());
				}
				num += asn1BMPString.encode(buffer, true);
				break;
			}
			default:
				throw new Asn1InvalidChoiceOptionException();
			}
			// Returns the total number of bytes written by the alternative's encoder.
			return num;
		}

		/// <summary>
		/// Writes the variable name with Texts[11] at the given indent. It then prints the element
		/// one level deeper under its getElemName label and closes with a brace. When no element is
		/// set, only the two outer lines appear.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void print(java.io.PrintStream _out, string _varName, int _level)
		{
			indent(_out, _level);
			_out.println(new java.lang.StringBuilder().append(_varName).append(X520CommonName.Texts[11]).toString());
			if (element != null)
			{
				element.print(_out, getElemName(), _level + 1);
			}
			indent(_out, _level);
			_out.println("}");
		}

		static X520CommonName()
		{
			X520CommonName.Texts = new string[]
			{
				Decode("_(\u0011CjN8\u0014HM[(\u0011Cy"),
				Decode("Z4\u0011[{])\u0019AM[(\u0011Cy"),
				Decode("z\u0014<hXf\u0014=i"),
				Decode("M7\u0008~j]3\u0016J"),
				Decode(""),
				Decode("[?\u0014HjJ\"+YlF4\u001F"),
				Decode("M7\u0008~j]3\u0016J0H?\u000Ca{A=\u000CE6\u0006"),
				Decode(""),
				Decode(""),
				Decode("[?\u0014HjJ\"+YlF4\u001F\u0003yJ.4HpH.\u0010\u00057"),
				Decode(""),
				Decode("\u000F!")
			};
			// Passes the key from EncodingKeys to Asn1Type once, when the class is first used.
			Asn1Type.setKey(EncodingKeys.LicenseKey);
		}

		/// <summary>
		/// Reverses the masking by XOR-ing each character with a mask chosen from a five-step cycle
		/// by position. Applying it twice gives back the input.
		/// </summary>
		private static string Decode(string text)
		{
			char[] chars = text.ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				int mask;
				switch (i % 5)
				{
				case 0:
					mask = 47;
					break;
				case 1:
					mask = 90;
					break;
				case 2:
					mask = 120;
					break;
				case 3:
					mask = 45;
					break;
				default:
					mask = 30;
					break;
				}
				chars[i] = (char)(chars[i] ^ mask);
			}
			// Interning makes equal unmasked strings share a single instance.
			return string.Intern(new string(chars));
		}

		[HideFromJava]
		protected X520CommonName(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public X520CommonName()
		{
		}

		/// <summary>
		/// The byte id is cast to sbyte for setElement. Values from 1 to 5 are unaffected by that
		/// cast.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public X520CommonName(byte choiceId_, Asn1Type element_)
		{
			setElement((sbyte)choiceId_, element_);
		}
	}
}
