/*
 * Writes ASN.1 values in BER (Basic Encoding Rules) form onto a wrapped output stream. Each typed
 * encoder may write the tag first through encodeTag, then the length through encodeLength, then
 * the content octets, so output always follows tag, length, contents order. encodeTag falls back
 * to encodeIdentifier for tag numbers of 31 or more. A constructed value opened with
 * encodeTagAndIndefLen has no length to close it, so the caller must end its contents with
 * encodeEOC. encode hands a whole value to that value's own encode method, passing this stream
 * back in.
 */
namespace com.garlabex.asn1j.runtime
{
    public class Asn1BerOutputStream : Asn1OutputStream
    {
        /// <summary>
        /// The two zero octets of the end-of-contents marker that closes an indefinite-length
        /// value.
        /// </summary>
        private static byte[] EocOctets = new byte[] { (byte)0, (byte)0 };
        private static Asn1Utility utility = Asn1Utility.GetInstance();

        public virtual void encodeBitString(byte[] bits, int numBits, bool explicitTag, Asn1Tag tag)
        {
            int explicitFlag = explicitTag ? 1 : 0;
            if (explicitFlag != 0)
            {
                this.encodeTag(tag);
            }
            // Rounds up to whole octets, e.g. 10 bits need 2 octets; the length is one more
            // because BER bit-string content starts with an octet giving the count of unused
            // trailing bits.
            int byteCount = (numBits + 7) / 8;
            this.encodeLength(byteCount + 1);
            int unusedBits = numBits % 8;
            if (unusedBits != 0)
            {
                // For 10 bits, 10 % 8 = 2, so 6 bits are unused; the mask ((1 << 6) - 1) ^ -1
                // keeps the top two bits of the last octet and zeroes the padding. This writes
                // into the caller's array. When numBits is a multiple of 8 nothing is masked and
                // the leading octet is 0.
                unusedBits = 8 - unusedBits;
                int lastIndex = byteCount - 1;
                bits[lastIndex] = (byte)(sbyte)((sbyte)bits[lastIndex] & ((1 << unusedBits) - 1 ^ -1));
            }
            this.UnderlyingStream.write(unusedBits);
            if (byteCount > 0)
            {
                this.UnderlyingStream.write(bits, 0, byteCount);
            }
            utility.lcheck(1);
        }

        public virtual void encodeOctetString(byte[] octets, bool explicitTag, Asn1Tag tag)
        {
            int explicitFlag = explicitTag ? 1 : 0;
            if (explicitFlag != 0)
            {
                this.encodeTag(tag);
            }
            // A null array encodes as zero-length content, with no content octets.
            if (octets == null)
            {
                this.encodeLength(0);
            }
            else
            {
                this.encodeLength(octets.Length);
                this.UnderlyingStream.write(octets);
            }
            utility.lcheck(1);
        }

        /// <summary>
        /// Writes the tag number in base-128 groups, most significant group first, with the high
        /// bit set on every group but the last. With a group count of 2 and identifier 200, the
        /// first group is 1 | 0x80 = 0x81 and the second is 200 &amp; 127 = 0x48. A group count of
        /// zero or less writes a single 0 octet.
        /// </summary>
        public virtual void encodeIdentifier(long identifier)
        {
            int showOffset = Asn1Exception.ShowDecodeOffset ? 1 : 0;
            long mask = 127L;
            int groupCount = Asn1Utility.CountOctets(identifier);
            mask <<= 7 * groupCount;
            if (groupCount > 0)
            {
                do
                {
                    if (groupCount <= 0)
                    {
                        break;
                    }
                    // Unsigned shift walks the 7-bit window down one group per pass without
                    // carrying a sign bit into the mask.
                    mask = (long)((ulong)mask >> 7);
                    groupCount += -1;
                    long group = (long)((ulong)(identifier & mask) >> (groupCount * 7));
                    if (groupCount != 0)
                    {
                        group |= 128L;
                    }
                    this.UnderlyingStream.write((sbyte)(int)group);
                } while (true);
            }
            else
            {
                this.UnderlyingStream.write(0);
            }
            utility.lcheck(1);
        }

