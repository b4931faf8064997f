/*
 * Models a choice among five ASN.1 string types for a locality name and converts it to and from
 * BER. Each alternative has a choice ID from 1 to 5, matching the public byte constants. The
 * setters and the two-argument constructor store a value through setElement, and getElemName,
 * encode and print all switch on that ID. decode reads the tag to pick an alternative, rewinds,
 * lets that string type decode itself and then checks its length, while encode checks the same
 * 1-to-128 bound before writing. Labels and error texts come from a table built by the static
 * constructor.
 */
using System.Runtime.Serialization;
using IKVM.Attributes;
using com.garlabex.asn1j.runtime;
using java.io;
using java.lang;

namespace tr.gov.galrebex.renvevik.raldevia.asn.x509
{
	[System.Serializable]
	public class X520LocalityName : Asn1Choice
	{
		private const long serialVersionUID = 55L;

		/// <summary>
		/// Choice IDs. Each setter, decode branch and encode case uses the same number, so changing
		/// one means changing all of them.
		/// </summary>
		public const byte _UTF8STRING = 1;

		public const byte _PRINTABLESTRING = 2;

		public const byte _TELETEXSTRING = 3;

		public const byte _UNIVERSALSTRING = 4;

		public const byte _BMPSTRING = 5;

		/// <summary>
		/// Sentinel compared with the length that decodeTagAndLength returns; when they are equal,
		/// decode skips the check that the content length matches the bytes consumed.
		/// </summary>
		private const int IndefiniteLength = -9999;

		private static readonly string[] StringTable;

		/// <summary>
		/// Maps the current choice ID to a label from StringTable; any ID outside 1 to 5 falls to
		/// the default entry.
		/// </summary>
		public override string getElemName()
		{
			switch (this.choiceID)
			{
			case 1:
				return StringTable[9];
			case 2:
				return StringTable[11];
			case 3:
				return StringTable[8];
			case 4:
				return StringTable[10];
			case 5:
				return StringTable[7];
			default:
				return StringTable[6];
			}
		}

		public X520LocalityName()
		{
		}

		/// <summary>
		/// The element's runtime type must match the ID, because encode casts getElement() to the
		/// string type for that ID.
		/// </summary>
		public X520LocalityName(byte choiceId_, Asn1Type element_)
		{
			setElement((sbyte)choiceId_, element_);
		}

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

		[Throws(new string[]
		{ 
			"com.garlabex.asn1j.runtime.Asn1Exception", 
			"java.io.IOException"
		})]
		public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			Asn1Tag asn1Tag = new Asn1Tag();
			// mark records the position before the tag, so each branch can reset and let the
			// chosen string type read the tag itself.
			buffer.mark(8);
			int length = buffer.decodeTagAndLength(asn1Tag);
			int elemLength = length;
			int startCount = buffer.getByteCount();
			// Universal tag 12 is UTF8String. The later branches test 19 PrintableString, 20
			// T61String, 28 UniversalString and 30 BMPString, in the same order as choice IDs 1 to
			// 5.
			if (asn1Tag.equals(0, 0, 12))
			{
				buffer.reset();
				Asn1UTF8String asn1UTF8String = new Asn1UTF8String();
				// After reset, decoding with explicit true makes the string read its own tag
				// again, and length is passed as the implicit length.
				asn1UTF8String.decode(buffer, true, length);
				// Lengths outside 1 to 128 are rejected before setElement runs, so a failed decode
				// leaves any earlier element in place.
				if (asn1UTF8String.getLength() < 1 || asn1UTF8String.getLength() > 128)
				{
					throw new Asn1ConsVioException(StringTable[4], asn1UTF8String.getLength());
				}
				setElement(1, asn1UTF8String);
			}
			else if (asn1Tag.equals(0, 0, 19))
			{
				buffer.reset();
				Asn1PrintableString asn1PrintableString = new Asn1PrintableString();
				asn1PrintableString.decode(buffer, true, length);
				if (asn1PrintableString.getLength() < 1 || asn1PrintableString.getLength() > 128)
				{
					throw new Asn1ConsVioException(StringTable[2], asn1PrintableString.getLength());
				}
				setElement(2, asn1PrintableString);
			}
			else if (asn1Tag.equals(0, 0, 20))
			{
				buffer.reset();
				Asn1T61String asn1T61String = new Asn1T61String();
				asn1T61String.decode(buffer, true, length);
				if (asn1T61String.getLength() < 1 || asn1T61String.getLength() > 128)
				{
					throw new Asn1ConsVioException(StringTable[3], asn1T61String.getLength());
				}
				setElement(3, asn1T61String);
			}
			else if (asn1Tag.equals(0, 0, 28))
			{
				buffer.reset();
				Asn1UniversalString asn1UniversalString = new Asn1UniversalString();
				asn1UniversalString.decode(buffer, true, length);
				if (asn1UniversalString.getLength() < 1 || asn1UniversalString.getLength() > 128)
				{
					throw new Asn1ConsVioException(StringTable[5], asn1UniversalString.getLength());
				}
				setElement(4, asn1UniversalString);
			}
			else if (asn1Tag.equals(0, 0, 30))
			{
				buffer.reset();
				Asn1BMPString asn1BMPString = new Asn1BMPString();
				asn1BMPString.decode(buffer, true, length);
				if (asn1BMPString.getLength() < 1 || asn1BMPString.getLength() > 128)
				{
					throw new Asn1ConsVioException(StringTable[1], asn1BMPString.getLength());
				}
				setElement(5, asn1BMPString);
			}
			else
			{
				// Any other tag fails here and leaves the choice unchanged.
				throw new Asn1InvalidChoiceOptionException(buffer, asn1Tag);
			}
			// The counter's advance since startCount must equal the decoded length. For example, a
			// length of 5 requires an advance of exactly 5, unless the length is the indefinite
			// sentinel.
			int consumed = buffer.getByteCount() - startCount;
			if (elemLength != IndefiniteLength && elemLength != consumed)
			{
				throw new Asn1InvalidLengthException();
			}
		}

