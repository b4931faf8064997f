/*
 * Packs values into a growable byte array as ASN.1 Packed Encoding Rules bits, in either the
 * aligned or the unaligned variant chosen by mAligned. The write position is shared state:
 * mByteIndex is the last byte in use and mBitOffset is the next free bit inside it, or -1 when the
 * next write must open a new byte. Lengths, constrained whole numbers, strings, object identifiers
 * and open types are all reduced to encodeBit, encodeBits and encodeInt, which write most
 * significant bit first. Named fields are reported to mTraceHandler before their bits so the trace
 * lines up with the output. The finished message is read back through getMsgCopy, write or the
 * input streams, which cover bytes 0 to mByteIndex.
 */
namespace com.garlabex.asn1j.runtime
{
    public class Asn1PerEncodeBuffer : Asn1EncodeBuffer, Asn1PerMessageBuffer, Asn1PerEncoder
    {
        /// <summary>
        /// Bit position 7..0 of the next free bit in mData[mByteIndex]; -1 means that byte is full
        /// or none exists yet.
        /// </summary>
        private int mBitOffset;
        private bool mAligned;
        /// <summary>
        /// Single zero octet sent as the content of an empty open type.
        /// </summary>
        private static readonly byte[] ZeroOctet;
        protected internal Asn1PerTraceHandler mTraceHandler;
        private static Asn1Utility utility;

        public static void NoOp()
        {
        }

        /// <summary>
        /// Writes an unconstrained length determinant and returns how many items it covers, which
        /// may be less than l; callers loop until all items are sent.
        /// </summary>
        public virtual long encodeLength(long l)
        {
            long l2 = l;
            byteAlign();
            // Values below 128 fit one octet whose top bit is 0.
            if (l < 128L)
            {
                encodeInt(l, 8, "length");
            }
            else if (l < 16384L)
            {
                // A 1 bit followed by 15 bits of a value under 16384 gives a two-octet form
                // starting with bits 10.
                encodeBit(true, "extlen");
                encodeInt(l, 15, "length");
            }
            else
            {
                // Fragment form counts 16K blocks, capped at four: 40000 gives 2 (covering 32768)
                // and 100000 gives 4 (covering 65536).
                l /= 16384L;
                if (l > 4L)
                {
                    l = 4L;
                }

                encodeBit(true, "extlen");
                encodeBit(true, "extlen");
                encodeInt(l, 6, "len*16k");
                l2 = 16384L * l;
            }

            utility.lcheck(2);
            return l2;
        }

        /// <summary>
        /// Only the aligned variant pads; forcing a new byte leaves the unused low bits of the
        /// current byte at zero.
        /// </summary>
        public virtual void byteAlign()
        {
            if (mAligned)
            {
                mBitOffset = -1;
            }
        }

        /// <summary>
        /// i1 characters are taken from str starting at i2; i3 and i4 are the bits per character
        /// for the aligned and unaligned variants when no character set is given.
        /// </summary>
        public virtual void encodeCharString(string str, int i1, int i2, int i3, int i4, Asn1CharSet acs)
        {
            int bitsPerChar;
            if (acs != null)
            {
                bool useIndex = false;
                bitsPerChar = acs.getNumBitsPerChar(isAligned());
                // When the largest code in the set does not fit the bit width, the character's
                // index within the set is sent instead; the below-31 check keeps the shift inside
                // an int.
                if (bitsPerChar < 31 && (1 << bitsPerChar) - 1 < acs.getMaxValue())
                {
                    useIndex = true;
                }

                // One trace field covers the whole string, so the per-character calls pass a null
                // name.
                mTraceHandler.newBitField("value", i1 * bitsPerChar);
                for (int index = 0; index < i1; index++)
                {
                    int ch = str[i2 + index];
                    if (!useIndex)
                    {
                        encodeInt(ch, bitsPerChar, null);
                    }
                    else
                    {
                        int charIndex = acs.getCharIndex(ch);
                        encodeInt(charIndex, bitsPerChar, null);
                    }
                }
            }
            else
            {
                bitsPerChar = !isAligned() ? i4 : i3;
                mTraceHandler.newBitField("value", i1 * bitsPerChar);
                for (int index = 0; index < i1; index++)
                {
                    int ch = str[i2 + index];
                    encodeInt(ch, bitsPerChar, null);
                }
            }

            utility.lcheck(2);
        }

