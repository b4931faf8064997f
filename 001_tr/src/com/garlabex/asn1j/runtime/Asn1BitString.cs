/*
 * Holds an ASN.1 BIT STRING as a bit count plus a byte array in which bit 0 is the high bit of
 * byte 0, and moves it to and from PER, BER, MDER, XER/XML and JSON forms. Constructors, set,
 * clear and setData fill numbits and value; the decoders size the array through setNumBits or
 * resizeValue before reading into it. The encoders read the same two fields, first trimming
 * trailing zero bits through the buffer when trimZeroBits is set. Constrained PER overloads hand
 * large or unbounded cases to the unconstrained fragmented form through a temporary instance that
 * shares this array. ToString picks its layout from the static mStringFormat, which every instance
 * shares.
 */
using System;

namespace com.garlabex.asn1j.runtime
{
	[Serializable]
	public class Asn1BitString:Asn1Type
	{
		private const long serialVersionUID = - 8111143948369307678L;
		internal static Asn1Tag BitStringTag;
		public const short HEX = 0;
		public const short BITS = 1;
		public const short ASN1VALUE = 2;
		public const short HEXBIN = 3;
		/// <summary>
		/// Static, so changing it changes ToString output for every instance at once; the static
		/// constructor also sets it to HEXBIN.
		/// </summary>
		public static short mStringFormat = HEXBIN;
		
		[NonSerialized]
		public int numbits;
		
		[NonSerialized]
		public byte[] value;
		
		/// <summary>
		/// When true, each encode replaces numbits with the count returned by the buffer's
		/// trimBitString before writing.
		/// </summary>
		public bool trimZeroBits;

		private static Asn1Utility utility;

		public Asn1BitString(int bitCount, byte[] data)
		{
			numbits = bitCount;
			value = data;
			trimZeroBits = false;
		}

		/// <summary>
		/// Keeps an existing array that is already long enough, even a longer one, and otherwise
		/// allocates a fresh zeroed array, dropping the old contents. The decoders call it only
		/// before writing the first fragment.
		/// </summary>
		private void  setNumBits(int bitCount)
		{
			numbits = bitCount;
			int byteCount = (numbits + 7) / 8;
			if (value == null || value.Length < byteCount)
				value = new byte[byteCount];
		}
		
		public virtual void set(int index, bool state)
		{
			int bitValue = state?1:0;
			int byteIndex = index / 8;
			// Shift binds looser than subtraction, so this is 1 << (7 - index % 8). For index 10
			// that gives byte 1 with mask 0x20, the third bit from the top.
			int mask = 1 << 7 - index % 8;
			int required = byteIndex + 1;
			if (value == null)
				value = new byte[required];
			else if (value.Length < required)
			{
				byte[] grown = new byte[required];
				Array.Copy(value, 0, grown, 0, value.Length);
				value = grown;
			}
			int current = (sbyte) value[byteIndex];
			// Here mask ^ -1 is the bitwise complement of mask, so clearing ANDs it away and
			// setting ORs it in.
			current = bitValue == 0?current & (mask ^ - 1):current | mask;
			value[byteIndex] = (byte) current;
			// Setting or clearing a bit past the current end extends numbits to cover it, so clear
			// can lengthen the string.
			if (index + 1 > numbits)
				numbits = index + 1;
		}
		
		/// <summary>
		/// Unlike setNumBits, this copies the old prefix into an array of exactly (bitCount+7)/8
		/// bytes, which is what later fragments and segments need to keep bytes already read.
		/// </summary>
		private void  resizeValue(int bitCount)
		{
			numbits = bitCount;
			int byteCount = (numbits + 7) / 8;
			if (value != null && value.Length == byteCount)
				return ;
			byte[] previous = value;
			value = new byte[byteCount];
			if (previous != null)
				Array.Copy(previous, 0, value, 0, System.Math.Min(previous.Length, byteCount));
		}

		public Asn1BitString()
		{
			numbits = 0;
			value = null;
			trimZeroBits = false;
		}
		
