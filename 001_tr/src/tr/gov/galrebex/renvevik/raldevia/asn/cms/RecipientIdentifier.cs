/*
 * Represents a choice between an issuer-and-serial-number and a subject key identifier, and
 * converts it to and from BER. decode looks at the next tag to pick the alternative, then checks
 * the bytes read against the declared length. encode dispatches on the stored choice ID and adds
 * the context tag only for the key identifier. print and getElemName label their output from a
 * name table built by the static constructor.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using com.garlabex.asn1j.runtime;
using IKVM.Attributes;
using java.io;

namespace tr.gov.galrebex.renvevik.raldevia.asn.cms
{
	[Serializable]
	public class RecipientIdentifier : Asn1Choice
	{
		private const long serialVersionUID = 55L;

		public const byte _ISSUERANDSERIALNUMBER = 1;

		public const byte _SUBJECTKEYIDENTIFIER = 2;

		private static readonly string[] names;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void PrimeStaticState()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public RecipientIdentifier()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public RecipientIdentifier(byte choiceId_, Asn1Type element_)
		{
			// Casting through sbyte makes IDs above 127 negative; for example, 200 becomes -56,
			// which matches neither alternative in encode.
			this.setElement((int)(sbyte)choiceId_, element_);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void set_issuerAndSerialNumber(IssuerAndSerialNumber value)
		{
			this.setElement(1, value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void set_subjectKeyIdentifier(Asn1OctetString value)
		{
			this.setElement(2, value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[]
		{
			"com.garlabex.asn1j.runtime.Asn1Exception",
			"java.io.IOException"
		})]
		public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			Asn1Tag tag = new Asn1Tag();
			// The mark lets the SEQUENCE branch rewind so that the nested decoder can read its own
			// tag.
			buffer.mark(8);
			int length = buffer.decodeTagAndLength(tag);
			int startCount = buffer.getByteCount();
			// Universal class, constructed, tag number 16 is SEQUENCE, which selects the
			// issuer-and-serial-number alternative.
			if (tag.equals((short)0, (short)32, 16))
			{
				buffer.reset();
				IssuerAndSerialNumber issuerAndSerialNumber = new IssuerAndSerialNumber();
				issuerAndSerialNumber.decode(buffer, true, length);
				this.setElement(1, issuerAndSerialNumber);
			}
			else if (tag.equals((short)128, (short)0, 0))
			{
				Asn1OctetString subjectKeyIdentifier = new Asn1OctetString();
				subjectKeyIdentifier.decode(buffer, false, length);
				this.setElement(2, subjectKeyIdentifier);
			}
			else
			{
				throw new Asn1InvalidChoiceOptionException(buffer, tag);
			}
			int consumed = buffer.getByteCount() - startCount;
			// Only a definite length is compared with the bytes consumed; -9999 skips the check.
			if (length != -9999 && length != consumed)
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
			int length = 0;
			switch (choiceID)
			{
				case 1:
					IssuerAndSerialNumber issuerAndSerialNumber = (IssuerAndSerialNumber)getElement();
					length += issuerAndSerialNumber.encode(buffer, true);
					break;
				case 2:
					Asn1OctetString subjectKeyIdentifier = (Asn1OctetString)getElement();
					// The octet string is written without its own tag, and the context tag 0 is
					// then put in front of it, mirroring decode.
					int elementLength = subjectKeyIdentifier.encode(buffer, false);
					elementLength += buffer.encodeTagAndLength((short)128, (short)0, 0, elementLength);
					length += elementLength;
					break;
				default:
					// Any choice ID other than 1 or 2 is rejected.
					throw new Asn1InvalidChoiceOptionException();
			}
			return length;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void print(PrintStream _out, string _varName, int _level)
		{
			indent(_out, _level);
			_out.println(new java.lang.StringBuilder().append(_varName).append(names[0]).toString());
			if ((object)element != null)
			{
				element.print(_out, getElemName(), _level + 1);
			}
			indent(_out, _level);
			_out.println("}");
		}

		public override string getElemName()
		{
			// Maps the choice ID to a display name; IDs other than 1 and 2 use the third entry.
			switch (choiceID)
			{
				case 1:
					return names[1];
				case 2:
					return names[3];
				default:
					return names[2];
			}
		}

		/// <summary>
		/// XORs each character with a mask that cycles through five values by position, then
		/// interns the result.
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
						mask = 117;
						break;
					case 1:
						mask = 96;
						break;
					case 2:
						mask = 86;
						break;
					case 3:
						mask = 91;
						break;
					default:
						mask = 81;
						break;
				}
				chars[i] = (char)(chars[i] ^ mask);
			}
			return string.Intern(new string(chars));
		}

		static RecipientIdentifier()
		{
			names = new string[]
			{
				Unscramble("U\u001B"),
				Unscramble(""),
				Unscramble(""),
				Unscramble("")
			};
			setKey(CmsConstants.ConstantBytes);
		}

		[HideFromJava]
		protected RecipientIdentifier(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
	}
}
