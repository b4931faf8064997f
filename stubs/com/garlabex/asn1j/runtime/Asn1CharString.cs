// Stand-in for the ASN.1 runtime's Asn1CharString (missing core of com.garlabex.asn1j.runtime): base of the character string types.
using System.Runtime.Serialization;

namespace com.garlabex.asn1j.runtime
{
	[System.Serializable]
	public abstract class Asn1CharString : Asn1Type
	{
		public string value;

		// Work buffer for decoders that build the value piece by piece.
		[System.NonSerialized]
		protected internal java.lang.StringBuffer mStringBuffer;

		// Universal tag number of the concrete string type (e.g. 22 for IA5String).
		protected internal short mTypeCode;

		public static void TouchStaticState()
		{
		}

		protected Asn1CharString(short typeCode)
		{
			value = "";
			mTypeCode = typeCode;
		}

		protected Asn1CharString(string data, short typeCode)
		{
			value = data;
			mTypeCode = typeCode;
		}

		[IKVM.Attributes.HideFromJava]
		protected Asn1CharString(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}

		// ---- BER: one octet per character, primitive or constructed (segments are OCTET STRINGs) ----

		protected internal virtual void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength, Asn1Tag tag)
		{
			int length = @explicit ? matchTag(buffer, tag) : implicitLength;
			Asn1OctetString octets = new Asn1OctetString();
			octets.decode(buffer, false, length);
			byte[] data = octets.value;
			char[] chars = new char[data == null ? 0 : data.Length];
			for (int i = 0; i < chars.Length; i++)
			{
				chars[i] = (char)(data[i] & 0xFF);
			}
			value = new string(chars);
			buffer.setTypeCode(mTypeCode);
		}

		protected internal virtual int encode(Asn1BerEncodeBuffer buffer, bool @explicit, Asn1Tag tag)
		{
			string text = value ?? "";
			int length = text.Length;
			buffer.copy(text);
			if (@explicit)
			{
				length += buffer.encodeTagAndLength(tag, length);
			}
			return length;
		}


		// ---- PER: length determinant, then each character in a fixed number of bits ----

		public virtual void decode(Asn1PerDecodeBuffer buffer, int alignedBits, int unalignedBits, Asn1CharSet charSet)
		{
			PrepareBuffer();
			long fragment;
			do
			{
				fragment = buffer.decodeLength();
				if (fragment > 0)
				{
					if (buffer.isAligned() && alignedBits >= 8)
					{
						buffer.byteAlign();
					}
					buffer.decodeCharString((int)fragment, alignedBits, unalignedBits, charSet, mStringBuffer);
				}
			}
			while (fragment >= 16384);
			value = mStringBuffer.toString();
			buffer.setTypeCode(mTypeCode);
		}

		public virtual void decode(Asn1PerDecodeBuffer buffer, int alignedBits, int unalignedBits, Asn1CharSet charSet, long lower, long upper)
		{
			PrepareBuffer();
			int length = (int)buffer.decodeLength(lower, upper);
			if (length > 0)
			{
				if (buffer.isAligned() && alignedBits >= 8 && upper * alignedBits > 16)
				{
					buffer.byteAlign();
				}
				buffer.decodeCharString(length, alignedBits, unalignedBits, charSet, mStringBuffer);
			}
			value = mStringBuffer.toString();
			buffer.setTypeCode(mTypeCode);
			if (value.Length < lower || value.Length > upper)
			{
				throw new Asn1ConsVioException("Asn1CharString.length", value.Length);
			}
		}

		public virtual void encode(Asn1PerEncodeBuffer buffer, int alignedBits, int unalignedBits, Asn1CharSet charSet)
		{
			string text = value ?? "";
			int remaining = text.Length;
			int offset = 0;
			while (true)
			{
				int fragment = (int)buffer.encodeLength((long)remaining);
				if (fragment > 0)
				{
					if (buffer.isAligned() && alignedBits >= 8)
					{
						buffer.byteAlign();
					}
					buffer.encodeCharString(text, fragment, offset, alignedBits, unalignedBits, charSet);
				}
				remaining -= fragment;
				if (remaining <= 0)
				{
					break;
				}
				offset += fragment;
			}
			buffer.encodeLengthEOM(text.Length);
		}

		public virtual void encode(Asn1PerEncodeBuffer buffer, int alignedBits, int unalignedBits, Asn1CharSet charSet, long lower, long upper)
		{
			string text = value ?? "";
			if (text.Length < lower || text.Length > upper)
			{
				throw new Asn1ConsVioException("Asn1CharString.length", text.Length);
			}
			buffer.encodeLength(text.Length, lower, upper);
			if (text.Length > 0)
			{
				if (buffer.isAligned() && alignedBits >= 8 && upper * alignedBits > 16)
				{
					buffer.byteAlign();
				}
				buffer.encodeCharString(text, text.Length, 0, alignedBits, unalignedBits, charSet);
			}
		}

		private void PrepareBuffer()
		{
			if (mStringBuffer == null)
			{
				mStringBuffer = new java.lang.StringBuffer();
			}
			else
			{
				mStringBuffer.setLength(0);
			}
		}

		// ---- XER / XML: the text between the tags ----

		public override void encode(Asn1XerEncoder encoder, string elemName)
		{
			if (elemName == null)
			{
				elemName = GetType().Name.Replace("Asn1", "");
			}
			encoder.encodeStartElement(elemName);
			encoder.copy(EscapeXml(value));
			encoder.encodeEndElement(elemName);
		}

		public override void encode(Asn1XmlEncoder encoder, string elemName, string nsPrefix)
		{
			if (elemName == null)
			{
				elemName = GetType().Name.Replace("Asn1", "");
			}
			encoder.encodeStartElement(elemName, nsPrefix, true);
			encoder.copy(EscapeXml(value));
			encoder.encodeEndElement(elemName, nsPrefix);
		}

		public override void decodeXML(string text, string qName)
		{
			value = text ?? "";
		}

		public virtual void decodeXER(string text, string qName)
		{
			decodeXML(text, qName);
		}

		internal static string EscapeXml(string text)
		{
			if (text == null)
			{
				return "";
			}
			return text.Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;");
		}

		// ---- other ----

		public override int getLength()
		{
			return value == null ? 0 : value.Length;
		}

		public override string toString()
		{
			return value;
		}

		public override bool equals(object obj)
		{
			Asn1CharString other = obj as Asn1CharString;
			if (other == null)
			{
				return false;
			}
			return value == null ? other.value == null : string.Equals(value, other.value);
		}

		/// <summary>True when the value equals the given text.</summary>
		public virtual bool equals(string text)
		{
			return value == null ? text == null : string.Equals(value, text);
		}

		public override int hashCode()
		{
			return value == null ? 0 : java.lang.String.instancehelper_hashCode(value);
		}

		public override void print(java.io.PrintStream @out, string varName, int level)
		{
			indent(@out, level);
			@out.println(varName + " = '" + value + "'");
		}
	}
}
