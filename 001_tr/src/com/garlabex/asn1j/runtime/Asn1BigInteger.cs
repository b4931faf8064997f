/*
 * Holds an arbitrary-precision ASN.1 INTEGER in the public value field and converts it to and from
 * BER, PER (unconstrained, semi-constrained and range-constrained), XER/XML text, JSON and Java
 * object serialization. The static helpers decodeValue and encodeValue do the two's-complement
 * octet work: decodeValue folds big-endian octets into a BigInteger, and encodeValue produces the
 * minimal octets least significant first, or only counts them. The BER and unconstrained PER paths
 * share these helpers. The constrained PER paths instead write the offset from the lower bound as
 * an unsigned number. Constants used by every path are set once in the static constructor.
 */
using java.io;
using java.lang;
using java.math;
namespace com.garlabex.asn1j.runtime
{
	[System.Serializable]
	public class Asn1BigInteger : Asn1Type
	{
		/// <summary>
		/// Parses an optional leading minus, then a 0x, 0b or 0o prefix for radix 16, 2 or 8;
		/// anything else is parsed whole as decimal. For example "-0x1F" becomes sign "-", digits
		/// "1F", radix 16, giving -31. A prefix is recognized only after the sign, and an empty str
		/// throws at the digits[0] check.
		/// </summary>
		public Asn1BigInteger(string str)
			 : base()
		{
			string sign = "";
			string digits = str;
			if (digits[0] == '-')
			{
				digits = digits.Substring(1);
				sign = "-";
			}
			int num;
			if (digits.StartsWith("0x", System.StringComparison.Ordinal))
			{
				num = 16;
				digits = digits.Substring(2);
			}
			else if (digits.StartsWith("0b", System.StringComparison.Ordinal))
			{
				num = 2;
				digits = digits.Substring(2);
			}
			else if (digits.StartsWith("0o", System.StringComparison.Ordinal))
			{
				num = 8;
				digits = digits.Substring(2);
			}
			else
			{
				// The decimal path parses the untouched str, so any sign is still in it.
				value = new BigInteger(str);
				return;
			}
			value = new BigInteger(sign + digits, num);
		}

		/// <summary>
		/// Reads i octets as a big-endian two's-complement number. The first octet seeds the result
		/// with 0 or -1 by its top bit, then each octet does result*256 + octet. For FF 7F: seed
		/// -1, then -1*256+255 = -1, then -1*256+127 = -129. A length of zero returns Zero; lengths
		/// above MaxDecodeLength are rejected before any read.
		/// </summary>
		public static BigInteger decodeValue(Asn1DecodeBuffer adb, int i)
		{
			BigInteger bigInteger = null;
			if (i > Asn1BigInteger.MaxDecodeLength)
			{
				string str = new StringBuilder().append("too big integer value (length is ").append(i).append(")").toString();
				throw new Asn1Exception(str);
			}
			for (int j = 0; j < i; j++)
			{
				int num;
				// A negative readByte result means the buffer ran out, reported as
				// Asn1EndOfBufferException.
				if ((num = adb.readByte()) >= 0)
				{
					if (j == 0)
					{
						string s = (num <= 127) ? "0" : "-1";
						bigInteger = new BigInteger(s);
					}
					bigInteger = bigInteger.multiply(Asn1BigInteger.ByteBase);
					BigInteger obj = bigInteger;
					bigInteger = obj.add(new BigInteger(Integer.toString(num)));
				}
				else
				{
					Asn1DecodeBuffer in_buffer = adb;
					throw new Asn1EndOfBufferException(in_buffer);
				}
			}
			if (bigInteger == null)
			{
				bigInteger = Asn1BigInteger.Zero;
			}
			return bigInteger;
		}