        /// <summary>
        /// After a fragmented encoding whose total is an exact multiple of 16384, the last fragment
        /// leaves nothing over, so a zero length is written to end the sequence; totals under 16384
        /// were never fragmented and need nothing.
        /// </summary>
        public virtual void encodeLengthEOM(long l)
        {
            if (l < 16384L)
            {
                return;
            }

            if (l % 16384L == 0L)
            {
                try
                {
                    encodeLength(0L);
                }
                catch (java.lang.Exception)
                {
                }
            }
        }

        /// <summary>
        /// Constrained length: l1 must lie within l2..l3, otherwise the call throws.
        /// </summary>
        public virtual void encodeLength(long l1, long l2, long l3)
        {
            if (l1 < l2 || l1 > l3)
            {
                throw new Asn1ConsVioException("length", l1);
            }

            if (l3 < 65536L)
            {
                // Equal bounds mean a fixed size, so no bits are written; for bounds 1..10 and
                // length 4, the value 3 is sent within a range of 10.
                if (l2 != l3)
                {
                    encodeConsWholeNumber(l1 - l2, l3 - l2 + 1L, "length");
                }

                return;
            }

            // With an upper bound of 65536 or more, only lengths that fit the unfragmented form
            // are accepted.
            if (l1 < 16384L)
            {
                encodeLength(l1);
                return;
            }

            throw new Asn1ConsVioException("length", l1);
        }

        public virtual bool isAligned()
        {
            return mAligned;
        }

        public virtual void encodeBits(byte[] barr, int i1, int i2)
        {
            encodeBits(barr, i1, i2, "value");
        }

        /// <summary>
        /// Sends the bytes as one or more fragments, each preceded by the length encodeLength
        /// returns; 20000 bytes go as 16384, then 3616.
        /// </summary>
        public virtual void encodeOctetString(byte[] barr, int i1, int i2)
        {
            int remaining = i2;
            int offset = i1;
            while (true)
            {
                int count = (int)encodeLength((long)remaining);
                if (count > 0)
                {
                    byteAlign();
                    encodeBits(barr, offset, count * 8);
                }

                remaining -= count;
                if (remaining <= 0)
                {
                    break;
                }

                offset += count;
            }

            utility.lcheck(2);
            // Adds the zero-length terminator when i2 is a multiple of 16384.
            encodeLengthEOM((long)i2);
        }

        public virtual void encodeInt(long l, int i)
        {
            encodeInt(l, i, "value");
        }

        /// <summary>
        /// Writes the low i bits of l; higher bits are shifted out and a count of zero writes
        /// nothing.
        /// </summary>
        public virtual void encodeInt(long l, int i, string str)
        {
            if (str != null)
            {
                mTraceHandler.newBitField(str, i);
            }

            if (i > 0)
            {
                // Moves the wanted bits to the top of the long so they can be taken eight at a
                // time from bit 63; for l=5 and i=3 the top byte becomes 10100000 and three bits
                // are written.
                l <<= 64 - i;
                while (i > 0)
                {
                    long num = (long)((ulong)l >> 56);
                    encodeBits((byte)num, i <= 8 ? i : 8);
                    l <<= 8;
                    i += -8;
                }
            }
        }

