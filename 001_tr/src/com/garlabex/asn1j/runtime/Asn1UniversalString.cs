/*
 * Holds an ASN.1 UniversalString as an array of code points and converts it to and from BER, PER,
 * XER/XML, JSON and Java serialization. BER gives each character four big-endian octets, and
 * decoding a constructed value appends each segment through a shared running count. PER picks a
 * bits-per-character width (32, or one taken from a character set) and aligns when the rules
 * require it. Unconstrained values, or upper bounds of 65536 or more, go through fragmented
 * length-prefixed chunks. Text input is split by code point, so a character above 0xFFFF takes one
 * element.
 */
namespace com.garlabex.asn1j.runtime
{
	using System;
	using Serializable = System.SerializableAttribute;

	[@Serializable()]
	public class Asn1UniversalString : Asn1Type
	{
		/// <summary>
		/// Tag number 28 is the universal tag for UniversalString; BER encode and decode match
		/// against it.
		/// </summary>
		internal static Asn1Tag UniversalTag = new Asn1Tag(0, 0, 28);
		public const int BITSPERCHAR = 32;
		private const long serialVersionUID = -1570296157849439388L;

		[NonSerialized()]
		public int[] value;

		[NonSerialized()]
		protected internal java.lang.StringBuffer mStringBuffer;

		public static Asn1Tag TAG
		{
			get
			{
				return UniversalTag;
			}
		}
		
		public Asn1UniversalString()
		{
			value = new int[0];
		}

		public Asn1UniversalString(int[] iarr)
		{
			value = iarr;
		}

		public Asn1UniversalString(string str)
		{
			convertFromString(str);
		}

		/// <summary>
		/// A null string yields an empty array. i walks UTF-16 units and j walks code points; a
		/// code point above 0xFFFF spans two units, so i skips one more. For "a", U+1F600, "b" (4
		/// units, 3 code points), i visits 0, 1, 3.
		/// </summary>
		private void  convertFromString(string str)
		{
			if (str == null)
			{
				value = new int[0];
			}
			else
			{
				int l = java.lang.String.instancehelper_codePointCount(str, 0, str.Length);
				value = new int[l];
				for (int i = 0, j = 0; j < l; j++, i = i + 1)
				{
					value[j] = java.lang.String.instancehelper_codePointAt(str, i);
					if (value[j] > 0xFFFF)
						i = i + 1;
				}
			}
		}
		
		/// <summary>
		/// Grows the array and keeps the old contents at the front; callers always pass a size at
		/// least as large as the current one.
		/// </summary>
		private void expandArray(int newSize)
		{
			int[] temp = value;
			
			value = new int[newSize];
			if (temp != null)
			{
				Array.Copy(temp, 0, value, 0, temp.Length);
			}
		}

		/// <summary>
		/// Appends decodedLength/4 characters starting at curSize.value and then advances curSize,
		/// so segments of a constructed value land one after another. Each character is built
		/// big-endian: octets 00 01 F6 00 give ((1*256)+0xF6)*256 = 0x1F600.
		/// </summary>
		private void  decode(Asn1BerDecodeBuffer asn1BerDecodeBuffer, int decodedLength, IntHolder curSize)
		{
			// A negative length or one that is not a multiple of four cannot hold whole 32-bit
			// characters.
			if (decodedLength < 0 || (decodedLength % 4) != 0)
			{
			throw new Asn1InvalidLengthException();
			}

			int len = decodedLength / 4;
			if (value.Length == 0)
			{
				value = new int[len];
			}
			else if ((curSize.value + len) >= value.Length)
			{
				expandArray(curSize.value + len);
			}
			int i;
			for (i = curSize.value; i < (curSize.value + len); i++)
			{
				value[i] = 0;
				for (int j = 0; j < 4; j++)
				{
					int ch;
					if ((ch = asn1BerDecodeBuffer.read()) == - 1)
					{
					throw new Asn1EndOfBufferException(asn1BerDecodeBuffer);
					}
					value[i] = (value[i] * 256) + ch;
				}
			}
			curSize.value = i;
		}
		
		/// <summary>
		/// Reads length-prefixed fragments until one is shorter than 16384. Each fragment is
		/// byte-aligned and decoded at the offset where the previous one ended. For example, 20000
		/// characters arrive as 16384 and then 3616.
		/// </summary>
		protected internal virtual void  decode(Asn1PerDecodeBuffer apdb, int i1, int i2, Asn1CharSet acs)
		{
			int decodedLen = 0, curLen;
			
			do 
			{
				curLen = (int) apdb.decodeLength();
				if (curLen > 0)
				{
					int origLen = decodedLen;
					decodedLen += curLen;
					
					apdb.byteAlign();

					if (value.Length == 0)
					{
						value = new int[decodedLen];
					}
					else
					{
						expandArray(decodedLen);
					}
					decode(apdb, curLen, i1, i2, acs, origLen);
				}
			}
			while (curLen >= 16384);
		}
		
