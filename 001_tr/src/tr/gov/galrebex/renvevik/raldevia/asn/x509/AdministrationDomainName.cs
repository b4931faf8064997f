/*
 * Holds an ASN.1 CHOICE between a numeric string and a printable string, each limited to 16
 * characters, and converts it to and from BER. decode picks the alternative from the next tag and
 * checks its length before storing it; encode applies the same check to the stored element. Choice
 * ids 1 and 2 are shared by the setters, getElemName, decode and encode.
 */
using System;
using System.Runtime.Serialization;
using com.garlabex.asn1j.runtime;

namespace tr.gov.galrebex.renvevik.raldevia.asn.x509
{
	[Serializable]
	public class AdministrationDomainName : Asn1Choice
	{
		private const long serialVersionUID = 55L;

		/// <summary>
		/// Application-class constructed tag number 2, set in the static constructor and applied
		/// only when explicit is true.
		/// </summary>
		internal static Asn1Tag ElementTag;

		public const byte _NUMERIC = 1;

		public const byte _PRINTABLE = 2;

		private static readonly string[] Texts;

		public AdministrationDomainName(byte choiceId_, Asn1Type element_)
		{
			this.setElement((sbyte)choiceId_, element_);
		}

		public override string getElemName()
		{
			// Unset or unknown choice ids fall to the default entry instead of throwing.
			switch (this.choiceID)
			{
			case 1:
				return AdministrationDomainName.Texts[4];
			case 2:
				return AdministrationDomainName.Texts[5];
			default:
				return AdministrationDomainName.Texts[3];
			}
		}

		public AdministrationDomainName()
		{
		}

		public virtual void set_numeric(Asn1NumericString value)
		{
			this.setElement(1, value);
		}

		public virtual void set_printable(Asn1PrintableString value)
		{
			this.setElement(2, value);
		}

		public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			if (@explicit)
			{
				Asn1Type.matchTag(buffer, AdministrationDomainName.ElementTag);
			}
			Asn1Tag asn1Tag = new Asn1Tag();
			// The mark lets reset rewind to the tag, so the chosen string type reads its own tag
			// and length again when decoded with explicit true.
			buffer.mark(8);
			int elementLength = buffer.decodeTagAndLength(asn1Tag);
			int byteCount = buffer.getByteCount();
			// In ASN.1, universal tag 18 is NumericString and 19 is PrintableString; any other tag
			// throws.
			if (asn1Tag.equals(0, 0, 18))
			{
				buffer.reset();
				Asn1NumericString asn1NumericString = new Asn1NumericString();
				asn1NumericString.decode(buffer, true, elementLength);
				// A 17-character string throws Asn1ConsVioException here, before any element is
				// stored.
				if (asn1NumericString.getLength() < 0L || asn1NumericString.getLength() > 16L)
				{
					throw new Asn1ConsVioException(AdministrationDomainName.Texts[1], asn1NumericString.getLength());
				}
				this.setElement(1, asn1NumericString);
			}
			else if (asn1Tag.equals(0, 0, 19))
			{
				buffer.reset();
				Asn1PrintableString asn1PrintableString = new Asn1PrintableString();
				asn1PrintableString.decode(buffer, true, elementLength);
				if (asn1PrintableString.getLength() < 0L || asn1PrintableString.getLength() > 16L)
				{
					throw new Asn1ConsVioException(AdministrationDomainName.Texts[2], asn1PrintableString.getLength());
				}
				this.setElement(2, asn1PrintableString);
			}
			else
			{
				throw new Asn1InvalidChoiceOptionException(buffer, asn1Tag);
			}
			// The bytes the alternative consumed must equal the outer length; the check is skipped
			// when that length is -9999.
			int consumed = buffer.getByteCount() - byteCount;
			if (elementLength != -9999 && elementLength != consumed)
			{
				throw new Asn1InvalidLengthException();
			}
		}

		public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			int length = 0;
			switch (this.choiceID)
			{
			case 1:
			{
				Asn1NumericString asn1NumericString = (Asn1NumericString)this.getElement();
				if (asn1NumericString.getLength() < 0L || asn1NumericString.getLength() > 16L)
				{
					throw new Asn1ConsVioException(AdministrationDomainName.Texts[1], asn1NumericString.getLength());
				}
				length += asn1NumericString.encode(buffer, true);
				break;
			}
			case 2:
			{
				Asn1PrintableString asn1PrintableString = (Asn1PrintableString)this.getElement();
				if (asn1PrintableString.getLength() < 0L || asn1PrintableString.getLength() > 16L)
				{
					throw new Asn1ConsVioException(AdministrationDomainName.Texts[2], asn1PrintableString.getLength());
				}
				length += asn1PrintableString.encode(buffer, true);
				break;
			}
			default:
				// Encoding with no choice set throws.
				throw new Asn1InvalidChoiceOptionException();
			}
			// The outer tag is written after the content because its length field needs the
			// content's encoded length; the returned total counts both.
			if (@explicit)
			{
				length += buffer.encodeTagAndLength(AdministrationDomainName.ElementTag, length);
			}
			return length;
		}

		public override void print(java.io.PrintStream _out, string _varName, int _level)
		{
			this.indent(_out, _level);
			_out.println(_varName + AdministrationDomainName.Texts[0]);
			if (this.element != null)
			{
				this.element.print(_out, this.getElemName(), _level + 1);
			}
			this.indent(_out, _level);
			_out.println("}");
		}

		/// <summary>
		/// XORs each character with a key that cycles through five values by position, then interns
		/// the result.
		/// </summary>
		private static string Reveal(string text)
		{
			char[] chars = text.ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				chars[i] = (char)(chars[i] ^ (char)((i % 5) switch
				{
					0 => 47,
					1 => 19,
					2 => 32,
					3 => 25,
					_ => 30,
				}));
			}
			return string.Intern(new string(chars));
		}

		static AdministrationDomainName()
		{
			AdministrationDomainName.Texts = new string[]
			{
				AdministrationDomainName.Reveal("\u000Fh"),
				AdministrationDomainName.Reveal("AfM|lFp\u000E~{[_Ewy[{\u00080"),
				AdministrationDomainName.Reveal("_aIwjNqL|0HvTU{AtTq6\u0006"),
				AdministrationDomainName.Reveal("z]d\\Xf]e]"),
				AdministrationDomainName.Reveal("AfM|lFp"),
				AdministrationDomainName.Reveal("_aIwjNqL|")
			};
			AdministrationDomainName.ElementTag = new Asn1Tag(64, 32, 2);
			Asn1Type.setKey(EncodingKeys.meq);
		}

		protected AdministrationDomainName(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}

		public new static Asn1Tag TAG
		{
			get
			{
				return AdministrationDomainName.ElementTag;
			}
		}
	}
}