		/// <summary>
		/// Finds the minimal two's-complement octets of bI, least significant first, and returns
		/// their count; with b false nothing is written, so a caller can size a length field first.
		/// divideAndRemainder truncates toward zero, so negative values give negative remainders
		/// whose byte cast is still the right low octet, and the quotient is lowered by one to keep
		/// floor division. The loop stops once only sign bits (0 or -1) remain.
		/// </summary>
		protected internal static int encodeValue(Asn1EncodeBuffer aeb, BigInteger bI, bool b)
		{
			int num = b ? 1 : 0;
			BigInteger bigInteger = bI;
			int num2 = 0;
			int num3;
			do
			{
				BigInteger[] array = bigInteger.divideAndRemainder(Asn1BigInteger.ByteBase);
				bigInteger = array[0];
				num3 = array[1].intValue();
				if (bigInteger.compareTo(Asn1BigInteger.Zero) == -1 && num3 != 0)
				{
					bigInteger = bigInteger.add(Asn1BigInteger.NegativeOne);
				}
				if (num != 0)
				{
					aeb.copy((byte)num3);
				}
				num2++;
			}
			while (bigInteger.compareTo(Asn1BigInteger.Zero) != 0 && bigInteger.compareTo(Asn1BigInteger.NegativeOne) != 0);
			// A positive value whose top octet has bit 7 set needs an extra 00, and a negative one
			// whose top octet has bit 7 clear needs an extra FF. For 128: octet 80, then 00, count
			// 2. For -129: remainder -129 casts to 7F, then FF is added, giving FF 7F once
			// reversed.
			if (bI.compareTo(Asn1BigInteger.Zero) > 0 && (num3 & 128) == 128)
			{
				if (num != 0)
				{
					aeb.copy((byte)0);
				}
				num2++;
			}
			else if (bI.compareTo(Asn1BigInteger.Zero) < 0 && (num3 & 128) == 0)
			{
				if (num != 0)
				{
					aeb.copy((byte)255);
				}
				num2++;
			}
			return num2;
		}

		/// <summary>
		/// Unconstrained PER: length determinant, octet alignment, then that many two's-complement
		/// octets.
		/// </summary>
		public override void decode(Asn1PerDecodeBuffer apdb)
		{
			int num = (int)apdb.decodeLength();
			apdb.byteAlign();
			apdb.getTraceHandler().newBitField("value", num * 8);
			value = Asn1BigInteger.decodeValue(apdb, num);
			apdb.setTypeCode(2);
		}

		/// <summary>
		/// Runs encodeValue twice: the first pass only counts octets for the length determinant,
		/// the second writes them. Because they come out least significant first, reverseBytes
		/// turns the written run into big-endian order.
		/// </summary>
		public override void encode(Asn1PerEncodeBuffer apeb)
		{
			Asn1PerEncodeBuffer asn1PerEncodeBuffer = null;
			int num = Asn1BigInteger.encodeValue(apeb, value, false);
			apeb.encodeLength((long)num);
			bool flag = apeb.isAligned();
			int num2;
			// When isAligned is false, the octets are built in a separate aligned buffer from
			// index 0 and then copied into the original buffer as num*8 bits, so they need not sit
			// on an octet boundary there.
			if (!flag)
			{
				asn1PerEncodeBuffer = apeb;
				Asn1PerEncodeBuffer obj = new Asn1PerEncodeBuffer(true, num);
				apeb = obj;
				num2 = 0;
			}
			else
			{
				apeb.getTraceHandler().newBitField("value", num * 8);
				// In the aligned case the octets go straight into apeb, and the reversal starts
				// one past getByteIndex().
				num2 = apeb.getByteIndex() + 1;
			}
			Asn1BigInteger.encodeValue(apeb, value, true);
			apeb.reverseBytes(num2, num);
			if (!flag)
			{
				byte[] buffer = apeb.getBuffer();
				Asn1PerEncodeBuffer obj = asn1PerEncodeBuffer;
				obj.encodeBits(buffer, 0, num * 8);
			}
		}

		public override string toString()
		{
			return value.toString();
		}

		public virtual void decodeXER(string str1, string str2)
		{
			value = new BigInteger(str1);
		}