		/// <summary>
		/// With an upper bound below 65536, one constrained length is read, alignment follows the
		/// rules in align, and the characters fill a fresh array; otherwise the fragmented form is
		/// used.
		/// </summary>
		protected internal virtual void  decode(Asn1PerDecodeBuffer apdb, int i1, int i2, Asn1CharSet acs, long l1, long l2)
		{
			if (l2 < 65536)
			{
				int len = (int) apdb.decodeLength(l1, l2);
				
				if (len > 0)
				{
					// Align before decoding string
					int bitsPerChar;
					
					if (acs == null)
						
						bitsPerChar = (apdb.isAligned())?(i1):(i2);
					else
						bitsPerChar = acs.getNumBitsPerChar(apdb.isAligned());
					align(apdb, bitsPerChar, l1, l2);
					
					value = new int[len];
					decode(apdb, len, i1, i2, acs, 0);
				}
			}
			else
				decode(apdb, i1, i2, acs);
		}
		
		/// <summary>
		/// i1 characters are written at offset i4. Without a character set the width is i2 when
		/// aligned or i3 when not. With a set, a value is an index into the set when the width
		/// cannot hold its largest code; for example, 4 bits (max 15) against a max of 57.
		/// </summary>
		protected internal virtual void  decode(Asn1PerDecodeBuffer apdb, int i1, int i2, int i3, Asn1CharSet acs, int i4)
		{
			if (acs != null)
			{
				bool needsTranslation = false;
				int bitsPerChar = acs.getNumBitsPerChar(apdb.isAligned());
				// The bitsPerChar < 31 test keeps the shift from overflowing an int.
				if (bitsPerChar < 31 && (1 << bitsPerChar) - 1 < acs.getMaxValue())
					needsTranslation = true;

				apdb.mTraceHandler.newBitField("value", i1 * bitsPerChar);
				for (int i = 0; i < i1; i++)
				{
					int o = apdb.decodeBitsToInt(bitsPerChar, null);
					
					if (!needsTranslation)
						value[i4 + i] = o;
					else
						value[i4 + i] = acs.getCharAtIndex(o);
				}
			}
			else
			{
				int bitsPerChar = (apdb.isAligned())?(i2):(i3);
				apdb.mTraceHandler.newBitField("value", i1 * bitsPerChar);
				for (int i = 0; i < i1; i++)
				{
					int o = apdb.decodeBitsToInt(bitsPerChar, null);
					
					value[i4 + i] = o;
				}
			}
		}

		/// <summary>
		/// Aligned PER only: computes total bits as upper bound times width. A fixed size of up to
		/// 16 bits is not aligned, nor is a variable size under 16. Fixed 2 chars at 8 bits (16)
		/// stays unaligned, while a variable max of 2 at 8 bits is aligned.
		/// </summary>
		private void  align(Asn1PerMessageBuffer apmb, int bitsPerChar, long l1, long l2)
		{
			if (apmb.isAligned())
			{
				long totalBits = l2 * bitsPerChar;
				bool doAlign = true;
				if (l2 == l1)
				{
					if (totalBits <= 16)
						doAlign = false;
				}
				else if (totalBits < 16)
					doAlign = false;
				if (doAlign)
					apmb.byteAlign();
			}
		}

		/// <summary>
		/// When b is true the length comes from matching the tag, otherwise from i. A constructed
		/// value must consist only of OCTET STRING segments, each appended through curSize.
		/// </summary>
		public override void  decode(Asn1BerDecodeBuffer abdb, bool b, int i)
		{
			int l = b?matchTag(abdb, UniversalTag):i;

			IntHolder curSize = new IntHolder(0);

			Asn1Tag lastTag = abdb.getLastTag();
			if (lastTag != null && lastTag.isConstructed())
			{
			int decodedLength = 0;
			Asn1BerDecodeContext ctxt = new Asn1BerDecodeContext(abdb, l);
			while (!ctxt.expired())
			{
				int curLen;
				if ((curLen = matchTag(abdb, Asn1OctetString.DefaultTag)) > 0)
				{
				decodedLength += curLen;
				decode(abdb, curLen, curSize);
				}
				else throw new Asn1Exception(abdb, "Invalid format of constructed value");
			}
			// For a length of -9999 the end-of-contents marker after the segments is consumed
			// here.
			if (l == -9999)
				matchTag(abdb, Asn1Tag.EOC);
			}
			else
			{
			decode(abdb, l, curSize);
			}
			abdb.setTypeCode(28);
		}