        public virtual void encodeTag(Asn1Tag tag)
        {
            // The leading octet holds class and form in its upper bits; tag numbers below 31 fit
            // in its low five bits. Otherwise the low five bits are all set to 31, and the number
            // follows as base-128 groups, e.g. tag 40 gives the prefix octet then 0x28.
            int prefix = (sbyte)(tag.mClass | tag.mForm);
            if (tag.mIDCode < 31)
            {
                this.UnderlyingStream.write((sbyte)(prefix | tag.mIDCode));
            }
            else
            {
                this.UnderlyingStream.write((sbyte)(prefix | 31));
                this.encodeIdentifier(tag.mIDCode);
            }
            utility.lcheck(1);
        }

        public virtual void encodeLength(int length)
        {
            int showOffset = Asn1Exception.ShowDecodeOffset ? 1 : 0;
            // Lengths 0 to 127 use the one-octet short form. Larger ones first write 0x80 ORed
            // with the octet count, then the octets big-endian; if getBytesCount gives 2 for 300,
            // the output is 0x82, 0x01, 0x2C.
            if (length >= 0)
            {
                int byteCount = Asn1Util.getBytesCount(length);
                if (length > 127)
                {
                    this.UnderlyingStream.write((sbyte)(byteCount | 128));
                }
                // Starts at the most significant octet and steps down eight bits per pass until
                // the lowest octet is written.
                int shift = (8 * byteCount) - 8;
                do
                {
                    if (shift < 0)
                    {
                        break;
                    }
                    int octet = (sbyte)((length >> shift) & 255);
                    this.UnderlyingStream.write(octet);
                    shift += -8;
                } while (true);
            }
            // -9999 requests the indefinite form, written as the single octet 0x80; any other
            // negative length writes nothing.
            if (length == -9999)
            {
                this.UnderlyingStream.write(128);
            }
        }

        public static void ResetStatics()
        {
        }

        public Asn1BerOutputStream(java.io.OutputStream stream)
            : base(new java.io.BufferedOutputStream(stream))
        {
        }

        /// <summary>
        /// A bufferSize of 0 writes straight to the given stream with no buffer in between.
        /// </summary>
        public Asn1BerOutputStream(java.io.OutputStream stream, int bufferSize)
            : base(bufferSize != 0 ? new java.io.BufferedOutputStream(stream, bufferSize) : stream)
        {
        }

        public virtual void encodeTag(short tagClass, short form, int idCode)
        {
            int classValue = tagClass;
            int formValue = form;
            this.encodeTag(new Asn1Tag((short)classValue, (short)formValue, idCode));
        }

        public virtual void encodeTagAndLength(Asn1Tag tag, int length)
        {
            this.encodeTag(tag);
            this.encodeLength(length);
        }

        public virtual void encodeTagAndIndefLen(Asn1Tag tag)
        {
            this.encodeTag(tag);
            // 0x80 is the indefinite-length octet, so this value's contents must be followed by
            // encodeEOC.
            this.UnderlyingStream.write(128);
        }

        public virtual void encodeTagAndIndefLen(short tagClass, short form, int idCode)
        {
            int classValue = tagClass;
            int formValue = form;
            this.encodeTag(new Asn1Tag((short)classValue, (short)formValue, idCode));
            this.UnderlyingStream.write(128);
        }

        public virtual void encodeEOC()
        {
            this.UnderlyingStream.write(EocOctets);
        }