		public override void  decode(Asn1PerDecodeBuffer buffer)
		{
			int totalBits = 0;
			int offset = 0;
			// Each fragment is preceded by its own length. A fragment of 16384 bits or more means
			// another fragment follows. For 20000 bits the first pass reads 16384 bits, offset
			// becomes 2048 bytes, and the second pass reads 3616 bits at that offset.
			while (true)
			{
				int fragmentBits = (int) buffer.decodeLength();
				if (fragmentBits <= 0)
					break;
				totalBits += fragmentBits;
				buffer.byteAlign();
				if (offset == 0)
					setNumBits(totalBits);
				else
					resizeValue(totalBits);
				buffer.decodeBitsToOctetArray(value, offset, fragmentBits);
				if (fragmentBits >= 16384)
					offset += fragmentBits / 8;
				if (fragmentBits < 16384)
					break;
			}
			buffer.setTypeCode(Asn1Type.BIT_STRING);
		}
		
		public virtual void  decode(Asn1PerDecodeBuffer buffer, long lower, long upper)
		{
			if (upper < 65536L)
			{
				// Bounded lengths under 65536 come as a single constrained length with no
				// fragmenting.
				numbits = (int) buffer.decodeLength(lower, upper);
				if (numbits > 0)
				{
					// Alignment is skipped only when the size is fixed (lower equals upper) and at
					// most 16 bits.
					if (lower != upper || upper > 16L)
						buffer.byteAlign();
					setNumBits(numbits);
					buffer.decodeBitsToOctetArray(value, 0, numbits);
				}
			}
			else
			{
				// Large or open upper bounds use the unconstrained fragmented form through a
				// scratch instance, whose fields are then taken over.
				Asn1BitString temp = new Asn1BitString();
				temp.decode(buffer);
				numbits = temp.numbits;
				value = temp.value;
			}
			buffer.setTypeCode(Asn1Type.BIT_STRING);
		}
		
		public override void  encode(Asn1PerEncodeBuffer buffer)
		{
			if (trimZeroBits)
				numbits = buffer.trimBitString(this);
			int remaining = numbits;
			int offset = 0;
			while (true)
			{
				// encodeLength returns how many of the remaining bits fit in this fragment. The
				// loop writes that many, advancing offset in whole bytes, until nothing remains.
				int fragmentBits = (int) buffer.encodeLength((long) remaining);
				if (fragmentBits > 0)
				{
					buffer.byteAlign();
					buffer.encodeBits(value, offset, fragmentBits);
				}
				remaining -= fragmentBits;
				if (remaining <= 0)
					break;
				offset += fragmentBits / 8;
			}
			buffer.encodeLengthEOM(numbits);
		}

		public virtual void  encode(Asn1PerEncodeBuffer buffer, long lower, long upper)
		{
			if (trimZeroBits)
			{
				// After trimming, numbits is raised back to lower so that a short trimmed value
				// still meets the lower bound.
				numbits = buffer.trimBitString(this);
				if (numbits < lower)
					numbits = (int) lower;
			}
			if (numbits >= lower && numbits <= upper)
			{
				if (upper < 65536L)
				{
					buffer.encodeLength((long) numbits, lower, upper);
					if (numbits > 0)
					{
						if (lower != upper || upper > 16L)
							buffer.byteAlign();
						buffer.encodeBits(value, 0, numbits);
					}
				}
				else
				{
					Asn1BitString temp = new Asn1BitString();
					temp.numbits = numbits;
					temp.value = value;
					temp.encode(buffer);
				}
			}
			else
			{
				// Thrown for any numbits outside [lower, upper], including after trimming.
				throw new Asn1ConsVioException("Asn1BitString.length", numbits);
			}
		}

		/// <summary>
		/// Two passes: the first counts the characters that are not space characters to size the
		/// array, and the second packs '1' and '0' from the high bit down. Any other such character
		/// throws. For "101 1" the count is 4 and value[0] becomes 0xB0.
		/// </summary>
		private void  setData(string text, int checkCode)
		{
			int bitCount = 0;
			int length = text.Length;
			for (int i = 0; i < length; i++)
			{
				if (!java.lang.Character.isSpaceChar(text[i]))
					bitCount++;
			}
			value = new byte[(bitCount + 7) / 8];
			int byteIndex = 0;
			int mask = 0x80;
			for (int i = 0; i < length; i++)
			{
				int ch = text[i];
				if (!java.lang.Character.isSpaceChar((char) ch))
				{
					if (ch == '1')
					{
						value[byteIndex] = (byte) (value[byteIndex] | mask);
					}
					else if (ch != '0')
					{
						throw new Asn1Exception("Invalid format of bit string");
					}
					mask >>= 1;
					if (mask == 0)
					{
						mask = 0x80;
						byteIndex++;
					}
				}
			}
			utility.lcheck(checkCode);
			numbits = bitCount;
		}