		[Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception" })]
		public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			// The explicit argument is not used; each alternative is written with its own
			// universal tag.
			int totalLength = 0;
			int elemLength;
			switch (this.choiceID)
			{
			case 1:
			{
				Asn1UTF8String asn1UTF8String = (Asn1UTF8String)getElement();
				// Uses the same 1-to-128 bound as decode, so an out-of-range value stored through
				// a setter fails here rather than being written.
				if (asn1UTF8String.getLength() < 1 || asn1UTF8String.getLength() > 128)
				{
					throw new Asn1ConsVioException(StringTable[4], asn1UTF8String.getLength());
				}
				elemLength = asn1UTF8String.encode(buffer, true);
				totalLength += elemLength;
				break;
			}
			case 2:
			{
				Asn1PrintableString asn1PrintableString = (Asn1PrintableString)getElement();
				if (asn1PrintableString.getLength() < 1 || asn1PrintableString.getLength() > 128)
				{
					throw new Asn1ConsVioException(StringTable[2], asn1PrintableString.getLength());
				}
				elemLength = asn1PrintableString.encode(buffer, true);
				totalLength += elemLength;
				break;
			}
			case 3:
			{
				Asn1T61String asn1T61String = (Asn1T61String)getElement();
				if (asn1T61String.getLength() < 1 || asn1T61String.getLength() > 128)
				{
					throw new Asn1ConsVioException(StringTable[3], asn1T61String.getLength());
				}
				elemLength = asn1T61String.encode(buffer, true);
				totalLength += elemLength;
				break;
			}
			case 4:
			{
				Asn1UniversalString asn1UniversalString = (Asn1UniversalString)getElement();
				if (asn1UniversalString.getLength() < 1 || asn1UniversalString.getLength() > 128)
				{
					throw new Asn1ConsVioException(StringTable[5], asn1UniversalString.getLength());
				}
				elemLength = asn1UniversalString.encode(buffer, true);
				totalLength += elemLength;
				break;
			}
			case 5:
			{
				Asn1BMPString asn1BMPString = (Asn1BMPString)getElement();
				if (asn1BMPString.getLength() < 1 || asn1BMPString.getLength() > 128)
				{
					throw new Asn1ConsVioException(StringTable[1], asn1BMPString.getLength());
				}
				elemLength = asn1BMPString.encode(buffer, true);
				totalLength += elemLength;
				break;
			}
			default:
				// Any choice ID outside 1 to 5 ends here.
				throw new Asn1InvalidChoiceOptionException();
			}
			return totalLength;
		}

		public override void print(PrintStream _out, string _varName, int _level)
		{
			indent(_out, _level);
			// Prints the variable name followed by a fixed table entry, then the element one level
			// deeper under its choice label, then a closing brace at the original level. Nothing
			// is printed between these when no element is set.
			_out.println(new StringBuilder().append(_varName).append(StringTable[0]).toString());
			if (this.element != null)
			{
				this.element.print(_out, this.getElemName(), _level + 1);
			}
			indent(_out, _level);
			_out.println("}");
		}

		/// <summary>
		/// Rebuilds each table string by XOR-ing every character with a value chosen by its index
		/// modulo 5, then interns the result.
		/// </summary>
		private static string Unmask(string text)
		{
			char[] chars = text.ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				int mask;
				switch (i % 5)
				{
				case 0:
				case 1:
					mask = 32;
					break;
				case 2:
					mask = 36;
					break;
				case 3:
					mask = 12;
					break;
				default:
					mask = 105;
					break;
				}
				chars[i] = (char)(chars[i] ^ mask);
			}
			return string.Intern(new string(chars));
		}

		/// <summary>
		/// Fills StringTable before any instance method can read it, then calls Asn1Type.setKey
		/// once during type initialization.
		/// </summary>
		static X520LocalityName()
		{
			StringTable = new string[]
			{
				Unmask("\0["),
				Unmask("BMT_\u001DRIJkGGEP@\u000CNGPdA\t"),
				Unmask("PRMb\u001DABHi:TRMb\u000E\u000EGAx%ENCx\u0001\u0008\t"),
				Unmask("TEHi\u001DEXwx\u001BINC\"\u000EEThi\u0007GTL$@"),
				Unmask("UTB4:TRMb\u000E\u000EGAx%ENCx\u0001\u0008\t"),
				Unmask("UNMz\u000CRSE`:TRMb\u000E\u000EGAx%ENCx\u0001\u0008\t"),
				Unmask("un`I/inaH"),
				Unmask("BMT_\u001DRIJk"),
				Unmask("TEHi\u001DEXwx\u001BINC"),
				Unmask("UTB4:TRMb\u000E"),
				Unmask("UNMz\u000CRSE`:TRMb\u000E"),
				Unmask("PRMb\u001DABHi:TRMb\u000E")
			};
			Asn1Type.setKey(EncodingKeys.meq);
		}

		/// <summary>
		/// Deserialization constructor. The class declares no instance fields, so the base class
		/// restores all state.
		/// </summary>
		protected X520LocalityName(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}

	}
}