        /// <summary>
        /// Writes the top i bits of b at the current bit position; i above 8 throws.
        /// </summary>
        public virtual void encodeBits(byte b, int i)
        {
            int num = (sbyte)b;
            if (i > 0)
            {
                if (i > 8)
                {
                    throw new Asn1InvalidArgException("nbits", java.lang.Integer.toString(i));
                }

                // Clears the bits below the top i so they cannot spill into later positions.
                int mask = (sbyte)(-1 << (8 - i));
                num = (sbyte)(num & mask);
                if (mBitOffset < 0)
                {
                    // Opening a new byte assigns it outright, so old contents left after reset do
                    // not show through.
                    checkSize(1);
                    mData[++mByteIndex] = (byte)num;
                    mBitOffset = 7 - i;
                }
                else
                {
                    // leftShift and rightShift split b between the free bits of the current byte
                    // and a following byte.
                    int leftShift = mBitOffset + 1;
                    int rightShift = 7 - mBitOffset;
                    mData[mByteIndex] |= (byte)((num & 255) >> rightShift);
                    mBitOffset -= i;
                    // With mBitOffset 2 and i=5, three bits fill the current byte, the offset
                    // drops to -3, and the other two bits start a new byte with the offset at 5.
                    if (mBitOffset < -1)
                    {
                        checkSize(1);
                        mData[++mByteIndex] = (byte)(num << leftShift);
                        mBitOffset += 8;
                    }
                }
            }
        }

        public virtual void encodeInt(long l, bool b1, bool b2)
        {
            encodeInt(l, b1, b2, "value");
        }

        /// <summary>
        /// Both constructors start with an empty buffer so the first write opens byte 0; this one
        /// forwards the integer to the base constructor.
        /// </summary>
        public Asn1PerEncodeBuffer(bool b, int i) : base(i)
        {
            mTraceHandler = new Asn1PerEncodeTraceHandler(this);
            mBitOffset = (mByteIndex = -1);
            mAligned = b;
        }

        public virtual Asn1PerTraceHandler getTraceHandler()
        {
            return mTraceHandler;
        }

        public virtual int getByteIndex()
        {
            return mByteIndex;
        }

        /// <summary>
        /// Reverses i2 bytes in place starting at byte i1.
        /// </summary>
        public virtual void reverseBytes(int i1, int i2)
        {
            int low = i1;
            int high = i1 + (i2 - 1);
            while (low < high)
            {
                byte tmp = mData[high];
                mData[high] = mData[low];
                mData[low] = tmp;
                low++;
                high += -1;
            }
        }

        /// <summary>
        /// Returns the internal array itself, which is usually longer than the message; use
        /// getMsgByteCnt for its length.
        /// </summary>
        public virtual byte[] getBuffer()
        {
            return mData;
        }

        public virtual void encodeConsWholeNumber(long l1, long l2)
        {
            encodeConsWholeNumber(l1, l2, "value");
        }

        /// <summary>
        /// Copies i3 bits from barr starting at bit i2 of byte i1, with no alignment of the output.
        /// </summary>
        public virtual void encodeBits(byte[] barr, int i1, int i2, int i3, string str)
        {
            if (str != null)
            {
                mTraceHandler.newBitField(str, i3);
            }

            if (i3 <= 0)
            {
                return;
            }

            // A starting bit offset is handled first: shifting drops the bits before it, and at
            // most 8 - i2 bits are taken from that byte.
            if (i2 > 0)
            {
                if (i2 > 7)
                {
                    throw new Asn1InvalidArgException("bitOffset", java.lang.Integer.toString(i2));
                }

                int count = 8 - i2;
                if (count > i3)
                {
                    count = i3;
                }

                encodeBits((byte)(barr[i1] << i2), count);
                i1++;
                i3 -= count;
                if (i3 == 0)
                {
                    return;
                }
            }

            int index = 0;
            int trailingBits = i3 % 8;
            int wholeBytes = i3 / 8;
            if (wholeBytes > 0)
            {
                // When the output is on a byte boundary, whole bytes are block-copied and
                // mBitOffset stays -1; otherwise each byte is written through the bit path.
                if (mBitOffset < 0)
                {
                    checkSize(wholeBytes);
                    mByteIndex++;
                    java.lang.System.arraycopy(barr, i1, mData, mByteIndex, wholeBytes);
                    mByteIndex += wholeBytes - 1;
                    index = wholeBytes;
                }
                else
                {
                    for (index = 0; index < wholeBytes; index++)
                    {
                        encodeBits(barr[index + i1], 8);
                    }
                }
            }

            // Leftover bits come from the top of the next source byte.
            if (trailingBits != 0)
            {
                encodeBits(barr[index + i1], trailingBits);
            }
        }

        public virtual void encodeBit(bool b)
        {
            encodeBit(b, "value");
        }