		/// <summary>
		/// bI1 and bI2 are the lower and upper bounds; a null lower bound falls back to the
		/// unconstrained form, and a null upper bound selects the semi-constrained form. Each
		/// branch mirrors the three-argument encode.
		/// </summary>
		public virtual void decode(Asn1PerDecodeBuffer apdb, BigInteger bI1, BigInteger bI2)
		{
			if (bI1 == null)
			{
				decode(apdb);
			}
			else
			{
				int num = 0;
				bool flag = apdb.isAligned();
				if (bI2 != null)
				{
					// Range size is ub - lb + 1; a size of one fixes the value, so nothing is
					// read.
					BigInteger bigInteger = bI2.subtract(bI1).add(BigInteger.ONE);
					if (bigInteger.equals(BigInteger.ONE))
					{
						value = bI1;
						return;
					}
					// Aligned ranges up to MaxConstrainedRange use the constrained whole number
					// form; the encode side applies the same test.
					if (flag && bigInteger.compareTo(Asn1BigInteger.MaxConstrainedRange) <= 0)
					{
						long n = bigInteger.longValue();
						long n2 = apdb.decodeConsWholeNumber(n);
						value = bI1.add(BigInteger.valueOf(n2));
						return;
					}
					// num is the bit width of the largest offset: for bounds 0..100000 the range
					// is 100001 and bitLength(100000) is 17.
					num = bigInteger.subtract(BigInteger.ONE).bitLength();
				}
				if (bI2 != null)
				{
					if (flag)
					{
						// Aligned large range: a length from 1 to ceil(num/8) octets (3 for the
						// 17-bit example), then that many unsigned octets holding value minus the
						// lower bound.
						int num2 = (num + 7) / 8;
						long num3 = apdb.decodeLength(1L, (long)num2);
						if (num3 >= 16384L && num2 >= 65536)
						{
							string text = "fragmentation of INTEGER not supported";
							throw new Asn1Exception(text);
						}
						apdb.byteAlign();
						byte[] array = new byte[(int)num3];
						apdb.decodeBitsToOctetArray(array, 0, (int)num3 * 8);
						BigInteger bigInteger2 = new BigInteger(1, array);
						value = bigInteger2.add(bI1);
					}
					else
					{
						// Unaligned: exactly num bits are read into ceil(num/8) octets,
						// right-aligned by skipping num9 leading bits of the first octet; num = 10
						// gives 2 octets with a 6-bit lead-in.
						int num4 = (num + 7) / 8;
						int num9 = 8 - num % 8;
						if (num9 == 8)
						{
							num9 = 0;
						}
						byte[] array2 = new byte[num4];
						apdb.decodeBitsToOctetArray(array2, 0, num9, num, "value");
						BigInteger bigInteger3 = new BigInteger(1, array2);
						value = bigInteger3.add(bI1);
					}
					// An offset that fits in num bits can still pass the upper bound, so it is
					// checked after decoding.
					if (value.compareTo(bI2) > 0)
					{
						string text2 = "Asn1BigInteger.value";
						string text3 = value.toString();
						throw new Asn1ConsVioException(text2, text3);
					}
				}
				else
				{
					// Semi-constrained: unconstrained length, then unsigned octets added to the
					// lower bound; lengths of 16384 or more are rejected.
					long num10 = apdb.decodeLength();
					if (num10 >= 16384L)
					{
						string text4 = "fragmented INTEGER not supported";
						throw new Asn1Exception(text4);
					}
					if (flag)
					{
						apdb.byteAlign();
					}
					byte[] array2 = new byte[(int)num10];
					apdb.decodeBitsToOctetArray(array2, 0, (int)num10 * 8);
					BigInteger bigInteger3 = new BigInteger(1, array2);
					value = bigInteger3.add(bI1);
				}
				if (value.compareTo(bI1) < 0)
				{
					string text5 = "Asn1BigInteger.value";
					string text6 = value.toString();
					throw new Asn1ConsVioException(text5, text6);
				}
			}
		}

		public Asn1BigInteger()
			 : base()
		{
			value = null;
		}

		public Asn1BigInteger(BigInteger bI)
			 : base()
		{
			if (bI == null)
			{
				string text = "Big integer value must not be null!";
				Throwable ex = new NullPointerException(text);
				throw ex;
			}
			value = bI;
		}

		public Asn1BigInteger(string str, int i)
			 : base()
		{
			value = new BigInteger(str, i);
		}

		/// <summary>
		/// Compares by numeric value. Another Asn1BigInteger matches when both values are null or
		/// equal; a string is parsed with the string constructor first, so "0x1F" equals a value of
		/// 31. Any other type is unequal.
		/// </summary>
		public override bool equals(object obj)
		{
			if (obj == this)
			{
				return true;
			}
			if (obj is Asn1BigInteger)
			{
				if (value == null && ((Asn1BigInteger)obj).value == null)
				{
					return true;
				}
				if (value == null)
				{
					return false;
				}
				if (((Asn1BigInteger)obj).value == null)
				{
					return false;
				}
				return value.equals(((Asn1BigInteger)obj).value);
			}
			if (obj is BigInteger)
			{
				if (value == null)
				{
					return false;
				}
				return value.equals((BigInteger)obj);
			}
			if (obj is string)
			{
				if (value == null)
				{
					return false;
				}
				return equals(new Asn1BigInteger((string)obj));
			}
			return false;
		}

		/// <summary>
		/// With b true the INTEGER tag is matched and its length used; otherwise i is the content
		/// length.
		/// </summary>
		public override void decode(Asn1BerDecodeBuffer abdb, bool b, int i)
		{
			int num = b ? 1 : 0;
			int length = (num != 0) ? matchTag(abdb, Asn1BigInteger.IntegerTag) : i;
			value = Asn1BigInteger.decodeValue(abdb, length);
			abdb.setTypeCode(2);
		}

