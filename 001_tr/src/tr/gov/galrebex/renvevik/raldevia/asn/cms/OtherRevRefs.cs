/*
 * Models a two-component ASN.1 SEQUENCE made of an object identifier followed by a nested
 * OtherRevRefs_otherRevRefs value, with BER decoding, BER encoding and indented printing. decode
 * reads the components in order and hands the second one to the nested type. encode writes them in
 * reverse and then adds the outer tag and length. init sets both fields to null, and both the
 * no-argument constructor and decode call it. Component names for errors and printing come from a
 * static table built once.
 */
using System;
using System.Runtime.Serialization;
using com.garlabex.asn1j.runtime;
using java.io;
using java.lang;

namespace tr.gov.galrebex.renvevik.raldevia.asn.cms
{
	[Serializable]
	public class OtherRevRefs : Asn1Type
	{
		private const long serialVersionUID = 55L;

		public Asn1ObjectIdentifier otherRevRefType;

		public OtherRevRefs_otherRevRefs otherRevRefs;

		private static string[] elementNames;

		public OtherRevRefs()
		{
			init();
		}

		public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			int validationFlag = CMSVersion.ValidationFlag;
			// When explicit, the outer tag is matched and its content length read from the buffer.
			// Otherwise the caller supplies the content length.
			int length = (@explicit ? Asn1Type.matchTag(buffer, Asn1Tag.azl) : implicitLength);
			init();
			// The context limits reading to length bytes, so expired() can report whether any
			// content remains.
			Asn1BerDecodeContext decodeContext = new Asn1BerDecodeContext(buffer, length);
			IntHolder elementLength = new IntHolder();
			// Tag class 0, form 0, number 6 is the universal primitive OBJECT IDENTIFIER tag. If
			// it is absent, the exception names the first component.
			if (!decodeContext.matchElemTag(0, 0, 6, elementLength, false))
			{
				throw new Asn1MissingRequiredException(buffer, elementNames[0]);
			}
			otherRevRefType = new Asn1ObjectIdentifier();
			otherRevRefType.decode(buffer, true, elementLength.value);
			if (validationFlag != 0)
			{
				throw new Asn1MissingRequiredException(buffer, elementNames[0]);
			}
			// Universal constructed tag 16 is SEQUENCE, which carries the nested
			// OtherRevRefs_otherRevRefs.
			if (!decodeContext.matchElemTag(0, 32, 16, elementLength, false))
			{
				throw new Asn1MissingRequiredException(buffer, elementNames[1]);
			}
			otherRevRefs = new OtherRevRefs_otherRevRefs();
			otherRevRefs.decode(buffer, true, elementLength.value);
			if (validationFlag != 0)
			{
				throw new Asn1MissingRequiredException(buffer, elementNames[1]);
			}
			// If bytes remain and the next tag repeats either component's tag, the components are
			// duplicated or out of order. Any other trailing tag is accepted without error.
			if (!decodeContext.expired())
			{
				Asn1Tag nextTag = buffer.peekTag();
				if (nextTag.equals(0, 0, 6) || nextTag.equals(0, 32, 16))
				{
					throw new Asn1SeqOrderException();
				}
			}
		}

		public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			int validationFlag = CMSVersion.ValidationFlag;
			// Components are written last first: otherRevRefs, then otherRevRefType, then the
			// header. A null otherRevRefType is only detected after otherRevRefs has already gone
			// into the buffer.
			int length = 0;
			if (otherRevRefs == null)
			{
				throw new Asn1MissingRequiredException(elementNames[1]);
			}
			length += otherRevRefs.encode(buffer, true);
			if (validationFlag != 0)
			{
				throw new Asn1MissingRequiredException(elementNames[1]);
			}
			if (otherRevRefType == null)
			{
				throw new Asn1MissingRequiredException(elementNames[0]);
			}
			length += otherRevRefType.encode(buffer, true);
			if (validationFlag != 0)
			{
				throw new Asn1MissingRequiredException(elementNames[0]);
			}
			// Without explicit, only the content byte count is returned, and the caller adds its
			// own tag.
			if (@explicit)
			{
				length += buffer.encodeTagAndLength(Asn1Tag.azl, length);
			}
			return length;
		}

		public override void print(PrintStream _out, string _varName, int _level)
		{
			indent(_out, _level);
			// The header line is the variable name with elementNames[2] appended. Null fields are
			// skipped, and the closing brace uses the header's indent.
			_out.println(new StringBuilder().append(_varName).append(elementNames[2]).toString());
			if (otherRevRefType != null)
			{
				otherRevRefType.print(_out, elementNames[0], _level + 1);
			}
			if (otherRevRefs != null)
			{
				otherRevRefs.print(_out, elementNames[1], _level + 1);
			}
			indent(_out, _level);
			_out.println("}");
		}

		public virtual void init()
		{
			otherRevRefType = null;
			otherRevRefs = null;
		}

		public OtherRevRefs(Asn1ObjectIdentifier otherRevRefType_, OtherRevRefs_otherRevRefs otherRevRefs_)
		{
			otherRevRefType = otherRevRefType_;
			otherRevRefs = otherRevRefs_;
		}

		public OtherRevRefs(int[] otherRevRefType_, OtherRevRefs_otherRevRefs otherRevRefs_)
		{
			// The integer array is turned into an identifier through the Asn1ObjectIdentifier
			// constructor.
			otherRevRefType = new Asn1ObjectIdentifier(otherRevRefType_);
			otherRevRefs = otherRevRefs_;
		}

		/// <summary>
		/// XORs each character with a key picked by position mod 5, cycling 15, 60, 13, 10, 7. For
		/// example, index 7 uses 13 because 7 % 5 = 2. The result is interned.
		/// </summary>
		private static string Decrypt(string value)
		{
			char[] chars = value.ToCharArray();
			for (int index = 0; index < chars.Length; index++)
			{
				int key;
				switch (index % 5)
				{
				case 0:
					key = 15;
					break;
				case 1:
					key = 60;
					break;
				case 2:
					key = 13;
					break;
				case 3:
					key = 10;
					break;
				default:
					key = 7;
					break;
				}
				chars[index] = (char)(chars[index] ^ key);
			}
			return string.Intern(new string(chars));
		}

		static OtherRevRefs()
		{
			// Built once before first use: entries 0 and 1 name the two components in exceptions
			// and printing, and entry 2 is the print header suffix.
			elementNames = new string[3]
			{
				Decrypt("`Heou]Y{Xbihtzb"),
				Decrypt("`Heou]Y{XbiO"),
				Decrypt("/G")
			};
			Asn1Type.setKey(SecondaryBlob.Data);
		}

		protected OtherRevRefs(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
	}
}