		public virtual bool isSet(int index)
		{
			int byteIndex = index / 8;
			int mask = 1 << 7 - index % 8;
			if (value != null && value.Length > byteIndex)
			{
				int current = (sbyte) value[byteIndex];
				return (current & mask) != 0?true:false;
			}
			else
				return false;
		}
		
		public virtual void  decodeXER(string text, string attributes)
		{
			setData(text, 4);
		}

		/// <summary>
		/// Compares (bitCount+7)/8 whole bytes, so bits in the last byte past bitCount also take
		/// part. A null value matches only null data, whatever the counts.
		/// </summary>
		public virtual bool equals(int bitCount, byte[] data)
		{
			if (value == null)
			{
				if (data == null)
					return true;
				else
					return false;
			}
			else if (bitCount == numbits)
			{
				int byteCount = (bitCount + 7) / 8;
				for (int i = 0; i < byteCount; i++)
				{
					if (data[i] != value[i])
						return false;
				}
				return true;
			}
			else
				return false;
		}

		/// <summary>
		/// Walks every byte of value, taking 8 bits per byte except the last, which gives only
		/// numbits % 8 (or 8).
		/// </summary>
		public virtual bool[] toBoolArray()
		{
			bool[] bits = new bool[numbits];
			int bitIndex = 0;
			int remaining = numbits;
			for (int i = 0; i < value.Length; i++)
			{
				int current = (sbyte) value[i];
				int mask = 0x80;
				int count = remaining >= 8?8:remaining;
				for (int j = 0; j < count; j++)
				{
					bits[bitIndex++] = (current & mask) != 0?true:false;
					mask >>= 1;
				}
				remaining -= 8;
			}
			return bits;
		}

		public override int getLength()
		{
			return numbits;
		}

		/// <summary>
		/// Every byte counts fully: a 3-byte array gives 24 bits.
		/// </summary>
		public Asn1BitString(byte[] data) : this(data.Length * 8, data)
		{
		}

		/// <summary>
		/// Packs bits high bit first, flushing a byte every 8 bits. A partial last byte is stored
		/// after the loop when mask has not returned to 128.
		/// </summary>
		public Asn1BitString(bool[] bits)
		{
			if (bits == null)
				throw new System.NullReferenceException("Bit Values must not be null!");
			setNumBits(bits.Length);
			int byteIndex = 0;
			int mask = 128;
			int current = 0;
			for (int i = 0; i < bits.Length; i++)
			{
				if (bits[i])
					current |= mask;
				mask >>= 1;
				if (mask == 0)
				{
					value[byteIndex++] = (byte) current;
					mask = 128;
					current = 0;
				}
			}
			if (mask != 128)
				value[byteIndex] = (byte) current;
		}
		
		public Asn1BitString(string text)
		{
			IntHolder bitCount = new IntHolder();
			value = Asn1Value.parseString(text, bitCount);
			numbits = bitCount.value;
			trimZeroBits = false;
		}

		/// <summary>
		/// BitSet.length() is one past the highest set bit, so trailing clear bits of the set give
		/// no bits here.
		/// </summary>
		public Asn1BitString(java.util.BitSet bits)
		{
			setNumBits(bits.length());
			int byteIndex = 0;
			int mask = 0x80;
			int current = 0;
			for (int i = 0; i < bits.length(); i++)
			{
				if (bits.get(i))
					current |= mask;
				mask >>= 1;
				if (mask == 0)
				{
					value[byteIndex++] = (byte) current;
					mask = 0x80;
					current = 0;
				}
			}
			if (mask != 0x80)
				value[byteIndex] = (byte) current;
		}
		
		public virtual void  clear(int index)
		{
			set(index, false);
		}