		/// <summary>
		/// Visits the last character first, and the low octet of each character first: the exact
		/// reverse of the order decode consumes. Returns four bytes per character, plus the tag and
		/// length bytes when b is true.
		/// </summary>
		public override int encode(Asn1BerEncodeBuffer abeb, bool b)
		{
			int i = value.Length;

			for (int v = value.Length - 1; v >= 0; v--)
			{
				int o = value[v];
				for (int p = 0; p < 4; p++)
				{
					int m = o % 256;
					o /= 256;
					abeb.copy((byte) m);
				}
			}

			i = i * 4;
			
			if (b)
				i += abeb.encodeTagAndLength(UniversalTag, i);
			return i;
		}
		
		public override void  decode(Asn1PerDecodeBuffer apdb)
		{
			decode(apdb, BITSPERCHAR, BITSPERCHAR, null);
		}
		
		public virtual void  decode(Asn1PerDecodeBuffer apdb, Asn1CharSet acs)
		{
			decode(apdb, BITSPERCHAR, BITSPERCHAR, acs);
		}

		public virtual void  decode(Asn1PerDecodeBuffer apdb, Asn1CharSet acs, long l1, long l2)
		{
			decode(apdb, BITSPERCHAR, BITSPERCHAR, acs, l1, l2);
		}

		public override void  encode(Asn1PerEncodeBuffer apeb)
		{
			encode(apeb, BITSPERCHAR, BITSPERCHAR, null);
		}
		
		public virtual void  encode(Asn1PerEncodeBuffer apeb, Asn1CharSet acs)
		{
			encode(apeb, BITSPERCHAR, BITSPERCHAR, acs);
		}
		
		public virtual void  encode(Asn1PerEncodeBuffer apeb, Asn1CharSet acs, long l1, long l2)
		{
			encode(apeb, BITSPERCHAR, BITSPERCHAR, acs, l1, l2);
		}
		
		/// <summary>
		/// encodeLength reports how many characters the next fragment carries. Fragments are
		/// written from offset onward until nothing remains, and then the end-of-message length is
		/// written.
		/// </summary>
		protected internal virtual void  encode(Asn1PerEncodeBuffer apeb, int i1, int i2, Asn1CharSet acs)
		{
			int thisLength = value.Length;
			int offset = 0;
			
			// encode the length
			while (true)
			{
				int dataLen = (int) apeb.encodeLength(thisLength);
				
				if (dataLen > 0)
				{
					// Align before encoding string
					apeb.byteAlign();

					encode(apeb, dataLen, offset, i1, i2, acs);
				}
				thisLength -= dataLen;
				if (thisLength > 0)
					offset += dataLen;
				else break;
			} 
			apeb.encodeLengthEOM(thisLength); // encode the end-of-message
		}

		protected internal virtual void  encode(Asn1PerEncodeBuffer apeb, int i1, int i2, Asn1CharSet acs, long l1, long l2)
		{
			// A size outside l1..l2 throws before anything is written.
			if ((value.Length < l1) || (value.Length > l2))
			{
				throw new Asn1ConsVioException("Asn1UniversalString.length", value.Length);
			}
			
			if (l2 < 65536)
			{
				apeb.encodeLength(value.Length, l1, l2);
				
				if (value.Length > 0)
				{
					int bitsPerChar;
					
					if (acs == null)
						
						bitsPerChar = (apeb.isAligned())?(i1):(i2);
					else
						bitsPerChar = acs.getNumBitsPerChar(apeb.isAligned());
					
					align(apeb, bitsPerChar, l1, l2);
					
					encode(apeb, value.Length, 0, i1, i2, acs);
				}
			}
			else
				encode(apeb, i1, i2, acs);
		}
		