        /// <summary>
        /// Sets one bit at the current position, opening a zeroed byte when needed.
        /// </summary>
        public virtual void encodeBit(bool b, string str)
        {
            if (str != null)
            {
                mTraceHandler.newBitField(str, 1);
            }

            if (mBitOffset < 0)
            {
                checkSize(1);
                mData[++mByteIndex] = 0;
                mBitOffset = 7;
            }

            if (b)
            {
                mData[mByteIndex] |= (byte)(1 << mBitOffset);
            }

            mBitOffset--;
        }

        /// <summary>
        /// l1 is the value already offset by the lower bound and l2 is the size of the range; an l2
        /// of 0 skips the range check.
        /// </summary>
        public virtual void encodeConsWholeNumber(long l1, long l2, string str)
        {
            int rangeBitCount = Asn1Integer.getUnsignedBitCount(l2 - 1L);
            if ((ulong)l1 >= (ulong)l2 && l2 != 0L)
            {
                throw new Asn1InvalidArgException("adjustedValue", java.lang.Long.toString(l1));
            }

            utility.lcheck(2);
            // The unaligned variant always uses the minimal bit field for the range.
            if (!mAligned)
            {
                encodeInt(l1, rangeBitCount, str);
                return;
            }

            // A non-positive range is sent the same way as a range above 65536.
            if (l2 <= 0L)
            {
                l2 = 65537L;
            }

            // Ranges up to 255 use an unaligned bit field, a range of 256 uses one aligned octet,
            // and ranges up to 65536 use two aligned octets.
            if (l2 <= 255L)
            {
                encodeInt(l1, rangeBitCount, str);
                return;
            }

            if (l2 == 256L)
            {
                byteAlign();
                encodeInt(l1, 8, str);
                return;
            }

            if (l2 <= 65536L)
            {
                byteAlign();
                encodeInt(l1, 16, str);
                return;
            }

            // Larger ranges send the octet count minus one in a small field, then align and send
            // the value in minimal octets.
            int lengthValue = l1 != 0L ? (Asn1Integer.getUnsignedBitCount(l1) + 7) / 8 - 1 : 0;
            int lengthBitCount = Asn1Integer.getBitCount((long)((rangeBitCount + 7) / 8 - 1));
            encodeInt((long)lengthValue, lengthBitCount, "length");
            byteAlign();
            // Zero still takes one octet, because the unsigned encodeInt path would give it zero
            // bits.
            if (l1 == 0L)
            {
                encodeInt(0L, 8, "value");
                return;
            }

            encodeInt(l1, false, false);
        }

        /// <summary>
        /// An empty open type is sent as a length of 1 and one zero octet.
        /// </summary>
        public virtual void encodeOpenType(byte[] barr, int i1, int i2)
        {
            if (i2 == 0)
            {
                encodeOctetString(ZeroOctet, 0, 1);
            }
            else
            {
                encodeOctetString(barr, i1, i2);
            }
        }

        public virtual void encodeSmallNonNegWholeNumber(int i)
        {
            if (i < 64)
            {
                encodeInt((long)i, 7);
            }
            else
            {
                encodeBit(true, ">= 64");
                byteAlign();
                encodeInt((long)i, true, false);
            }

            utility.lcheck(2);
        }

        public Asn1PerEncodeBuffer(bool b)
        {
            mTraceHandler = new Asn1PerEncodeTraceHandler(this);
            mBitOffset = (mByteIndex = -1);
            mAligned = b;
        }

        /// <summary>
        /// Embeds another buffer's encoded bytes as an open type; a partly filled last byte of that
        /// buffer is sent with its zero padding.
        /// </summary>
        public virtual void encodeOpenType(Asn1PerEncodeBuffer apeb, string str)
        {
            if (str != null)
            {
                mTraceHandler.addElemName(str, -1);
            }

            byteAlign();
            encodeOpenType(apeb.getBuffer(), 0, apeb.getMsgByteCnt());
            if (str != null)
            {
                mTraceHandler.removeLastElemName();
            }
        }