        /// <summary>
        /// Builds the shortest big-endian two's-complement form right to left in a 9-octet buffer:
        /// eight octets for a long plus one for a sign octet.
        /// </summary>
        public virtual void encodeIntValue(long value, bool encodeLen)
        {
            int lengthFlag = encodeLen ? 1 : 0;
            long remaining = value;
            byte[] buffer = new byte[9];
            int count = 0;
            int index = buffer.Length;
            long lastByte;
            do
            {
                lastByte = remaining % 256L;
                remaining /= 256L;
                // C# division truncates toward zero, so for a negative value with a nonzero
                // remainder the quotient is stepped down to the floor. For -300 this gives octet
                // 0xD4 and quotient -2, then octet 0xFE, so the output is FE D4.
                if (remaining < 0L && lastByte != 0L)
                {
                    remaining--;
                }
                index += -1;
                buffer[index] = (byte)(sbyte)(int)lastByte;
                count++;
            } while (remaining != 0L && remaining != -1L);
            // If the top written octet's high bit disagrees with the sign, one more octet is
            // added. 128 becomes 00 80, 300 stays 01 2C, and 0 is the single octet 00.
            if (value > 0L && (lastByte & 128L) == 128L)
            {
                index += -1;
                buffer[index] = (byte)(sbyte)0;
                count++;
            }
            else if (value < 0L && (lastByte & 128L) == 0L)
            {
                index += -1;
                buffer[index] = unchecked((byte)-1);
                count++;
            }
            if (lengthFlag != 0)
            {
                this.encodeLength(count);
            }
            this.UnderlyingStream.write(buffer, index, count);
            utility.lcheck(1);
        }

        public virtual void encodeBMPString(string value, bool explicitTag, Asn1Tag tag)
        {
            int explicitFlag = explicitTag ? 1 : 0;
            int showOffset = Asn1Exception.ShowDecodeOffset ? 1 : 0;
            if (explicitFlag != 0)
            {
                this.encodeTag(tag);
            }
            if (value == null)
            {
                this.encodeLength(0);
            }
            else
            {
                // Each char is written as two octets, high byte first, so the length is twice the
                // char count; a surrogate pair goes out as two separate units.
                this.encodeLength(value.Length * 2);
                int length = value.Length;
                int index = 0;
                do
                {
                    if (index >= length)
                    {
                        break;
                    }
                    int charCode = value[index];
                    int high = charCode / 256;
                    int low = charCode % 256;
                    this.UnderlyingStream.write((sbyte)high);
                    this.UnderlyingStream.write((sbyte)low);
                    index++;
                } while (true);
            }
        }

        public virtual void encodeCharString(string value, bool explicitTag, Asn1Tag tag)
        {
            int explicitFlag = explicitTag ? 1 : 0;
            int showOffset = Asn1Exception.ShowDecodeOffset ? 1 : 0;
            if (explicitFlag != 0)
            {
                this.encodeTag(tag);
            }
            if (value == null)
            {
                this.encodeLength(0);
            }
            else
            {
                // Only the low eight bits of each char are written, one octet per char, so the
                // length equals the char count.
                this.encodeLength(value.Length);
                int index = 0;
                do
                {
                    if (index >= value.Length)
                    {
                        break;
                    }
                    this.UnderlyingStream.write((sbyte)value[index]);
                    index++;
                } while (true);
            }
        }

        public virtual void encodeUnivString(int[] chars, bool explicitTag, Asn1Tag tag)
        {
            int explicitFlag = explicitTag ? 1 : 0;
            int showOffset = Asn1Exception.ShowDecodeOffset ? 1 : 0;
            if (explicitFlag != 0)
            {
                this.encodeTag(tag);
            }
            if (chars == null)
            {
                this.encodeLength(0);
            }
            else
            {
                // Each code point takes four octets, written big-endian from bits 24 down to 0.
                this.encodeLength(chars.Length * 4);
                int length = chars.Length;
                int index = 0;
                do
                {
                    if (index >= length)
                    {
                        break;
                    }
                    int codePoint = chars[index];
                    this.UnderlyingStream.write((sbyte)((codePoint >> 24) & 255));
                    this.UnderlyingStream.write((sbyte)((codePoint >> 16) & 255));
                    this.UnderlyingStream.write((sbyte)((codePoint >> 8) & 255));
                    this.UnderlyingStream.write((sbyte)(codePoint & 255));
                    index++;
                } while (true);
            }
        }

        public virtual void encode(Asn1Type type, bool explicitTag)
        {
            int explicitFlag = explicitTag ? 1 : 0;
            // The value itself chooses its tags and content, calling back into this stream's
            // encoders.
            type.encode(this, explicitFlag != 0);
        }

        public virtual bool isBER()
        {
            return true;
        }
    }
}
