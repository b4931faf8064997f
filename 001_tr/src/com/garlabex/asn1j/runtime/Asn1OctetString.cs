/*
 * Holds an ASN.1 OCTET STRING as the public byte array `value` and converts it to and from BER,
 * PER (buffer and stream), MDER, XER/XML, JSON hex and Java serialization. Decoders either
 * allocate `value` fresh through `a` or grow it through `b`, which keeps earlier bytes so that
 * fragmented PER and constructed BER input can be appended chunk by chunk. Some encoders replace a
 * null `value` with an empty array first, and others read its length directly. The static
 * constructor builds the tag used by BER matching and encoding, and comparison, equality and
 * hashing all work on the byte contents.
 */
using System;
using System.Runtime.Serialization;
using System.Text;
using IKVM.Attributes;
using IKVM.Runtime;
using java.io;

namespace com.garlabex.asn1j.runtime
{
    [Serializable]
    [Implements(new string[] { "java.lang.Comparable" })]
    public class Asn1OctetString : Asn1Type, IComparable
    {
        // Shared instance set in the static constructor; several codecs call its lcheck with a
        // small code.
        private static Asn1Utility utility;

		// Grows `value` to aa bytes and copies the old contents to the front, so 3 old bytes grown
		// to 5 keep their positions and gain 2 zero bytes. Callers pass a running total that is
		// never below the old length.
		private void b(int aa)
		{
			byte[] ac = this.value;
			this.value = new byte[aa];
			if (ac != null)
			{
				ByteCodeHelper.arraycopy_primitive_1(ac, 0, (Array)this.value, 0, ac.Length);
			}
		}

		// Replaces `value` with a zero-filled array and drops any earlier contents.
		private void a(int aa)
		{
			this.value = new byte[aa];
		}

		// Unaligned-length PER form: num is the running total and num2 is the offset where the
		// next fragment lands. For example, a first length of 16384 allocates 16384 bytes and sets
		// num2 to 16384. A following length of 100 grows the array to 16484, writes at 16384 and
		// ends the loop.
		public override void decode(Asn1PerDecodeBuffer apdb)
		{
			int num = 0;
			int num2 = 0;
			int num3;
			do
			{
				num3 = (int)apdb.decodeLength();
				// A zero length skips writing, and the continue jumps to the loop condition, which
				// then ends the loop.
				if (num3 <= 0)
				{
					continue;
				}
				num += num3;
				apdb.byteAlign();
				if (num2 == 0)
				{
					this.a(num);
				}
				else
				{
					this.b(num);
				}
				apdb.decodeBitsToOctetArray(this.value, num2, num3 * 8);
				// Only a fragment of 16384 or more means another length follows, so only then does
				// the write offset move.
				if (num3 >= 16384)
				{
					num2 = num;
				}
			}
			while (num3 >= 16384);
			// With no content at all, `value` is reset to empty rather than left as it was.
			if (num == 0)
			{
				this.value = new byte[0];
			}
			// 4 matches the tag number given to DefaultTag.
			apdb.setTypeCode(4);
		}

		// A negative i means variable length, read from a two-byte prefix; otherwise i is the
		// fixed length. This mirrors encode(Asn1MderOutputStream, int).
		public virtual void decode(Asn1MderDecodeBuffer amdb, int i)
		{
			utility.lcheck(1);
			int num;
			if (i < 0)
			{
				num = amdb.read2Bytes();
			}
			else
			{
				num = i;
			}
			this.a(num);
			amdb.read(this.value, 0, num);
		}

		// b chooses Base64 text over hex, and that path casts axe to Asn1XmlXerEncoder. An empty
		// value yields an empty element.
		public virtual void encode(Asn1XmlEncoder axe, string str1, string str2, bool b)
		{
			int num = (b ? 1 : 0);
			if (str1 == null)
			{
				str1 = "OCTET_STRING";
			}
			if (0 == this.value.Length)
			{
				axe.indent();
				axe.encodeEmptyElement(str1, str2);
			}
			else
			{
				axe.encodeStartElement(str1, str2, true);
				if (num != 0)
				{
					((Asn1XmlXerEncoder)axe).copy(Base64.encodeBytes(this.value));
				}
				else
				{
					axe.encodeHexStrValue(this.value);
				}
				axe.encodeEndElement(str1, str2);
			}
		}

		public static string encodeBase64Binary(byte[] barr)
		{
			if (barr == null || barr.Length == 0)
			{
				return "";
			}
			return Base64.encodeBytes(barr);
		}