        /// <summary>
        /// Writes a full octet at the current bit position, which need not be byte aligned.
        /// </summary>
        public override void copy(byte b)
        {
            try
            {
                encodeBits(b, 8);
            }
            catch (Asn1InvalidArgException)
            {
            }
        }

        /// <summary>
        /// Octet count begins at 1 because the first two arcs are packed into one subidentifier
        /// (first * 40 + second); that combined value takes at least one octet.
        /// </summary>
        public virtual void encodeOIDLengthAndValue(int[] iarr)
        {
            int num = System.Math.Max(1, Asn1Utility.CountOctets(iarr[0] * 40 + iarr[1]));
            for (int index = 2; index < iarr.Length; index++)
            {
                num += Asn1Utility.CountOctets(iarr[index]);
            }

            // The length is in octets and counts every 7-bit group written below; checkSize
            // reserves that space up front.
            encodeLength((long)num);
            mTraceHandler.newBitField("value", num * 8);
            checkSize(num);
            // Arcs are combined as first * 40 + second, so {1, 2} gives 42; at least two arcs are
            // required.
            long firstValue = iarr[0] * 40 + iarr[1];
            encodeSubIdentifier(firstValue);
            for (int index = 2; index < iarr.Length; index++)
            {
                encodeSubIdentifier(iarr[index]);
            }
        }

        /// <summary>
        /// Ensures room for i more bytes after mByteIndex, growing to twice the capacity or to
        /// exactly what is needed, whichever is larger; a length of 8 with index 7 needing 2 grows
        /// to 16.
        /// </summary>
        protected internal override void checkSize(int i)
        {
            int num = i + mByteIndex + 1;
            if (num > mData.Length)
            {
                int num2 = mData.Length * 2;
                if (num2 < num)
                {
                    num2 = num;
                }

                byte[] array = new byte[num2];
                java.lang.System.arraycopy(mData, 0, array, 0, mByteIndex + 1);
                mData = array;
            }
        }

        public virtual void encodeBits(byte[] barr, int i1, int i2, string str)
        {
            encodeBits(barr, i1, 0, i2, str);
        }

        /// <summary>
        /// Encodes l in whole octets, as two's complement when b2 is set or unsigned otherwise, and
        /// with an octet count in front when b1 is set.
        /// </summary>
        public virtual void encodeInt(long l, bool b1, bool b2, string str)
        {
            int bitCount;
            if (b2)
            {
                bitCount = Asn1Integer.getBitCount(l);
            }
            else
            {
                // Unsigned count: bits of l shifted right once, plus one, or just the low bit when
                // that is zero, so 0 gives 0 bits and 1 gives 1.
                bitCount = Asn1Integer.getBitCount((long)((ulong)l >> 1));
                if (bitCount == 0)
                {
                    bitCount = (int)l & 1;
                }
                else
                {
                    bitCount++;
                }
            }

            // Rounds the bit count up to a multiple of 8.
            bitCount = bitCount + 7 & -8;
            utility.lcheck(2);
            if (b2)
            {
                long signBit = 1L << bitCount - 1;
                // If the top bit of the chosen width disagrees with the sign of l, an extra octet
                // is added, so a positive value whose width sets that bit gains a leading zero
                // octet.
                if ((l < 0L && (l & signBit) == 0L) || (l > 0L && (l & signBit) != 0L))
                {
                    bitCount += 8;
                }
            }

            if (b1)
            {
                int octetCount = bitCount / 8;
                encodeLength((long)octetCount);
                byteAlign();
            }

            encodeInt(l, bitCount, str);
        }

        /// <summary>
        /// Writes value as base-128 groups, most significant first, with bit 7 set on all but the
        /// last octet.
        /// </summary>
        private void encodeSubIdentifier(long value)
        {
            long mask = 127L;
            int octetCount = Asn1Utility.CountOctets(value);
            mask <<= 7 * octetCount;
            utility.lcheck(2);
            if (octetCount > 0)
            {
                while (octetCount > 0)
                {
                    // If two groups are counted for 840, the octets are 6 | 128 = 0x86, then 72 =
                    // 0x48.
                    mask = (long)((ulong)mask >> 7);
                    octetCount += -1;
                    long octet = (long)((ulong)(value & mask) >> octetCount * 7);
                    if (octetCount != 0)
                    {
                        octet |= 128L;
                    }

                    encodeInt(octet, 8, null);
                }
            }
            else
            {
                // A count of 0 or less still writes one zero octet, which is why the first
                // combined arc is counted as at least one octet.
                encodeInt(0L, 8, null);
            }
        }