		/// <summary>
		/// Mirror of the PER character decoder: i1 characters from offset i2, width i3 aligned or
		/// i4 unaligned. Translation replaces each code with its index in the set.
		/// </summary>
		protected internal virtual void  encode(Asn1PerEncodeBuffer apeb, int i1, int i2, int i3, int i4, Asn1CharSet acs)
		{
			if (acs != null)
			{
				bool needsTranslation = false;
				int bitsPerChar = acs.getNumBitsPerChar(apeb.isAligned());
				if (bitsPerChar < 31 && (1 << bitsPerChar) - 1 < acs.getMaxValue())
					needsTranslation = true;

				apeb.mTraceHandler.newBitField("value", i1 * bitsPerChar);
				for (int i = 0; i < i1; i++)
				{
					int o = value[i2 + i];
					if (!needsTranslation)
						apeb.encodeInt(o, bitsPerChar, null);
					else
					{
						int CharIndex = acs.getCharIndex(o);
						apeb.encodeInt(CharIndex, bitsPerChar, null);
					}
				}
			}
			else
			{
				int bitsPerChar = (apeb.isAligned())?(i3):(i4);
				apeb.mTraceHandler.newBitField("value", i1 * bitsPerChar);
				for (int i = 0; i < i1; i++)
				{
					apeb.encodeInt(value[i2 + i], bitsPerChar, null);
				}
			}
		}

		/*
		XER Encoding:
		*** characters are written UTF-8 encoded
		*/
		public virtual void encodeData(Asn1XmlXerEncoder axxe)
		{
			// Writes each code point as a UTF-8-style sequence of up to six bytes; code points
			// below 0x80 are copied as one byte.
			byte[] tempbyte = new byte[6];
			int numbytes, curbyte;
			long value;
			int i;
			for (i = 0; i < this.value.Length; i++)
			{
				value = this.value[i];
				if ((value < 0) || (value > 0x7fffffff))
				{
					// this character cannot be transfered
					throw new Asn1Exception("not a correct ISO 10646 encoded string");
				}
				if (value < 0x80)
				{
					axxe.copy((byte) (int) (value));
					continue;
				}
				// numbytes is the smallest count from 2 to 6 whose payload holds the value. For
				// 0xE9, masking with -2048 gives 0, so 2 bytes: the trailing byte is 0x80|0x29 =
				// 0xA9 and the lead byte is 0xC0|3 = 0xC3.
				for (numbytes = 2; (numbytes < 6) && ((value & MASKBITS[numbytes - 2]) != 0); numbytes++);
				curbyte = numbytes - 1;
				while (curbyte > 0)
				{
					tempbyte[curbyte] = (byte) ((int) (128 | (value & 0x3f)));
					value = value >> 6;
					curbyte--;
				}
				tempbyte[0] = (byte) (FIRSTTBYTE[numbytes - 2] | value);
				axxe.copy(tempbyte, 0, numbytes);
			}
		}

		public virtual void decodeXER(System.String str1, System.String str2)
		{
			// Leading and trailing whitespace in the element content is dropped before splitting
			// it into code points.
			str1 = java.lang.String.instancehelper_trim(str1);
			// Each code point becomes one element after trimming; surrogate pairs are
			// combined here as they are in convertFromString.
			value = new int[java.lang.String.instancehelper_codePointCount(str1, 0, str1.Length)];
			for (int i = 0, j = 0; j < value.Length; j++, i++)
			{
				value[j] = java.lang.String.instancehelper_codePointAt(str1, i);
				if (value[j] > 0xFFFF)
					i++;
			}
		}

		/// <summary>
		/// A null element name falls back to "UniversalString".
		/// </summary>
		public override void encode(Asn1XerEncoder axe, string str)
		{
			if (str == null)
			{
				str = "UniversalString";
			}
			axe.encodeStartElement(str);
			encodeData(axe);
			axe.encodeEndElement(str);
		}

		public virtual void encode(Asn1XmlEncoder axe, string str1, string str2)
		{
			if (str1 == null)
			{
				str1 = "UniversalString";
			}
			axe.encodeStartElement(str1, str2, true);
			encodeData(axe);
			axe.encodeEndElement(str1, str2);
		}

		public override void decodeXML(string str1, string str2)
		{
			decodeXER(str1, str2);
		}

		public virtual void decode(Asn1JsonDecodeBuffer ajdb)
		{
			// JSON carries the value as a string, so it is split by code point the same way as the
			// string constructor.
			convertFromString(ajdb.readString());
		}

		public virtual void encode(Asn1JsonOutputStream ajos)
		{
			ajos.encodeString(toString());
		}
		
		/// <summary>
		/// Rebuilds UTF-16 text from the code points; characters above 0xFFFF become surrogate
		/// pairs.
		/// </summary>
		public override System.String toString()
		{
			return java.lang.String.newhelper(value, 0, value.Length);
		}
		