		// Emits each byte through Asn1Util.toHexString into a buffer sized at two characters per
		// byte; a null value gives an empty string.
		public override string toString()
		{
			int num = 0;
			java.lang.StringBuffer stringBuffer = new java.lang.StringBuffer(this.value == null ? 0 : this.value.Length * 2);
			if (this.value != null)
			{
				int num2 = 0;
				while (num2 < this.value.Length)
				{
					Asn1Util.toHexString(this.value[num2], stringBuffer);
					num2++;
					if (num != 0)
					{
						break;
					}
				}
			}
			return stringBuffer.toString();
		}

		// The input is trimmed before decoding; b selects Base64, otherwise the text is read as
		// hex.
		public virtual void decodeXER(string str1, string str2, bool b)
		{
			int num = (b ? 1 : 0);
			str1 = str1.Trim();
			utility.lcheck(4);
			if (num != 0)
			{
				this.value = Base64.decode(str1);
				return;
			}
			this.value = Asn1Utility.HexToBytes(str1);
		}

		// Two null arrays count as equal; otherwise lengths must match and then every byte.
		public virtual bool equals(byte[] barr)
		{
			int num = 0;
			if (this.value == null)
			{
				if (barr != null)
				{
					return false;
				}
				return true;
			}
			if (barr == null)
			{
				return false;
			}
			if (barr.Length == this.value.Length)
			{
				int num2 = 0;
				while (num2 < barr.Length)
				{
					if (barr[num2] != this.value[num2])
					{
						return false;
					}
					num2++;
					if (num != 0)
					{
						break;
					}
				}
				return true;
			}
			return false;
		}

		// l1 and l2 are the size bounds, and a length outside them throws. Below an upper bound of
		// 65536 the length is coded against the bounds. Alignment is skipped only for a fixed size
		// of at most 2 octets, so l1=l2=2 stays unaligned but l1=l2=3 aligns. Larger bounds fall
		// back to the unconstrained form.
		public virtual void encode(Asn1PerEncodeBuffer apeb, long l1, long l2)
		{
			if (this.value == null)
			{
				this.value = new byte[0];
			}
			if (this.value.Length >= l1 && this.value.Length <= l2)
			{
				if (l2 < 65536)
				{
					apeb.encodeLength((long)this.value.Length, l1, l2);
					if (this.value.Length > 0)
					{
						if (l1 != l2 || l2 > 2)
						{
							apeb.byteAlign();
						}
						apeb.encodeBits(this.value, 0, this.value.Length * 8);
					}
				}
				else
				{
					apeb.encodeOctetString(this.value, 0, this.value.Length);
				}
			}
			else
			{
				throw new Asn1ConsVioException("Asn1OctetString.length", this.value.Length);
			}
		}

		// A fixed length i must equal the actual length. The variable form (i < 0) writes a
		// two-byte prefix, which caps the length at 65535.
		public virtual void encode(Asn1MderOutputStream amos, int i)
		{
			utility.lcheck(1);
			if (i >= 0 && (int)this.value.Length != i)
			{
				throw new Asn1ConsVioException("length", this.value.Length);
			}
			if (i < 0)
			{
				if ((int)this.value.Length > 65535)
				{
					throw new Asn1MderUnsupported("Variable length octet string exceeds 65535 octets.");
				}
				amos.write2Bytes((int)this.value.Length);
			}
			((Asn1OutputStream)amos).write(this.value);
		}

		public Asn1OctetString()
		{
			this.value = new byte[0];
		}

		public Asn1OctetString(byte[] barr)
		{
			this.value = barr;
		}

		// Copies i2 bytes starting at i1; a null source leaves i2 zero bytes.
		public Asn1OctetString(byte[] barr, int i1, int i2)
		{
			this.value = new byte[i2];
			if (barr != null)
			{
				ByteCodeHelper.arraycopy_primitive_1(barr, i1, (Array)this.value, 0, i2);
			}
		}

		public Asn1OctetString(string str)
		{
			if (str == null || str.Length == 0)
			{
				this.value = new byte[0];
				return;
			}
			this.value = Asn1Value.parseString(str);
		}

		// Compares lexicographically on unsigned byte values, so {0x80} is greater than {0x7F}.
		// When one array is a prefix of the other, the shorter sorts first: {0x01} is less than
		// {0x01,0x00}. obj must be an Asn1OctetString or the cast throws.
		public virtual int compareTo(object obj)
		{
			int num = 0;
			byte[] array = ((Asn1OctetString)obj).value;
			int num2 = ((int)this.value.Length >= (int)array.Length) ? array.Length : this.value.Length;
			int num3 = 0;
			while (num3 < num2)
			{
				int num4 = this.value[num3];
				int num5 = array[num3];
				if (num4 < num5)
				{
					return -1;
				}
				if (num4 > num5)
				{
					return 1;
				}
				num3++;
				if (num != 0)
				{
					break;
				}
			}
			int length = this.value.Length;
			int length2 = array.Length;
			if (length == length2)
			{
				return 0;
			}
			if ((int)this.value.Length >= (int)array.Length)
			{
				return 1;
			}
			return -1;
		}