        /// <summary>
        /// Includes a partly filled last byte.
        /// </summary>
        public virtual int getMsgByteCnt()
        {
            return mByteIndex + 1;
        }

        public virtual java.io.ByteArrayInputStream getByteArrayInputStream()
        {
            return new java.io.ByteArrayInputStream(mData, 0, mByteIndex + 1);
        }

        public override void binDump(java.io.PrintStream ps, string str)
        {
            mTraceHandler.print(ps, str);
        }

        /// <summary>
        /// Appends the whole array bit by bit from the current position.
        /// </summary>
        public override void copy(byte[] barr)
        {
            encodeBits(barr, 0, barr.Length * 8);
        }

        /// <summary>
        /// Like the object identifier form, but every arc is its own subidentifier.
        /// </summary>
        public virtual void encodeRelOIDLengthAndValue(int[] iarr)
        {
            int num = 0;
            for (int index = 0; index < iarr.Length; index++)
            {
                num += Asn1Utility.CountOctets(iarr[index]);
            }

            encodeLength((long)num);
            mTraceHandler.newBitField("value", num * 8);
            checkSize(num);
            for (int index = 0; index < iarr.Length; index++)
            {
                encodeSubIdentifier(iarr[index]);
            }
        }

        /// <summary>
        /// Lengths 1 through 63 go as a 0 bit and i - 1 in six bits; larger ones go as a 1 bit and
        /// an unconstrained length.
        /// </summary>
        public virtual void encodeSmallLength(int i)
        {
            if (i < 64)
            {
                encodeBit(false, "<= 64");
                encodeInt((long)(i - 1), 6);
            }
            else
            {
                encodeBit(true, "> 64");
                encodeLength((long)i);
            }

            utility.lcheck(2);
        }

        public override java.io.InputStream getInputStream()
        {
            return getByteArrayInputStream();
        }

        public virtual int getMsgBitCnt()
        {
            return Asn1PerUtil.getMsgBitCnt(mByteIndex, mBitOffset);
        }

        /// <summary>
        /// Returns a new array holding just the used bytes.
        /// </summary>
        public override byte[] getMsgCopy()
        {
            int num = 0;
            int msgByteCnt = getMsgByteCnt();
            byte[] array = new byte[msgByteCnt];
            java.lang.System.arraycopy(mData, num, array, 0, msgByteCnt);
            return array;
        }

        public override int getMsgLength()
        {
            return getMsgByteCnt();
        }

        public override void hexDump()
        {
            Asn1MessageBufferBase.hexDump(getByteArrayInputStream());
        }

        /// <summary>
        /// Rewinds the position and clears the trace but keeps the array and its capacity.
        /// </summary>
        public override void reset()
        {
            mByteIndex = -1;
            mBitOffset = -1;
            mTraceHandler.reset();
        }

        /// <summary>
        /// Affects only later calls; bits already written are unchanged.
        /// </summary>
        public virtual void setAligned(bool b)
        {
            mAligned = b;
        }

        public override void write(java.io.OutputStream os)
        {
            os.write(mData, 0, mByteIndex + 1);
        }

        /// <summary>
        /// Two hex characters per used byte.
        /// </summary>
        public override string toString()
        {
            java.lang.StringBuffer stringBuffer = new java.lang.StringBuffer((mByteIndex + 1) * 2);
            for (int num = 0; num < mByteIndex + 1; num++)
            {
                Asn1Util.toHexString(mData[num], stringBuffer);
            }

            return stringBuffer.toString();
        }

        /// <summary>
        /// Fills in the shared zero octet and helper before any instance is used.
        /// </summary>
        static Asn1PerEncodeBuffer()
        {
            ZeroOctet = new byte[] { 0 };
            utility = Asn1Utility.GetInstance();
        }
    }
}