		/// <summary>
		/// A constructed value is read as a series of primitive segments. Each segment begins with
		/// its own unused-bits octet, and only the last segment's count is kept.
		/// </summary>
		public override void  decode(Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength)
		{
			int length = explicitTagging?Asn1Type.matchTag(buffer, BitStringTag):implicitLength;
			Asn1Tag lastTag = buffer.getLastTag();

			if (lastTag != null && lastTag.isConstructed())
			{
				int totalBytes = 0;
				int offset = 0;
				int lastSegment = - 1;
				int unusedBits = 0;
				// Trace with segments of 3 and 2 bytes: the first is read into value[0..2]. On the
				// second, its leading octet value[0] is shifted out, totalBytes drops to 2, and
				// then the 2 new bytes go to value[2..3].
				Asn1BerDecodeContext context = new Asn1BerDecodeContext(buffer, length);
				int segmentLength;
				while (!context.expired())
				{
					if ((segmentLength = Asn1Type.matchTag(buffer, BitStringTag)) <= 0)
						throw new Asn1Exception(buffer, "Invalid format of constructed value");
					if (lastSegment >= 0)
					{
						// Each earlier segment also starts with an unused-bits octet, which is removed here.
						if (offset - lastSegment - 1 > 0)
							Array.Copy(value, lastSegment + 1, value, lastSegment, offset - lastSegment - 1);
						offset--;
						totalBytes--;
					}
					totalBytes += segmentLength;
					if (offset == 0)
						setNumBits(totalBytes * 8);
					else
						resizeValue(totalBytes * 8);
					lastSegment = offset;
					buffer.read(value, offset, segmentLength);
					offset = totalBytes;
				}

				// The last segment's leading octet becomes unusedBits and is shifted out, so for
				// the trace above 3 data bytes remain and numbits is 24 minus unusedBits.
				if (lastSegment >= 0)
				{
					unusedBits = (sbyte) value[lastSegment];
					if (offset - lastSegment - 1 > 0)
						Array.Copy(value, lastSegment + 1, value, lastSegment, offset - lastSegment - 1);
					totalBytes--;
				}
				if (unusedBits < 0 || unusedBits > 7)
				{
					throw new Asn1Exception("Invalid format of bit string: initial octet is invalid (" + unusedBits + ")");
				}
				resizeValue(totalBytes * 8 - unusedBits);
				if (length == - 9999)
					Asn1Type.matchTag(buffer, Asn1Tag.azk);
			}
			else
			{
				// Primitive form: the first content octet is the unused-bits count and the
				// remaining length-1 bytes are the data. A count above 0 with no data bytes is
				// rejected.
				if (length < 0)
					throw new Asn1InvalidLengthException();
				if (length != 0)
				{
					int byteCount = length - 1;
					int unusedBits = buffer.read();
					if (unusedBits < 0)
						throw new Asn1EndOfBufferException(buffer);
					if (unusedBits < 0 || unusedBits > 7)
					{
						throw new Asn1Exception("Invalid format of bit string: initial octet is invalid (" + unusedBits + ")");
					}
					if (byteCount == 0 && unusedBits != 0)
						throw new Asn1InvalidLengthException();
					// For length 3 with unused octet 4: 2 data bytes and 16 - 4 = 12 bits.
					numbits = byteCount * 8 - unusedBits;
					value = new byte[byteCount];
					buffer.read(value);
				}
				else
				{
					numbits = 0;
					value = null;
				}
			}
			buffer.setTypeCode(Asn1Type.BIT_STRING);
		}
		
		public override int encode(Asn1BerEncodeBuffer buffer, bool explicitTagging)
		{
			if (trimZeroBits)
				numbits = buffer.trimBitString(this);
			// For numbits 10: length 2 and unusedBits 6, so the low 6 bits of value[1] are cleared
			// in the caller's array before it is written.
			int length = (numbits + 7) / 8;
			int unusedBits = numbits % 8;
			if (unusedBits != 0)
			{
				unusedBits = 8 - unusedBits;
				int last = length - 1;
				value[last] = (byte) (value[last] & ((1 << unusedBits) - 1 ^ - 1));
			}
			if (length > 0)
				buffer.copy(value, 0, length);
			buffer.copy((byte) unusedBits);
			// The returned count covers the data bytes plus the unused-bits octet, plus the tag
			// and length bytes when explicit.
			length++;
			if (explicitTagging)
				length += buffer.encodeTagAndLength(BitStringTag, length);
			return length;
		}
		
