/*
 * Converts a string to and from UTF-8 bytes, and reads or writes those bytes as BER content (from
 * a buffer or to a buffer or stream) or as PER length-prefixed fragments. Instance methods pick
 * Utf8Tag only when explicit tagging is requested, then pass the stored value to the static
 * helpers. The PER decoder builds one byte array across fragments with GrowBuffer, and the bounded
 * overloads check the value's length against lower and upper.
 */
namespace com.garlabex.asn1j.runtime {
    [System.Serializable]
    public class Asn1UTF8String : Asn1CharString {
        /// <summary>
        /// Set once by the static constructor and returned by TAG.
        /// </summary>
        internal static Asn1Tag Utf8Tag;

        public static Asn1Tag TAG {
            get {
                return Utf8Tag;
            }
        }

        public static void TouchStatics() {
        }

        static Asn1UTF8String() {
            Utf8Tag = new Asn1Tag((short)0, (short)0, 12);
        }

        public Asn1UTF8String() : base((short)12) {
        }

        public Asn1UTF8String(string str) : base(str, (short)12) {
        }

        protected Asn1UTF8String(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) {
        }

        public static string decode(Asn1BerDecodeBuffer buffer, Asn1Tag tag, int length) {
            // With no tag, the caller's length is used as given; otherwise matchTag reads the tag
            // and yields the content length.
            int len = (object)tag == null ? length : Asn1Type.matchTag(buffer, tag);
            Asn1OctetString octets = new Asn1OctetString();
            octets.decode(buffer, false, len);
            string result = System.Text.Encoding.UTF8.GetString(octets.value);
            // The extra matchTag with Asn1Tag.azk runs only when a tag was matched and the length
            // came back as -9999.
            if ((object)tag != null && len == -9999) {
                Asn1Type.matchTag(buffer, Asn1Tag.azk);
            }
            return result;
        }

        public static int encode(Asn1BerEncodeBuffer buffer, Asn1Tag tag, string str) {
            byte[] bytes = System.Text.Encoding.UTF8.GetBytes(str);
            int len = bytes.Length;
            // The content is copied before the tag and length are added, and the returned count
            // covers both.
            buffer.copy(bytes);
            if ((object)tag != null) {
                len += buffer.encodeTagAndLength(tag, len);
            }
            return len;
        }

        public static string decodeUTF8(Asn1PerDecodeBuffer buffer) {
            int total = 0;
            int offset = 0;
            byte[] bytes = null;
            int fragment;
            // The loop keeps reading while a fragment holds 16384 or more bytes, so a shorter
            // fragment, including zero, ends it.
            do {
                fragment = (int)buffer.decodeLength();
                if (fragment > 0) {
                    total += fragment;
                    buffer.byteAlign();
                    // Fragments 16384 then 100: the first allocates 16384 bytes at offset 0 and
                    // sets offset to 16384; the second grows the array to 16484, keeping the first
                    // bytes, and writes after them.
                    bytes = offset != 0 ? GrowBuffer(bytes, total) : AllocateBuffer(total);
                    buffer.decodeBitsToOctetArray(bytes, offset, fragment * 8);
                    if (fragment >= 16384) {
                        offset = total;
                    }
                }
            } while (fragment >= 16384);
            // If every fragment was empty, bytes stays null and null is returned rather than an
            // empty string.
            string result = null;
            if (bytes != null) {
                result = System.Text.Encoding.UTF8.GetString(bytes);
            }
            return result;
        }

        public static void encode(Asn1PerEncodeBuffer buffer, string str) {
            byte[] bytes = System.Text.Encoding.UTF8.GetBytes(str);
            int remaining = bytes.Length;
            int offset = 0;
            while (true) {
                // encodeLength writes a length for the remaining bytes and returns how many of
                // them this fragment carries; the loop advances offset by that count until none
                // remain.
                int fragment = (int)buffer.encodeLength((long)remaining);
                if (fragment > 0) {
                    buffer.byteAlign();
                    buffer.encodeBits(bytes, offset, fragment * 8);
                }
                remaining -= fragment;
                if (remaining <= 0) {
                    break;
                }
                offset += fragment;
            }
            // Runs after the loop with remaining at zero or below.
            buffer.encodeLengthEOM(remaining);
        }

        public static void encode(Asn1BerOutputStream stream, Asn1Tag tag, string str) {
            byte[] bytes = System.Text.Encoding.UTF8.GetBytes(str);
            if ((object)tag != null) {
                stream.encodeTag(tag);
            }
            stream.encodeLength(bytes.Length);
            stream.write(bytes);
        }

        private static byte[] AllocateBuffer(int size) {
            return new byte[size];
        }

        private static byte[] GrowBuffer(byte[] source, int size) {
            byte[] result = new byte[size];
            if (source != null) {
                System.Array.Copy(source, 0, result, 0, source.Length);
            }
            return result;
        }

        public override void encode(Asn1PerEncodeBuffer buffer) {
            encode(buffer, value);
        }

        public virtual void encode(Asn1PerEncodeBuffer buffer, long lower, long upper) {
            // The bounds are checked against the string's character count, not its UTF-8 byte
            // count.
            if (value.Length < lower || value.Length > upper) {
                throw new Asn1ConsVioException("Asn1UTF8String.length", (long)value.Length);
            }
            encode(buffer, value);
        }

        public override void decode(Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength) {
            Asn1Tag tag = explicitTagging ? Utf8Tag : null;
            value = decode(buffer, tag, implicitLength);
        }

        public override int encode(Asn1BerEncodeBuffer buffer, bool explicitTagging) {
            Asn1Tag tag = explicitTagging ? Utf8Tag : null;
            return encode(buffer, tag, value);
        }

        public override void decode(Asn1PerDecodeBuffer buffer) {
            value = decodeUTF8(buffer);
            buffer.setTypeCode(12);
        }

        public virtual void decode(Asn1PerDecodeBuffer buffer, long lower, long upper) {
            value = decodeUTF8(buffer);
            buffer.setTypeCode(12);
            // A null result from decodeUTF8 counts as length 0 for the bounds check.
            int len = value != null ? value.Length : 0;
            if (len < lower || len > upper) {
                throw new Asn1ConsVioException("Asn1UTF8String.length", (long)len);
            }
        }

        public virtual void setAnyAttribute(string name, string attributeValue) {
            // Replaces the value with name="attributeValue", using the text null for any null
            // argument.
            value = string.Concat(name ?? "null", "=\"", attributeValue ?? "null", "\"");
        }

        public override void encode(Asn1BerOutputStream stream, bool explicitTagging) {
            Asn1Tag tag = explicitTagging ? Utf8Tag : null;
            encode(stream, tag, value);
        }

        public override void encode(Asn1PerOutputStream stream) {
            // The bytes are written to the stream's encode buffer first; FlushCompleteBytes then
            // moves them to the stream.
            this.encode(stream.encodeBuffer);
            stream.FlushCompleteBytes(false);
        }

        public virtual void encode(Asn1PerOutputStream stream, long lower, long upper) {
            this.encode(stream.encodeBuffer, lower, upper);
            stream.FlushCompleteBytes(false);
        }
    }
}