		/// <summary>
		/// Content is written before tag and length, and the result counts both when b is true.
		/// </summary>
		public override int encode(Asn1BerEncodeBuffer abeb, bool b)
		{
			int num = b ? 1 : 0;
			int num2 = Asn1BigInteger.encodeValue(abeb, value, true);
			if (num != 0)
			{
				num2 = num2 + abeb.encodeTagAndLength(Asn1BigInteger.IntegerTag, num2);
			}
			return num2;
		}

		/// <summary>
		/// Mirrors the constrained decode: value must lie within [bI1, bI2] and is written as its
		/// offset from bI1, and a range of size one writes nothing.
		/// </summary>
		public virtual void encode(Asn1PerEncodeBuffer apeb, BigInteger bI1, BigInteger bI2)
		{
			if (bI1 == null)
			{
				encode(apeb);
			}
			else
			{
				BigInteger bigInteger = value.subtract(bI1);
				int num2 = 0;
				bool flag = apeb.isAligned();
				if (value.compareTo(bI1) < 0)
				{
					string text = "Asn1BigInteger.value";
					string text2 = value.toString();
					Throwable ex = new Asn1ConsVioException(text, text2);
					throw ex;
				}
				if (bI2 != null)
				{
					BigInteger bigInteger2 = bI2.subtract(bI1).add(BigInteger.ONE);
					if (value.compareTo(bI2) > 0)
					{
						string text3 = "Asn1BigInteger.value";
						string text4 = value.toString();
						Throwable ex = new Asn1ConsVioException(text3, text4);
						throw ex;
					}
					if (bigInteger2.equals(BigInteger.ONE))
					{
						return;
					}
					// Same MaxConstrainedRange threshold as the decode side; encodeConsWholeNumber
					// receives the offset and the range size.
					if (flag && bigInteger2.compareTo(Asn1BigInteger.MaxConstrainedRange) <= 0)
					{
						long num3 = bigInteger.longValue();
						long num4 = bigInteger2.longValue();
						apeb.encodeConsWholeNumber(num3, num4);
						return;
					}
					num2 = bigInteger2.subtract(BigInteger.ONE).bitLength();
				}
				// toByteArray adds a leading 0 sign octet when the top bit is set. The offset is
				// never negative here, so that octet is skipped unless it is the only one.
				byte[] array = bigInteger.toByteArray();
				int num5 = (array[0] == 0 && array.Length > 1) ? 1 : 0;
				if (bI2 != null)
				{
					if (apeb.isAligned())
					{
						// Length is encoded between 1 and the octets needed for the whole range;
						// an offset of 0 still takes one octet because toByteArray returns a
						// single 0.
						int num6 = (num2 + 7) / 8;
						int num7 = array.Length - num5;
						if (num6 >= 65536 && num7 >= 16384)
						{
							string text5 = "fragmentation of INTEGER not supported";
							throw new Asn1Exception(text5);
						}
						apeb.encodeLength((long)num7, 1L, (long)num6);
						apeb.byteAlign();
						apeb.encodeBits(array, num5, num7 * 8);
					}
					else
					{
						// Unaligned: writes exactly num2 bits, first num2 - bitLength zero bits in
						// chunks of up to 8, then the offset's significant bits, skipping num7
						// leading bits of its first octet. Offset 5 with num2 = 10 gives 7 zero
						// bits, then the low 3 bits of 05.
						int num6 = bigInteger.bitLength();
						int num7 = 8 - num6 % 8;
						if (num7 == 8)
						{
							num7 = 0;
						}
						int num8 = num2 - num6;
						apeb.mTraceHandler.newBitField("value", num2);
						while (num8 > 0)
						{
							if (num8 <= 8)
							{
								apeb.encodeBits((byte)0, num8);
								break;
							}
							apeb.encodeBits((byte)0, 8);
							num8 = num8 - 8;
						}
						apeb.encodeBits(array, num5, num7, num6, (string)null);
					}
				}
				else
				{
					// Semi-constrained: unconstrained length and the offset octets, octet-aligned
					// only in aligned mode.
					int num6 = array.Length - num5;
					if (num6 >= 16384)
					{
						string text6 = "fragmentation of INTEGER not supported";
						throw new Asn1Exception(text6);
					}
					apeb.encodeLength((long)num6);
					if (apeb.isAligned())
					{
						apeb.byteAlign();
					}
					apeb.encodeBits(array, num5, num6 * 8);
				}
			}
		}