		// With b set, the tag is matched here and the length it returns is used; otherwise i is
		// the length. In constructed form each segment must again carry DefaultTag with a positive
		// length and is appended through `b`. When the length was -9999, Asn1Tag.azk is matched
		// after the segments.
		public override void decode(Asn1BerDecodeBuffer abdb, bool b, int i)
		{
			int num = b ? 1 : 0;
			int num2 = (num != 0) ? Asn1Type.matchTag(abdb, Asn1OctetString.DefaultTag) : i;
			Asn1Tag lastTag = abdb.getLastTag();
			if (lastTag != null && lastTag.isConstructed())
			{
				int num3 = 0;
				int num4 = 0;
				Asn1BerDecodeContext asn1BerDecodeContext = new Asn1BerDecodeContext(abdb, num2);
				while (!asn1BerDecodeContext.expired())
				{
					int num5 = Asn1Type.matchTag(abdb, Asn1OctetString.DefaultTag);
					if (num5 <= 0)
					{
						throw new Asn1Exception(abdb, "Invalid format of constructed value");
					}
					num3 += num5;
					if (num4 == 0)
					{
						this.value = new byte[num3];
					}
					else
					{
						this.b(num3);
					}
					abdb.read(this.value, num4, num5);
					num4 = num3;
				}
				if (num2 == -9999)
				{
					Asn1Type.matchTag(abdb, Asn1Tag.azk);
				}
			}
			else if (num2 >= 0)
			{
				this.value = new byte[num2];
				if (num2 != 0)
				{
					abdb.read(this.value);
				}
			}
			else
			{
				// A primitive encoding with a negative length is rejected.
				throw new Asn1InvalidLengthException();
			}
			utility.lcheck(1);
			abdb.setTypeCode(4);
		}

		// Contents are copied before the tag and length. When b is set, the returned count adds
		// the size reported by encodeTagAndLength.
		public override int encode(Asn1BerEncodeBuffer abeb, bool b)
		{
			int num = b ? 1 : 0;
			if (this.value == null)
			{
				this.value = new byte[0];
			}
			int num2 = this.value.Length;
			if (num2 != 0)
			{
				abeb.copy(this.value);
			}
			if (num != 0)
			{
				num2 += abeb.encodeTagAndLength(Asn1OctetString.DefaultTag, num2);
			}
			utility.lcheck(1);
			return num2;
		}

		// Mirrors encode(Asn1PerEncodeBuffer, long, long), including the alignment rule; upper
		// bounds of 65536 or more use the unconstrained decoder.
		public virtual void decode(Asn1PerDecodeBuffer apdb, long l1, long l2)
		{
			if (l2 < 65536)
			{
				int num = (int)apdb.decodeLength(l1, l2);
				if (num > 0)
				{
					if (l1 != l2 || l2 > 2)
					{
						apdb.byteAlign();
					}
					this.a(num);
					apdb.decodeBitsToOctetArray(this.value, 0, num * 8);
				}
				else
				{
					this.value = new byte[0];
				}
			}
			else
			{
				this.decode(apdb);
			}
			apdb.setTypeCode(4);
		}

		public override void encode(Asn1PerEncodeBuffer apeb)
		{
			if (this.value == null)
			{
				this.value = new byte[0];
			}
			apeb.encodeOctetString(this.value, 0, this.value.Length);
		}

		public virtual void decode(Asn1MderDecodeBuffer amdb)
		{
			this.decode(amdb, -1);
		}

		// Counts the two-byte prefix, so it fits only the variable-length MDER form.
		public virtual int getMderLength()
		{
			return 2 + this.value.Length;
		}

		public override void encode(Asn1XerEncoder axe, string str)
		{
			if (str == null)
			{
				str = "OCTET_STRING";
			}
			if (0 == this.value.Length)
			{
				axe.indent();
				axe.encodeEmptyElement(str);
			}
			else
			{
				axe.encodeStartElement(str);
				axe.encodeHexStrValue(this.value);
				axe.encodeEndElement(str);
			}
		}

		public virtual void encode(Asn1XmlEncoder axe, string str1, string str2)
		{
			this.encode(axe, str1, str2, false);
		}