		/// <summary>
		/// Overloads with an object-typed bound treat that bound as absent: a missing lower becomes
		/// 0, a missing upper becomes long.MaxValue, and both missing use the unconstrained form.
		/// </summary>
		public virtual void  decode(Asn1PerDecodeBuffer buffer, long lower, object upper)
		{
			Asn1BitString temp = new Asn1BitString();
			temp.decode(buffer, lower, long.MaxValue);
			numbits = temp.numbits;
			value = temp.value;
		}

		public virtual void  decode(Asn1PerDecodeBuffer buffer, object lower, long upper)
		{
			Asn1BitString temp = new Asn1BitString();
			temp.decode(buffer, 0L, upper);
			numbits = temp.numbits;
			value = temp.value;
		}

		public virtual void  decode(Asn1PerDecodeBuffer buffer, object lower, object upper)
		{
			Asn1BitString temp = new Asn1BitString();
			temp.decode(buffer);
			numbits = temp.numbits;
			value = temp.value;
		}

		public virtual void  encode(Asn1PerEncodeBuffer buffer, long lower, object upper)
		{
			Asn1BitString temp = new Asn1BitString();
			temp.numbits = numbits;
			temp.value = value;
			temp.encode(buffer, lower, long.MaxValue);
		}

		public virtual void  encode(Asn1PerEncodeBuffer buffer, object lower, long upper)
		{
			Asn1BitString temp = new Asn1BitString();
			temp.numbits = numbits;
			temp.value = value;
			temp.encode(buffer, 0L, upper);
		}

		public virtual void  encode(Asn1PerEncodeBuffer buffer, object lower, object upper)
		{
			Asn1BitString temp = new Asn1BitString();
			temp.numbits = numbits;
			temp.value = value;
			temp.encode(buffer);
		}
		
		/// <summary>
		/// Only bitCount/8 whole bytes are read; a partial trailing byte stays as setNumBits left
		/// it.
		/// </summary>
		public virtual void  decode(Asn1MderDecodeBuffer buffer, int bitCount)
		{
			int byteCount = bitCount / 8;
			setNumBits(bitCount);
			utility.lcheck(1);
			buffer.read(value, 0, byteCount);
		}
		
		public override void  encode(Asn1XerEncoder encoder, string elemName)
		{
			if (elemName == null)
				elemName = "BIT_STRING";
			if (numbits == 0)
			{
				encoder.indent();
				encoder.encodeEmptyElement(elemName);
			}
			else
			{
				encoder.encodeStartElement(elemName);
				encoder.encodeBinStrValue(value, numbits);
				encoder.encodeEndElement(elemName);
			}
		}
		
		/// <summary>
		/// Writes the names of set bits as space-separated named elements, in the order of
		/// bitNames. If none of the listed bits is set, it writes the binary value instead.
		/// </summary>
		public virtual void  encode(Asn1XmlEncoder encoder, string elemName, string nsPrefix, string[] bitNames, int[] bitNumbers)
		{
			if (elemName == null)
				elemName = "BIT_STRING";
			if (numbits == 0)
			{
				encoder.indent();
				encoder.encodeEmptyElement(elemName, nsPrefix);
			}
			else
			{
				bool anyNamed = false;
				encoder.encodeStartElement(elemName, nsPrefix, true);
				int i = 0;
				while (i < bitNames.Length)
				{
					if (isSet(bitNumbers[i]))
					{
						if (anyNamed == false)
							anyNamed = true;
						else
							((Asn1XmlXerEncoder) encoder).copy(" ");
						encoder.encodeNamedValueElement(bitNames[i]);
					}
					i++;
				}
				if (anyNamed == false)
					encoder.encodeBinStrValue(value, numbits);
				encoder.encodeEndElement(elemName, nsPrefix);
			}
		}
		