		/// <summary>
		/// Two instances are equal when their arrays match element by element. A string matches
		/// when it has the same number of UTF-16 units and each unit equals the code point at that
		/// index.
		/// </summary>
		public override bool equals(System.Object obj)
		{
			
			if (this == obj)
			{
				// see if we're the same object
				return true;
			}
			else if (obj is Asn1UniversalString)
			{
				// see if what we're comparing against is compatible
				Asn1UniversalString other = (Asn1UniversalString)obj;
				
				if (this.value == null)
					return other.value == null;
				if (other.value == null)
					return false;
				if (this.value.Length != other.value.Length)
					return false;
				for (int i = 0; i < this.value.Length; i++)
					if (this.value[i] != other.value[i])
						return false;
				return true;
			}
			else if (obj is System.String)
			{
				// see if what we're comparing against is compatible
				System.String other = (System.String)obj;
				
				if (this.value.Length != other.Length)
					return false;
				for (int i = 0; i < this.value.Length; i++)
					if (this.value[i] != other[i])
						return false;
				return true;
			}
			return false;
		}
		
		/// <summary>
		/// Sums the code points plus 1, so equal arrays hash alike; order is ignored, so "ab" and
		/// "ba" share a hash.
		/// </summary>
		public override int hashCode()
		{
			if (value == null)
				return 1;
			
			int temp = 1;
			for (int i = 0; i < this.value.Length; i++)
			{
				temp += this.value[i];
			}
			return temp;
		}
		
		public override int getLength()
		{
			return value.Length;
		}
		
		public override void  encode(Asn1BerOutputStream abos, bool b)
		{
			abos.encodeUnivString(value, b, UniversalTag);
		}
		
		/// <summary>
		/// Each PER output stream overload encodes into the stream's buffer and then flushes the
		/// complete bytes.
		/// </summary>
		public override void  encode(Asn1PerOutputStream apos)
		{
			encode(apos.encodeBuffer, BITSPERCHAR, BITSPERCHAR, null);
			apos.FlushCompleteBytes(false);
		}
		
		public virtual void  encode(Asn1PerOutputStream apos, Asn1CharSet acs)
		{
			encode(apos.encodeBuffer, BITSPERCHAR, BITSPERCHAR, acs);
			apos.FlushCompleteBytes(false);
		}
		
		public virtual void  encode(Asn1PerOutputStream apos, Asn1CharSet acs, long l1, long l2)
		{
			encode(apos.encodeBuffer, BITSPERCHAR, BITSPERCHAR, acs, l1, l2);
			apos.FlushCompleteBytes(false);
		}
		
		protected internal virtual void  encode(Asn1PerOutputStream apos, int i1, int i2, int i3, int i4, Asn1CharSet acs)
		{
			encode(apos.encodeBuffer, i1, i2, i3, i4, acs);
			apos.FlushCompleteBytes(false);
		}
		
		protected internal virtual void  encode(Asn1PerOutputStream apos, int i1, int i2, Asn1CharSet acs)
		{
			encode(apos.encodeBuffer, i1, i2, acs);
			apos.FlushCompleteBytes(false);
		}
		
		protected internal virtual void  encode(Asn1PerOutputStream apos, int i1, int i2, Asn1CharSet acs, long l1, long l2)
		{
			encode(apos.encodeBuffer, i1, i2, acs, l1, l2);
			apos.FlushCompleteBytes(false);
		}

		/// <summary>
		/// Checks the string form against the set's own validation.
		/// </summary>
		public virtual bool validate(Asn1CharSet CharSet)
		{
			return CharSet.validate(this.toString());
		}
		
		/// <summary>
		/// Serializes a object of this type
		/// </summary>
		/// <param name="stream">the stream to write the object to</param>
		private void  writeObject(java.io.ObjectOutputStream stream)
		{
			// value is marked NonSerialized, so it is written after the default fields and a short
			// of 1; readObject must read these in the same order.
			stream.defaultWriteObject();
			stream.writeShort(1);
			stream.writeObject(value);
		}
		
		/// <summary>
		/// Deserializes an object of this type
		/// </summary>
		/// <param name="stream">the stream to read from</param>
		private void  readObject(java.io.ObjectInputStream stream)
		{
			stream.defaultReadObject();
			stream.readShort();
			// Reads the short written by writeObject before restoring the array.
			value = (int[]) stream.readObject();
		}

		/* 0xC0, 0xE0, 0xF0, 0xF8, 0xFC, higher stuff is not important for us */
		private static readonly int[] FIRSTTBYTE = {0xC0, 0xE0, 0xF0, 0xF8, 0xFC};
		
		/// <summary>
		/// Indexed by numbytes - 2: any bit set under the mask means the value needs more bytes
		/// than numbytes can hold.
		/// </summary>
		private static readonly int[] MASKBITS = {
			-2048, //0xFFFFF800
			-65536, //0xFFFF0000
			-2097152, //0xFFE00000
			-67108864 //0xF8000000
		};
	}
}