		// Writes ` name="hex"` using toString; a null name writes nothing.
		public virtual void encodeAttribute(Asn1XmlEncoder axe, string str)
		{
			if (str == null)
			{
				return;
			}
			if (0 == this.value.Length)
			{
				((Asn1XmlXerEncoder)axe).copy(new StringBuilder().Append(" ").Append(str).Append("=\"\"").ToString());
				return;
			}
			((Asn1XmlXerEncoder)axe).copy(new StringBuilder().Append(" ").Append(str).Append("=\"").Append(this.toString()).Append('"').ToString());
		}

		public override void decodeXML(string str1, string str2)
		{
			this.decodeXER(str1, str2, false);
		}

		public virtual void decode(Asn1JsonDecodeBuffer ajdb)
		{
			string text = ajdb.readString();
			this.value = Asn1Utility.HexToBytes(text);
		}

		// Wraps uppercase hex in double quotes (character 34). For 0x3C the high nibble 3 writes
		// '0'+3 = '3', and the low nibble 12 writes 12-10+'A' = 'C'.
		public virtual void encode(Asn1JsonOutputStream ajos)
		{
			ajos.write(34);
			int num = 0;
			while (true)
			{
				if (num < this.value.Length)
				{
					// The sbyte cast can go negative, so both nibbles are masked into the 0 to 15
					// range.
					int num2 = (sbyte)this.value[num];
					int num3 = (num2 & 255) >> 4;
					if (num3 >= 0 && num3 <= 9)
					{
						ajos.write(num3 + 48);
					}
					else
					{
						ajos.write(num3 - 10 + 65);
					}
					num3 = (num2 & 15);
					if (num3 >= 0 && num3 <= 9)
					{
						ajos.write(num3 + 48);
					}
					else
					{
						ajos.write(num3 - 10 + 65);
					}
					num++;
					continue;
				}
				break;
			}
			ajos.write(34);
		}

		public override bool equals(object obj)
		{
			if (this == obj)
			{
				return true;
			}
			return obj is Asn1OctetString && this.equals(((Asn1OctetString)obj).value);
		}

		// Hashes a Java string built from the bytes, so equal contents give equal hashes. A result
		// of 0 is mapped to 1, as is a null value.
		public override int hashCode()
		{
			if (this.value == null)
			{
				return 1;
			}
			string @string = java.lang.String.newhelper(this.value);
			if (java.lang.String.instancehelper_hashCode(@string) == 0)
			{
				return 1;
			}
			return java.lang.String.instancehelper_hashCode(@string);
		}

		public override int getLength()
		{
			return this.value.Length;
		}

		public virtual InputStream toInputStream()
		{
			return new ByteArrayInputStream(this.value, 0, this.value.Length);
		}

		public override void encode(Asn1BerOutputStream abos, bool b)
		{
			int num = (b ? 1 : 0);
			abos.encodeOctetString(this.value, num != 0, Asn1OctetString.DefaultTag);
		}

		// Flushes only complete bytes after encoding, leaving any partial bits in the buffer.
		public override void encode(Asn1PerOutputStream apos)
		{
			if (this.value == null)
			{
				this.value = new byte[0];
			}
			apos.encodeBuffer.encodeOctetString(this.value, 0, this.value.Length);
			apos.FlushCompleteBytes(false);
		}

		public virtual void encode(Asn1PerOutputStream apos, long l1, long l2)
		{
			this.encode(apos.encodeBuffer, l1, l2);
			apos.FlushCompleteBytes(false);
		}

		public virtual void encode(Asn1MderOutputStream amos)
		{
			this.encode(amos, -1);
		}

		// `value` is NonSerialized, so it is written here after a short. readObject must read them
		// back in the same order.
		private void writeObject(ObjectOutputStream aa)
		{
			aa.defaultWriteObject();
			aa.writeShort(1);
			aa.writeObject(this.value);
		}

		private void readObject(ObjectInputStream aa)
		{
			aa.defaultReadObject();
			aa.readShort();
			this.value = (byte[])aa.readObject();
		}

		public static void Placeholder()
		{
		}

		// Built from (0, 0, 4) in the static constructor, used for BER tag matching and encoding,
		// and exposed through TAG.
		internal static Asn1Tag DefaultTag;

		[NonSerialized]
		public byte[] value;

		private const long serialVersionUID = -1633161801793532563L;

		protected Asn1OctetString(SerializationInfo arg_12_0, StreamingContext arg_12_1) : base(arg_12_0, arg_12_1)
		{
		}

		public static void InitializeStatics()
		{
		}

		static Asn1OctetString()
		{
			Asn1OctetString.DefaultTag = new Asn1Tag(0, 0, 4);
			Asn1OctetString.utility = Asn1Utility.GetInstance();
		}

		public static Asn1Tag TAG
		{
			get
			{
				return Asn1OctetString.DefaultTag;
			}
		}

		int IComparable.CompareTo(object value)
		{
			return this.compareTo(value);
		}
	}
}