		public virtual void  encode(Asn1XmlEncoder encoder, string elemName, string nsPrefix)
		{
			if (elemName == null)
				elemName = "BIT_STRING";
			if (numbits == 0)
			{
				encoder.indent();
				encoder.encodeEmptyElement(elemName, nsPrefix);
			}
			else
			{
				encoder.encodeStartElement(elemName, nsPrefix, true);
				encoder.encodeBinStrValue(value, numbits);
				encoder.encodeEndElement(elemName, nsPrefix);
			}
		}

		public override void  decodeXML(string text, string attributes)
		{
			decodeXER(text, attributes);
		}
		
		/// <summary>
		/// True when the first character that is not whitespace is a letter. Blank or empty text
		/// gives false.
		/// </summary>
		public virtual bool isNamedBitStr(string text)
		{
			for (int i = 0; i < text.Length; i++)
			{
				int ch = text[i];
				if (!java.lang.Character.isWhitespace((char) ch))
				{
					return java.lang.Character.isLetter((char) ch);
				}
			}
			return false;
		}
		
		public virtual void  decode(Asn1JsonDecodeBuffer buffer)
		{
			string text = buffer.readString();
			setData(text, 0);
		}

		/// <summary>
		/// Writes one '0' or '1' per bit inside quotes. The mask cycles from 0x80 down to 0x01
		/// while i / 8 picks the byte.
		/// </summary>
		public virtual void  encode(Asn1JsonOutputStream stream)
		{
			int mask = 0x80;
			stream.write('\"');
			for (int i = 0; i < numbits; i++)
			{
				int ch = (value[i / 8] & mask) == 0?'0':'1';
				stream.write(ch);
				mask >>= 1;
				if (0x00 == mask)
					mask = 0x80;
			}
			stream.write('\"');
		}

		public  override bool Equals(object obj)
		{
			if (obj == null)
				return false;
			if (this == obj)
				return true;
			if (obj is Asn1BitString)
			{
				Asn1BitString other = (Asn1BitString) obj;
				return equals(other.numbits, other.value);
			}
			return false;
		}

		public  override int GetHashCode()
		{
			if (value == null)
				return 1;
			else if (value.Length == 0)
				return 1;
			else
			{
				// Hashes the bytes decoded as text with the platform default encoding. A zero hash
				// is mapped to 1, as are a null or empty array.
				string text = System.Text.Encoding.Default.GetString(value);
				return text.GetHashCode() == 0?1:text.GetHashCode();
			}
		}
		
		public virtual void  set(int index)
		{
			set(index, true);
		}
		
		public virtual java.io.InputStream toInputStream()
		{
			return new java.io.ByteArrayInputStream(value, 0, value.Length);
		}

		public virtual string toHexString()
		{
			string text = "";
			for (int i = 0; i < value.Length; i++)
				text += Asn1Util.toHexString(value[i]);
			return text;
		}

