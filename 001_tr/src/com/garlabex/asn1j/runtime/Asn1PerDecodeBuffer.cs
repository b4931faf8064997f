/*
 * Decodes bit-packed ASN.1 PER values, aligned or unaligned, from a byte array or input stream. A
 * single octet is buffered in saveOctet, with bitsLeft as the cursor into it. decodeBit and
 * decodeBitsToLong are the bit-level readers, and they fetch a fresh octet through the inherited
 * read() once the cursor runs out. Length, constrained-number, character-string and octet-array
 * decoders build on those readers and call byteAlign where the aligned variant requires octet
 * boundaries. Each named field is announced to the trace handler before its bits are consumed.
 * setInputStream and the constructors reset the cursor so no stale bits carry over.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;

namespace com.garlabex.asn1j.runtime
{
	[Implements(new string[] { "com.garlabex.asn1j.runtime.Asn1PerMessageBuffer" })]
	public class Asn1PerDecodeBuffer : Asn1DecodeBuffer, Asn1PerMessageBuffer
	{
		// Index of the next unread bit in saveOctet, where 7 is the most significant bit; -1 means
		// nothing is buffered and the next bit read fetches a new octet.
		private int bitsLeft;

		// The octet currently being consumed bit by bit; its bits above position bitsLeft have
		// already been returned.
		private int saveOctet;

		// Selects the aligned variant, which makes byteAlign discard leftover bits and changes how
		// constrained whole numbers are laid out.
		private bool aligned;

		// Receives a newBitField call before each named field is read; readers given a null
		// container name skip it, which keeps internal sub-reads out of the trace.
		protected internal Asn1PerTraceHandler mTraceHandler;

		private static Asn1Utility runtimeUtility;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void ResetStatics()
		{
		}

		// Reads an unconstrained length determinant starting on an octet boundary. A leading 0 bit
		// gives a 7-bit length (0..127), 10 gives a 14-bit length (up to 16383), and 11 gives a
		// 6-bit multiplier of 16384.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[ThrowsAttribute(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
		public virtual long decodeLength()
		{
			byteAlign();
			int length;
			// Example: octets 0x81 0x00 yield bits 1 then 0, then the 14 bits 00000100000000, so
			// the length is 256.
			if (decodeBit("extlen1"))
			{
				if (decodeBit("extlen2"))
				{
					length = decodeBitsToInt(6, "len/16k");
					// Example: octet 0xC2 yields bits 1 and 1, then 000010, so the result is 2 *
					// 16384 = 32768.
					return 16384 * length;
				}
				length = decodeBitsToInt(14, "length");
			}
			else
			{
				length = decodeBitsToInt(7, "length");
			}
			runtimeUtility.lcheck(2);
			return length;
		}

		// In unaligned mode this does nothing; in aligned mode it drops whatever bits remain in
		// saveOctet, so the next read starts with a fresh octet.
		public virtual void byteAlign()
		{
			if (aligned)
			{
				bitsLeft = -1;
			}
		}

		// Appends count characters to sb. With a character set, each code is read at the set's own
		// width for the current alignment; without one, the caller's per-mode width is used and
		// the code is appended directly as a char.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[ThrowsAttribute(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
		public virtual void decodeCharString(int count, int aligned64KBitsPerChar, int unAligned64KBitsPerChar, Asn1CharSet charSet, java.lang.StringBuffer sb)
		{
			bool showDecodeOffset = false;
			if (charSet != null)
			{
				bool useIndex = false;
				int numBitsPerChar = charSet.getNumBitsPerChar(isAligned());
				// When the width cannot hold the set's largest value, the decoded number is
				// treated as an index into the set. Example: 4 bits per char with a max value of
				// 57 gives 15 < 57, so codes go through getCharAtIndex.
				if (numBitsPerChar < 31 && (1 << numBitsPerChar) - 1 < charSet.getMaxValue())
				{
					useIndex = true;
				}
				mTraceHandler.newBitField("value", count * numBitsPerChar);
				for (int i = 0; i < count; i++)
				{
					int charValue = decodeBitsToInt(numBitsPerChar, null);
					if (!useIndex)
					{
						sb.append((char)charValue);
						if (!showDecodeOffset)
						{
							continue;
						}
					}
					sb.append((char)charSet.getCharAtIndex(charValue));
					if (showDecodeOffset)
					{
						break;
					}
				}
			}
			// Because showDecodeOffset is false, this block runs only when no character set was
			// supplied.
			if (charSet == null || showDecodeOffset)
			{
				int bitsPerChar = ((!isAligned()) ? unAligned64KBitsPerChar : aligned64KBitsPerChar);
				mTraceHandler.newBitField("value", count * bitsPerChar);
				for (int i = 0; i < count; i++)
				{
					int charValue = decodeBitsToInt(bitsPerChar, null);
					sb.append((char)charValue);
					if (showDecodeOffset)
					{
						break;
					}
				}
			}
			runtimeUtility.lcheck(2);
		}

		// Decodes a length constrained to start..stop. Upper bounds of 65536 or more fall back to
		// the unconstrained form. Example: start 1, stop 8 reads a whole number in range 8, so a
		// decoded 5 returns 6; when start equals stop no bits are read.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[ThrowsAttribute(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
		public virtual long decodeLength(long start, long stop)
		{
			if (stop < 65536)
			{
				if (start != stop)
				{
					return decodeConsWholeNumber(stop - start + 1, "length") + start;
				}
				return start;
			}
			return decodeLength();
		}

		public virtual bool isAligned()
		{
			return aligned;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[ThrowsAttribute(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
		public virtual void decodeBitsToOctetArray(byte[] barr, int barroffset, int numBits)
		{
			decodeBitsToOctetArray(barr, barroffset, numBits, "value");
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[ThrowsAttribute(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
		public virtual int decodeBitsToInt(int numbits)
		{
			return decodeBitsToInt(numbits, "value");
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[ThrowsAttribute(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
		public virtual long decodeInt(int numOctets, bool signed)
		{
			return decodeInt(numOctets, signed, "value");
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[ThrowsAttribute(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
		public virtual long decodeBitsToLong(int numbits)
		{
			return decodeBitsToLong(numbits, "value");
		}

		public virtual Asn1PerTraceHandler getTraceHandler()
		{
			return mTraceHandler;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[ThrowsAttribute(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
		public virtual long decodeConsWholeNumber(long ub)
		{
			return decodeConsWholeNumber(ub, "value");
		}

		// Copies numBits bits from the stream into barr, starting barrBitoffset bits (0..7,
		// counted from the most significant bit) into barr[barroffset]. Bits above the offset in
		// that octet are kept, and bits after the last copied bit in the final octet are cleared.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[ThrowsAttribute(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
		public virtual void decodeBitsToOctetArray(byte[] barr, int barroffset, int barrBitoffset, int numBits, string containerName)
		{
			bool showDecodeOffset = false;
			if (barrBitoffset < 0 || barrBitoffset > 7)
			{
				throw new Asn1InvalidArgException("bitOffset", java.lang.Integer.toString(barrBitoffset));
			}
			if (containerName != null)
			{
				mTraceHandler.newBitField(containerName, numBits);
			}
			// Counts every destination octet touched. Example: offset 3 with 10 bits spans 13 bit
			// positions, so 2 octets.
			int numOctets = (numBits + barrBitoffset + 7) / 8;
			if (numOctets > barr.Length - barroffset)
			{
				throw new Asn1EndOfBufferException(this);
			}
			runtimeUtility.lcheck(2);
			if (barrBitoffset != 0)
			{
				int leadBits = 8 - barrBitoffset;
				if (leadBits > numBits)
				{
					leadBits = numBits;
				}
				// Keeps only the top barrBitoffset bits of the existing octet. The decoded lead
				// bits are then ORed in just below them.
				barr[barroffset] = (byte)(barr[barroffset] & (255 << 8 - barrBitoffset));
				barr[barroffset] = (byte)(barr[barroffset] | (decodeBitsToInt(leadBits, null) << (8 - barrBitoffset - leadBits)));
				numOctets--;
				numBits -= leadBits;
				barroffset++;
			}
			int index = barroffset;
			bool finished = false;
			// When the stream sits on an octet boundary, whole octets are read straight into barr.
			// If numBits is not a multiple of 8, the final octet also holds bits of the next
			// field, so it becomes saveOctet. Example: 12 bits reads 2 octets and leaves bitsLeft
			// 3, so 4 bits remain for later reads.
			if (bitsLeft == -1)
			{
				this.read(barr, barroffset, numOctets);
				numBits = numBits % 8;
				index = barroffset + numOctets - 1;
				if (numBits == 0)
				{
					finished = true;
				}
				else
				{
					saveOctet = barr[index] & 0xFF;
					bitsLeft = 7 - numBits;
					finished = !showDecodeOffset;
				}
			}
			if (!finished)
			{
				index = barroffset;
				// shiftRight is the number of unread bits in saveOctet. Each destination octet
				// takes those bits as its high part and the high shiftLeft bits of the next octet
				// as its low part.
				int shiftRight = bitsLeft + 1;
				int shiftLeft = 8 - shiftRight;
				// Each iteration consumes exactly shiftLeft bits of the newly read octet, so
				// bitsLeft stays unchanged across the loop.
				while (numBits >= 8)
				{
					barr[index] = (byte)(saveOctet << shiftLeft);
					saveOctet = read();
					barr[index] = (byte)(barr[index] | (saveOctet >> shiftRight));
					index++;
					numBits -= 8;
					if (showDecodeOffset)
					{
						break;
					}
				}
				if (numBits >= shiftRight)
				{
					barr[index] = (byte)(saveOctet << shiftLeft);
					int remaining = numBits - shiftRight;
					if (remaining > 0)
					{
						saveOctet = read();
						barr[index] = (byte)(barr[index] | (saveOctet >> shiftRight));
						bitsLeft = 7 - remaining;
						finished = !showDecodeOffset;
					}
					// Reached when the tail used up exactly the buffered bits, so no partial octet
					// remains buffered.
					if (!finished)
					{
						bitsLeft = -1;
						finished = !showDecodeOffset;
					}
				}
				// The tail fits inside saveOctet, so only the cursor moves. Example: bitsLeft 2
				// with 2 tail bits leaves bitsLeft 0, with one bit still unread.
				if (!finished && numBits > 0)
				{
					barr[index] = (byte)(saveOctet << shiftLeft);
					bitsLeft -= numBits;
				}
			}
			// Clears the low bits of the last octet that lie beyond the requested bit count.
			if (numBits > 0)
			{
				barr[index] = (byte)(barr[index] & (-1 << 8 - numBits));
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[ThrowsAttribute(new string[] { "com.garlabex.asn1j.runtime.Asn1EndOfBufferException", "java.io.IOException" })]
		public virtual bool decodeBit()
		{
			return decodeBit("value");
		}

		// Returns the bit at position bitsLeft, fetching a new octet when the current one is
		// exhausted, then advances the cursor by one.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[ThrowsAttribute(new string[] { "com.garlabex.asn1j.runtime.Asn1EndOfBufferException", "java.io.IOException" })]
		public virtual bool decodeBit(string containerName)
		{
			if (containerName != null)
			{
				mTraceHandler.newBitField(containerName, 1);
			}
			if (bitsLeft < 0)
			{
				saveOctet = read();
				bitsLeft = 7;
			}
			bool bit = (saveOctet & (1 << bitsLeft)) != 0;
			bitsLeft--;
			return bit;
		}

		// Decodes a number in 0..ub-1, where ub is the count of allowed values. Unaligned mode
		// always uses the minimal bit count for ub-1. Aligned mode chooses by ub: a bit field up
		// to 255, one aligned octet for 256, two aligned octets up to 65536, and a length-prefixed
		// octet string otherwise.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[ThrowsAttribute(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
		public virtual long decodeConsWholeNumber(long ub, string containerName)
		{
			bool showDecodeOffset = false;
			int unsignedBitCount = Asn1Integer.getUnsignedBitCount(ub - 1);
			runtimeUtility.lcheck(2);
			long value = 0L;
			bool decoded = false;
			if (!aligned)
			{
				value = decodeBitsToLong(unsignedBitCount, containerName);
				decoded = !showDecodeOffset;
			}
			// For large or non-positive ranges, a field sized to hold the maximum octet count
			// minus one gives the octet count minus one; the value octets then follow from an
			// octet boundary.
			if (!decoded && (ub <= 0 || ub > 65536))
			{
				int bitCount = Asn1Integer.getBitCount((unsignedBitCount + 7) / 8 - 1);
				int lengthValue = decodeBitsToInt(bitCount, "length");
				byteAlign();
				bitCount = (lengthValue + 1) * 8;
				value = decodeBitsToLong(bitCount, "value");
				decoded = !showDecodeOffset;
			}
			if (!decoded && ub <= 255)
			{
				value = decodeBitsToLong(unsignedBitCount, containerName);
				decoded = !showDecodeOffset;
			}
			if (!decoded)
			{
				// This branch returns directly; an 8-bit value cannot reach 256, so the range
				// check below is not needed.
				if (ub == 256)
				{
					byteAlign();
					return decodeBitsToLong(8, containerName);
				}
				byteAlign();
				value = decodeBitsToLong(16, containerName);
			}
			// Subtracting long.MinValue from both sides makes this an unsigned comparison of value
			// against ub. Example: ub 5 with a decoded 6 throws. A ub of 0 skips the check.
			if (ub != 0 && value - long.MinValue >= ub - long.MinValue)
			{
				throw new Asn1ConsVioException("adjValue", value);
			}
			return value;
		}

		// Reads a 0 flag bit then 6 bits (0..63), or a 1 flag followed by a length of at most 4
		// octets and an aligned unsigned integer of that many octets.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[ThrowsAttribute(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
		public virtual int decodeSmallNonNegWholeNumber()
		{
			if (decodeBit("extbit"))
			{
				int length = (int)decodeLength();
				if (length > 4)
				{
					throw new Asn1Exception("small non-negative whole number is too large");
				}
				byteAlign();
				int result = (int)decodeInt(length, false);
				// A 4-octet value with its top bit set turns negative when cast to int, and this
				// rejects it.
				if (result < 0)
				{
					throw new Asn1Exception("small non-negative whole number can't be negative");
				}
				runtimeUtility.lcheck(2);
				return result;
			}
			return decodeBitsToInt(6);
		}

		// A 0 flag bit gives 6 bits plus one, so lengths 1..64. Otherwise a full length
		// determinant is read and must stay below 16384.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[ThrowsAttribute(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
		public virtual int decodeSmallLength()
		{
			if (decodeBit("extbit"))
			{
				int length = (int)decodeLength();
				if (length >= 16384)
				{
					throw new Asn1Exception("small length is too large");
				}
				runtimeUtility.lcheck(2);
				return length;
			}
			return decodeBitsToInt(6) + 1;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void binDump(java.io.PrintStream ps, string msg)
		{
			mTraceHandler.print(ps, msg);
		}

		// Reads up to 64 bits most significant first, continuing across octet boundaries. Zero
		// bits reads nothing and returns 0.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[ThrowsAttribute(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
		public virtual long decodeBitsToLong(int numbits, string containerName)
		{
			bool showDecodeOffset = false;
			if (numbits < 0 || numbits > 64)
			{
				throw new Asn1InvalidArgException("nbits", java.lang.Integer.toString(numbits));
			}
			if (containerName != null)
			{
				mTraceHandler.newBitField(containerName, numbits);
			}
			long value = 0L;
			if (numbits > 0)
			{
				if (bitsLeft < 0)
				{
					saveOctet = read();
					bitsLeft = 7;
				}
				int available = bitsLeft + 1;
				bool done = false;
				// Example: bitsLeft 5 gives 6 available bits; reading 4 bits from 10110110 masks
				// to 110110, then shifts right by 2 to get 1101 = 13, leaving bitsLeft 1.
				if (numbits <= available)
				{
					int mask = (1 << available) - 1;
					value = (saveOctet & mask) >> (available - numbits);
					bitsLeft -= numbits;
					done = !showDecodeOffset;
				}
				// Spanning read: the rest of saveOctet is taken first, then whole octets, then the
				// high bits of one more octet, which stays buffered for later reads.
				if (!done)
				{
					int restMask = (1 << bitsLeft + 1) - 1;
					value = saveOctet & restMask;
					numbits -= bitsLeft + 1;
					bitsLeft = -1;
					while (numbits >= 8)
					{
						saveOctet = read();
						value = (value << 8) | (uint)saveOctet;
						numbits -= 8;
						if (showDecodeOffset)
						{
							break;
						}
					}
					if (numbits > 0)
					{
						saveOctet = read();
						bitsLeft = 7 - numbits;
						value = (value << numbits) | (uint)(saveOctet >> bitsLeft + 1);
					}
				}
			}
			runtimeUtility.lcheck(2);
			return value;
		}

		// Limited to 32 bits; a 32-bit value with its top bit set comes back negative after the
		// cast.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[ThrowsAttribute(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
		public virtual int decodeBitsToInt(int numbits, string containerName)
		{
			if (numbits < 0 || numbits > 32)
			{
				throw new Asn1InvalidArgException("nbits", java.lang.Integer.toString(numbits));
			}
			return (int)decodeBitsToLong(numbits, containerName);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[ThrowsAttribute(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
		public virtual void decodeBitsToOctetArray(byte[] barr, int barroffset, int numBits, string containerName)
		{
			decodeBitsToOctetArray(barr, barroffset, 0, numBits, containerName);
		}

		// Current read position in bits, computed from the octet count and the cursor inside the
		// buffered octet.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual long getBitOffset()
		{
			return Asn1PerUtil.getMsgBitCnt(mByteCount - 1, bitsLeft);
		}

		// The trace records numOctets * 8 bits for this field; the integer itself is assembled by
		// Asn1Utility.ReadIntegerValue from this buffer.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[ThrowsAttribute(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
		public virtual long decodeInt(int numOctets, bool signed, string containerName)
		{
			mTraceHandler.newBitField(containerName, numOctets * 8);
			return Asn1Utility.ReadIntegerValue(this, numOctets, signed);
		}

		// bitsLeft starts at -1, so the first bit read fetches the first octet.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Asn1PerDecodeBuffer(byte[] barr, bool aligned)
			: base(barr)
		{
			bitsLeft = -1;
			mTraceHandler = new Asn1PerDecodeTraceHandler(this);
			this.aligned = aligned;
		}

		// Discards any buffered octet and cursor left over from the previous input.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void setInputStream(byte[] barr, int len, int pos)
		{
			base.setInputStream(barr, len, pos);
			bitsLeft = -1;
			saveOctet = 0;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Asn1PerDecodeBuffer(java.io.InputStream istream, bool aligned)
			: base(istream)
		{
			bitsLeft = -1;
			mTraceHandler = new Asn1PerDecodeTraceHandler(this);
			this.aligned = aligned;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void binDump(string msg)
		{
			binDump(java.lang.System.@out, msg);
		}

		// Returns the bit position where a field of length octets, starting right after its length
		// determinant, ends. This is the kind of target moveBitCursor takes.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[ThrowsAttribute(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
		public virtual long decodeExtLength()
		{
			long length = decodeLength();
			long bitOffset = getBitOffset();
			return length * 8 + bitOffset;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual int getMsgBitCnt()
		{
			return Asn1PerUtil.getMsgBitCnt(mByteCount - 1, bitsLeft);
		}

		// Skips forward one bit at a time until the read position reaches nbits; a target at or
		// behind the current position reads nothing.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[ThrowsAttribute(new string[] { "com.garlabex.asn1j.runtime.Asn1EndOfBufferException", "java.io.IOException" })]
		public virtual void moveBitCursor(long nbits)
		{
			bool showDecodeOffset = false;
			long bitOffset = getBitOffset();
			while (bitOffset < nbits)
			{
				decodeBit(null);
				bitOffset++;
				if (showDecodeOffset)
				{
					break;
				}
			}
		}

		// Takes 8 bits from the current bit position rather than the next raw octet, which keeps
		// octet reads in step with the bit cursor.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[ThrowsAttribute(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
		public override int readByte()
		{
			return decodeBitsToInt(8, null);
		}

		public virtual void setAligned(bool val)
		{
			aligned = val;
		}

		// Reuses apdb when one is given; a reused buffer keeps its own alignment setting, because
		// aligned applies only to a newly created buffer.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static Asn1PerDecodeBuffer setBuffer(Asn1PerDecodeBuffer apdb, byte[] barr, bool aligned)
		{
			if (apdb == null)
			{
				return new Asn1PerDecodeBuffer(barr, aligned);
			}
			apdb.setInputStream(barr, 0, barr.Length);
			return apdb;
		}

		static Asn1PerDecodeBuffer()
		{
			runtimeUtility = Asn1Utility.GetInstance();
		}
	}
}