		/// <summary>
		/// The element name defaults to INTEGER; the content is the decimal text from toString.
		/// </summary>
		public override void encode(Asn1XerEncoder axe, string str)
		{
			if (str == null)
			{
				str = "INTEGER";
			}
			axe.encodeStartElement(str);
			((Asn1XmlXerEncoder)axe).copy(toString());
			axe.encodeEndElement(str);
		}

		public virtual void encode(Asn1XmlEncoder axe, string str1, string str2)
		{
			if (str1 == null)
			{
				str1 = "INTEGER";
			}
			axe.encodeStartElement(str1, str2, true);
			((Asn1XmlXerEncoder)axe).copy(toString());
			axe.encodeEndElement(str1, str2);
		}

		/// <summary>
		/// Writes a space and name="decimal value", or nothing when str is null.
		/// </summary>
		public virtual void encodeAttribute(Asn1XmlEncoder axe, string str)
		{
			if (str != null)
			{
				((Asn1XmlXerEncoder)axe).copy(" " + str + "=\"" + toString() + "\"");
			}
		}

		public override void decodeXML(string str1, string str2)
		{
			decodeXER(str1, str2);
		}

		/// <summary>
		/// The JSON number text is parsed as a decimal BigInteger.
		/// </summary>
		public virtual void decode(Asn1JsonDecodeBuffer ajdb)
		{
			Asn1BigInteger asn1BigInteger = this;
			asn1BigInteger.value = new BigInteger(ajdb.readNumber());
		}

		public virtual void encode(Asn1JsonOutputStream ajos)
		{
			ajos.write(toString());
		}

		/// <summary>
		/// Content is encoded into a scratch buffer first, since its length must reach the stream
		/// before the octets.
		/// </summary>
		public override void encode(Asn1BerOutputStream abos, bool b)
		{
			int num = b ? 1 : 0;
			if (num != 0)
			{
				abos.encodeTag(Asn1BigInteger.IntegerTag);
			}
			Asn1BerEncodeBuffer asn1BerEncodeBuffer = new Asn1BerEncodeBuffer();
			int num2 = Asn1BigInteger.encodeValue(asn1BerEncodeBuffer, value, true);
			abos.encodeLength(num2);
			abos.write(asn1BerEncodeBuffer.getMsgCopy());
		}

		public override void encode(Asn1PerOutputStream apos)
		{
			encode(apos.encodeBuffer);
			apos.FlushCompleteBytes(false);
		}

		public virtual void encode(Asn1PerOutputStream apos, BigInteger bI1, BigInteger bI2)
		{
			encode(apos.encodeBuffer, bI1, bI2);
			apos.FlushCompleteBytes(false);
		}

		/// <summary>
		/// value is marked NonSerialized, so it is written explicitly after a short of 1;
		/// readObject must read in the same order.
		/// </summary>
		private void writeObject(ObjectOutputStream oos)
		{
			oos.defaultWriteObject();
			oos.writeShort(1);
			oos.writeObject(value);
		}

		private void readObject(ObjectInputStream ois)
		{
			ois.defaultReadObject();
			// The short written by writeObject is read and discarded.
			ois.readShort();
			value = (BigInteger)ois.readObject();
		}

		public static void Reserved()
		{
		}

		static Asn1BigInteger()
		{
			Asn1BigInteger.IntegerTag = new Asn1Tag(0, 0, 2);
			Asn1BigInteger.ByteBase = new BigInteger("256");
			Asn1BigInteger.NegativeOne = new BigInteger("-1");
			// Largest range size handled by the constrained whole number form, shared by the
			// encode and decode paths.
			Asn1BigInteger.MaxConstrainedRange = new BigInteger("65536");
			Asn1BigInteger.Zero = BigInteger.ZERO;
		}

		protected Asn1BigInteger(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
			 : base(info, context)
		{
		}

		public static Asn1Tag TAG
		{
			get
			{
				return Asn1BigInteger.IntegerTag;
			}
		}

		/// <summary>
		/// Upper limit on content octets accepted by decodeValue.
		/// </summary>
		internal const int MaxDecodeLength = 100000;

		internal static Asn1Tag IntegerTag;

		internal static BigInteger ByteBase;

		internal static BigInteger NegativeOne;

		internal static BigInteger MaxConstrainedRange;

		internal static BigInteger Zero;

		[System.NonSerialized]
		public BigInteger value;

		private const long serialVersionUID = 3019513891173064889L;
	}
}