		public  override string ToString()
		{
			string str = null;
			// BITS, or ASN1VALUE up to 16 bits, prints one digit per bit; ASN1VALUE wraps it as
			// '...'B. An empty string yields "".
			if (mStringFormat == BITS || (mStringFormat == ASN1VALUE && numbits <= 16))
			{
				if (numbits != 0)
				{
					bool[] bits = toBoolArray();
					System.Text.StringBuilder builder = new System.Text.StringBuilder(bits.Length + 3);
					if (mStringFormat == ASN1VALUE)
						builder.Append("'");
					for (int i = 0; i < bits.Length; i++)
						builder.Append(bits[i]?"1":"0");
					if (mStringFormat == ASN1VALUE)
						builder.Append("'B");
					str = builder.ToString();
				}
			}
			else if (mStringFormat == HEX || (mStringFormat == ASN1VALUE && numbits > 16))
			{
				int shift = 4;
				// One hex digit per 4 bits, rounded up: 12 bits give 3 digits, taken high nibble
				// then low nibble.
				int digitCount = (numbits + 3) / 4;
				System.Text.StringBuilder builder = new System.Text.StringBuilder(digitCount + 3);
				if (mStringFormat == ASN1VALUE)
					builder.Append("'");
				if (value != null)
				{
					for (int i = 0, byteIndex = 0; i < digitCount; i++)
					{
						int digit = (sbyte) value[byteIndex] >> shift & 15;
						// Adding 'W' to a digit of 10 to 15 yields 'a' to 'f', so this form is
						// lowercase.
						builder.Append((char) (digit + (digit < 10?'0':'W')));
						shift -= 4;
						if (shift < 0)
						{
							shift = 4;
							byteIndex++;
						}
					}
				}
				if (mStringFormat == ASN1VALUE)
					builder.Append("'H");
				str = builder.ToString();
			}
			else if (mStringFormat == HEXBIN)
			{
				// HEXBIN prints each whole byte as 0xHH, starting a new line every 16 bytes and
				// once at the start when there are more than 8. Adding '7' yields uppercase 'A' to
				// 'F'.
				int byteCount = numbits / 8;
				System.Text.StringBuilder builder = new System.Text.StringBuilder(byteCount * 5 + (byteCount + 15) / 16 + 9);
				if (value != null)
				{
					if (byteCount > 8)
						builder.Append('\n');
					int i;
					for (i = 0; i < byteCount; i++)
					{
						if (i != 0 && i % 16 == 0)
							builder.Append('\n');
						else if (i != 0)
							builder.Append(' ');
						builder.Append("0x");
						int digit = (sbyte) value[i] >> 4 & 15;
						builder.Append((char) (digit + (digit < 10?'0':'7')));
						digit = (sbyte) value[i] & 15;
						builder.Append((char) (digit + (digit < 10?'0':'7')));
					}
					// A partial last byte is shown as its remaining bits with 'x' for the padding.
					// For numbits 12 and bytes AB C0 the result is "0xAB 1100xxxx".
					if (i * 8 != numbits)
					{
						int current = (sbyte) value[i];
						int remainingBits = numbits % 8;
						if (i % 16 == 15)
							builder.Append('\n');
						else if (i > 0)
							builder.Append(' ');
						int j;
						for (j = 0; j < remainingBits; j++)
						{
							builder.Append((current & 0x80) == 0?'0':'1');
							current = (sbyte) (current << 1);
						}
						for (; j < 8; j++)
							builder.Append('x');
					}
				}
				str = builder.ToString();
			}
			return str == null?"":str;
		}

		public override void  encode(Asn1BerOutputStream stream, bool explicitTagging)
		{
			stream.encodeBitString(value, numbits, explicitTagging, BitStringTag);
		}
		
		public override void  encode(Asn1PerOutputStream stream)
		{
			encode(stream.encodeBuffer);
			stream.FlushCompleteBytes(false);
		}
		
		public virtual void  encode(Asn1PerOutputStream stream, long lower, long upper)
		{
			encode(stream.encodeBuffer, lower, upper);
			stream.FlushCompleteBytes(false);
		}
		
		/// <summary>
		/// The requested count must equal numbits, and only bitCount/8 whole bytes are written.
		/// </summary>
		public virtual void  encode(Asn1MderOutputStream stream, int bitCount)
		{
			if (bitCount != getLength())
			{
				throw new Asn1ConsVioException("length", getLength());
			}
			int byteCount = bitCount / 8;
			stream.write(value, 0, byteCount);
			utility.lcheck(1);
		}

		/// <summary>
		/// Layout is a short 1, then numbits, then (numbits+7)/8 bytes. readObject reads the short
		/// without checking it and sizes the array through setNumBits.
		/// </summary>
		private void  writeObject(java.io.ObjectOutputStream stream)
		{
			stream.defaultWriteObject();
			stream.writeShort(1);
			stream.writeInt(numbits);
			stream.write(value, 0, (numbits + 7) / 8);
		}

		private void  readObject(java.io.ObjectInputStream stream)
		{
			stream.defaultReadObject();
			stream.readShort();
			numbits = stream.readInt();
			setNumBits(numbits);
			stream.readFully(value, 0, (numbits + 7) / 8);
		}

		public static void Warmup()
		{
		}

		protected Asn1BitString(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
		{
		}

		static Asn1BitString()
		{
			// Tag returned by TAG and matched for each segment in BER decode.
			BitStringTag = new Asn1Tag(0, 0, 3);
			mStringFormat = HEXBIN;
			utility = Asn1Utility.GetInstance();
		}

		public static Asn1Tag TAG
		{
			get
			{
				return BitStringTag;
			}
		}
	}
}
