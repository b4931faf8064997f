/*
 * Holds an ASN.1 REAL as a double and converts it to and from BER, PER, XML/XER and JSON, and
 * through Java object serialization. The binary encoders split the double's IEEE 754 bits into
 * sign, exponent and mantissa, shift the mantissa right, and write a format octet, exponent octets
 * and mantissa octets; the decoders reverse that layout and also accept decimal character forms.
 * Text output goes through normalizedRealValueToString and text input through parseRealValue, with
 * the spellings for infinities and NaN checked before either. Zero, including negative zero since
 * -0.0 == 0.0, is encoded as empty contents, and each infinity as a single special octet.
 */
using java.io;
using java.lang;
using System;
using System.Runtime.Serialization;
using IKVM.Attributes;
using IKVM.Runtime;
namespace com.garlabex.asn1j.runtime
{
	[Serializable]
	public class Asn1Real : Asn1Type
	{
		/// <summary>
		/// Set once in the static constructor; matched on explicitly tagged BER decode and written
		/// on explicitly tagged encode.
		/// </summary>
		internal static Asn1Tag RealTypeTag;

		[NonSerialized]
		public double value;

		/// <summary>
		/// Bit 8 of the format octet: set means the binary form, clear means a decimal character
		/// form.
		/// </summary>
		private const int ENC_REAL_BINARY = 128;

		/// <summary>
		/// With the binary bit, marks a negative value; decoders negate the result when it is set.
		/// </summary>
		private const int ENC_REAL_BINARY_NEGATIVE = 64;

		/// <summary>
		/// Bits 3-4 of the format octet; decoders shift the mantissa left by (first &amp; 12)
		/// &gt;&gt; 2 bits.
		/// </summary>
		private const int ENC_REAL_BASE = 12;

		/// <summary>
		/// Values of the bits selected by ENC_REAL_MANT (48) that decoders map to radix 2, 8 and
		/// 16; the value 48 is rejected.
		/// </summary>
		private const int ENC_REAL_BASE2 = 0;

		private const int ENC_REAL_BASE8 = 16;

		private const int ENC_REAL_BASE16 = 32;

		/// <summary>
		/// Mask for the low two bits of the format octet, which give the exponent length: 0, 1 and
		/// 2 mean 1, 2 and 3 octets, and 3 means a length octet follows.
		/// </summary>
		private const int ENC_REAL_EXP = 3;

		private const int ENC_REAL_EXPL0 = 0;

		private const int ENC_REAL_EXPL1 = 1;

		private const int ENC_REAL_EXPL2 = 2;

		private const int ENC_REAL_EXPL3 = 3;

		private const int ENC_REAL_MANT = 48;

		/// <summary>
		/// One-octet contents for the infinities; they share bit values with
		/// ENC_REAL_BINARY_NEGATIVE but are only recognised when the contents are exactly one
		/// octet.
		/// </summary>
		private const int ENC_REAL_PLUS_INFINITY = 64;

		private const int ENC_REAL_MINUS_INFINITY = 65;

		/// <summary>
		/// Low six bits of a decimal-form format octet; decoders read them as the form number 1, 2
		/// or 3.
		/// </summary>
		private const int REAL_SPECIAL_MASK = 63;

		/// <summary>
		/// About 0.30103; multiplying a power-of-two exponent by it gives the matching power of
		/// ten.
		/// </summary>
		private static double log2DivLog10;

		private const long serialVersionUID = 3406587116835849281L;

		static Asn1Real()
		{
			RealTypeTag = new Asn1Tag(0, 0, 9);
			log2DivLog10 = global::java.lang.Math.log(2.0) / global::java.lang.Math.log(10.0);
		}

		public static void InitializeStatics()
		{
		}

		/// <summary>
		/// Takes Asn1Utility.CountLeadingZeroBits of the low 32 bits; a count of 32 or more means
		/// those bits settle nothing, so the high 32 bits are counted and 32 added. Encoders shift
		/// the mantissa right by the result and add it to the exponent, so mantissa × 2^exponent is
		/// unchanged only while the shifted-out bits are zero.
		/// </summary>
		private static int findMostSignificantBit(long l1)
		{
			int count = Asn1Utility.CountLeadingZeroBits((int)l1);
			if (count >= 32)
			{
				return Asn1Utility.CountLeadingZeroBits((int)((ulong)l1 >> 32)) + 32;
			}
			return count;
		}

		/// <summary>
		/// The XER spellings are accepted only when isXer is set; otherwise they fall through to
		/// parseRealValue, which throws on their letters.
		/// </summary>
		private void decode(string str, bool isXer)
		{
			if (isXer)
			{
				if (str == "-INF")
				{
					this.value = double.NegativeInfinity;
					return;
				}
				if (str == "INF")
				{
					this.value = double.PositiveInfinity;
					return;
				}
				if (str == "NaN")
				{
					this.value = global::java.lang.Double.NaN;
					return;
				}
			}
			this.parseRealValue(str);
		}

		/// <summary>
		/// NaN is found by value != value, the one value not equal to itself; the encoder is cast
		/// to Asn1XmlXerEncoder, so another subtype throws at the cast.
		/// </summary>
		public virtual void encodeValue(Asn1XmlEncoder xer)
		{
			if (this.value == double.NegativeInfinity)
			{
				((Asn1XmlXerEncoder)xer).copy("-INF");
			}
			else if (this.value == double.PositiveInfinity)
			{
				((Asn1XmlXerEncoder)xer).copy("INF");
			}
			else if (this.value != this.value)
			{
				((Asn1XmlXerEncoder)xer).copy("NaN");
			}
			else if (this.value == 0.0)
			{
				((Asn1XmlXerEncoder)xer).copy("0");
			}
			else
			{
				((Asn1XmlXerEncoder)xer).copy(Asn1Real.normalizedRealValueToString(this.value));
			}
		}

		/// <summary>
		/// Turns value = mantissa × 2^exponent into a decimal mantissa in [1, 10) and a power of
		/// ten. For 1.25 the mantissa is 5629499534213120 with exponent -52; decimalExponent is
		/// about -15.65, d2i truncates it to -15, x becomes about 1.25e15, and the loop divides
		/// fifteen times to reach 1.25 with exp10 0.
		/// </summary>
		public static string normalizedRealValueToString(double r)
		{
			if (r == 0.0)
			{
				return "0";
			}
			long bits = global::java.lang.Double.doubleToLongBits(r);
			// The sign comes from the top bit, so the mantissa and exponent below are always of
			// the magnitude and the minus sign is added as text.
			int sign = (bits >> 63 != 0L) ? -1 : 1;
			int exponent = (int)((bits >> 52) & 2047L);
			// Normal numbers get the implicit leading 1 bit; a zero exponent field marks a
			// subnormal, whose fraction is doubled instead.
			long mantissa = (exponent != 0) ? ((bits & 0xFFFFFFFFFFFFFL) | 0x10000000000000L) : ((bits & 0xFFFFFFFFFFFFFL) << 1);
			// 1075 is the exponent bias 1023 plus the 52 fraction bits, making the integer
			// mantissa times 2^exponent equal the value.
			exponent -= 1075;
			double decimalExponent = exponent * log2DivLog10;
			int exp10 = ByteCodeHelper.d2i(decimalExponent);
			double x = mantissa * global::java.lang.Math.pow(10.0, decimalExponent - exp10);
			while (x >= 10.0)
			{
				x /= 10.0;
				exp10++;
			}
			StringBuffer stringBuffer = new StringBuffer();
			// Nudges x up so a digit stored as, say, 2.9999999999999996 truncates to 3 instead of
			// 2.
			x += 5E-15;
			int digit = ByteCodeHelper.d2i(x);
			if (sign < 0)
			{
				stringBuffer.append('-');
			}
			stringBuffer.append(digit);
			stringBuffer.append('.');
			int lastSignificant = -1;
			int start = stringBuffer.length();
			int count = 0;
			int previous = digit;
			// Emits at most 14 more digits. lastSignificant records where a zero last follows a
			// nonzero digit, so trailing zeros are cut. For 1.25 the digits 2,5,0 set it to 2,
			// giving "1.25E0".
			while (x != 0.0 && count < 14)
			{
				x = (x - digit) * 10.0;
				digit = ByteCodeHelper.d2i(x);
				if (digit == 0 && previous != 0)
				{
					lastSignificant = count;
				}
				stringBuffer.append((char)(digit + '0'));
				previous = digit;
				count++;
			}
			// With no such zero, as for one third, every emitted digit is kept.
			if (lastSignificant < 0)
			{
				lastSignificant = count;
			}
			// A zero right after the leading digit, as for 2.0, would otherwise leave no fraction
			// digit; keeping one gives "2.0E0".
			if (lastSignificant == 0)
			{
				lastSignificant++;
			}
			// Cuts the buffer back to the digits kept, measured from the first fraction digit.
			stringBuffer.setLength(lastSignificant + start);
			stringBuffer.append('E');
			stringBuffer.append(exp10);
			return stringBuffer.toString();
		}

		/// <summary>
		/// Accepts an optional sign, integer digits, an optional fraction after '.', and an
		/// optional E or e with its own optional sign and at least one digit; "-1.5E2" gives 1,
		/// then 1.5, then 150, then -150. An empty string, a bare sign or any other character
		/// throws Asn1Exception.
		/// </summary>
		private void parseRealValue(string str)
		{
			// Both zero spellings store 0.0, so a negative zero is not kept.
			if (str == "-0")
			{
				this.value = 0.0;
				return;
			}
			if (str == "0")
			{
				this.value = 0.0;
				return;
			}
			double result = 0.0;
			int pos = 0;
			int len = str.Length;
			bool negative = false;
			int ch = 0;
			if (len == 0)
			{
				throw new Asn1Exception("Invalid REAL value: " + str);
			}
			if (str[pos] == '+')
			{
				pos++;
			}
			else if (str[pos] == '-')
			{
				negative = true;
				pos++;
			}
			if (pos >= len)
			{
				throw new Asn1Exception("Invalid REAL value: " + str);
			}
			// The integer part may be empty, so ".5" is accepted; the loop stops at '.', 'E', 'e'
			// or the end.
			while (pos < len && str[pos] != '.' && str[pos] != 'E' && str[pos] != 'e')
			{
				ch = str[pos];
				if (!char.IsDigit((char)ch))
				{
					throw new Asn1Exception("Invalid REAL value: " + str);
				}
				result = result * 10.0 + (ch - '0');
				pos++;
			}
			if (pos < len)
			{
				ch = str[pos];
				if (ch == '.')
				{
					// Each fraction digit is weighted by the next power of 0.1, so "1.25" adds 0.2
					// and then 0.05.
					double scale = 0.1;
					for (pos++; pos < len; pos++, scale *= 0.1)
					{
						ch = str[pos];
						if (ch == 'E' || ch == 'e')
						{
							break;
						}
						if (!char.IsDigit((char)ch))
						{
							throw new Asn1Exception("Invalid REAL value: " + str);
						}
						result += (ch - '0') * scale;
					}
				}
			}
			// ch still holds the character that ended the loops, so this is true only when an E
			// was met before the end.
			if (pos < len && (ch == 'E' || ch == 'e'))
			{
				int exponent = 0;
				pos++;
				if (pos >= len)
				{
					throw new Asn1Exception("Invalid REAL value: " + str);
				}
				ch = str[pos];
				int exponentSign;
				if (ch == '-')
				{
					exponentSign = -1;
					pos++;
				}
				else
				{
					exponentSign = 1;
					if (ch == '+')
					{
						pos++;
					}
				}
				if (pos >= len)
				{
					throw new Asn1Exception("Invalid REAL value: " + str);
				}
				while (pos < len)
				{
					ch = str[pos];
					if (!char.IsDigit((char)ch))
					{
						throw new Asn1Exception("Invalid REAL value: " + str);
					}
					exponent = exponent * 10 + (ch - '0');
					pos++;
				}
				// The whole exponent is applied at once; "2.5e-1" multiplies 2.5 by 10^-1.
				result *= global::java.lang.Math.pow(10.0, exponent * exponentSign);
			}
			if (negative)
			{
				result = 0.0 - result;
			}
			this.value = result;
		}

		/// <summary>
		/// Contents length starts at 1 for the format octet and adds the mantissa and exponent
		/// octet counts, plus one when an exponent length octet is needed. For 1.25 the mantissa
		/// 5·2^50 with exponent -52 becomes 5 with exponent -2 once 50 bits are shifted out.
		/// </summary>
		public override void encode(Asn1PerEncodeBuffer buffer)
		{
			if (this.value == 0.0)
			{
				buffer.encodeLength(0L);
				return;
			}
			if (this.value == double.NegativeInfinity)
			{
				buffer.encodeLength(1L);
				buffer.encodeInt(65L, 8);
				return;
			}
			if (this.value == double.PositiveInfinity)
			{
				buffer.encodeLength(1L);
				buffer.encodeInt(64L, 8);
				return;
			}
			int length = 1;
			long bits = global::java.lang.Double.doubleToLongBits(this.value);
			int sign = (bits >> 63 != 0L) ? -1 : 1;
			int exponent = (int)((bits >> 52) & 2047L);
			long mantissa = (exponent != 0) ? ((bits & 0xFFFFFFFFFFFFFL) | 0x10000000000000L) : ((bits & 0xFFFFFFFFFFFFFL) << 1);
			exponent -= 1075;
			if (mantissa != 0L)
			{
				int shift = Asn1Real.findMostSignificantBit(mantissa);
				mantissa = (long)((ulong)mantissa >> shift);
				exponent += shift;
				length += Asn1Util.getUlongBytesCount(mantissa);
			}
			else
			{
				length++;
			}
			int format = ENC_REAL_BINARY;
			if (sign == -1)
			{
				format |= ENC_REAL_BINARY_NEGATIVE;
			}
			int bytesCount = Asn1Util.getBytesCount(exponent);
			length += bytesCount;
			switch (bytesCount)
			{
			case 1:
				format |= ENC_REAL_EXPL0;
				break;
			case 2:
				format |= ENC_REAL_EXPL1;
				break;
			case 3:
				format |= ENC_REAL_EXPL2;
				break;
			default:
				format |= ENC_REAL_EXPL3;
				length++;
				break;
			}
			buffer.encodeLength((long)length);
			buffer.encodeInt((long)format, 8, "format");
			// Only the four-or-more form carries the exponent length in its own octet, right after
			// the format octet.
			if ((format & ENC_REAL_EXP) == ENC_REAL_EXPL3)
			{
				buffer.encodeBits((byte)bytesCount, 8);
			}
			if (bytesCount > 0)
			{
				buffer.encodeInt((long)exponent, bytesCount * 8, "exponent");
			}
			buffer.encodeInt(mantissa, false, false);
		}

		[HideFromJava]
		protected Asn1Real(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}

		public Asn1Real()
		{
			this.value = 0.0;
		}

		public Asn1Real(double value)
		{
			this.value = value;
		}

		/// <summary>
		/// The present flag is ignored; the value starts at zero as with the default constructor.
		/// </summary>
		[Obsolete]
		public Asn1Real(bool present)
		{
			this.value = 0.0;
		}

		/// <summary>
		/// Reads the contents length from the tag match or from implicitLength. Format 0x80 with
		/// exponent octet 0xFE (-2) and mantissa octet 0x05 gives exponent length 1, exponent -2,
		/// one mantissa octet and radix 2, so 5 × 2^-2 = 1.25.
		/// </summary>
		public override void decode(Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength)
		{
			int length = explicitTagging ? matchTag(buffer, RealTypeTag) : implicitLength;
			if (length == 0)
			{
				this.value = 0.0;
				return;
			}
			int first = buffer.readByte();
			// One octet is valid only as one of the two infinity codes; any other single octet
			// throws.
			if (length == 1)
			{
				if (first == ENC_REAL_PLUS_INFINITY)
				{
					this.value = double.PositiveInfinity;
				}
				else if (first == ENC_REAL_MINUS_INFINITY)
				{
					this.value = double.NegativeInfinity;
				}
				else
				{
					throw new Asn1Exception(buffer, "Invalid REAL value");
				}
				return;
			}
			// Drops the format octet; what remains is split between the exponent and the mantissa.
			length--;
			if ((first & ENC_REAL_BINARY) != 0)
			{
				int exponentLength;
				switch (first & ENC_REAL_EXP)
				{
				case ENC_REAL_EXPL0:
					exponentLength = 1;
					break;
				case ENC_REAL_EXPL1:
					exponentLength = 2;
					break;
				case ENC_REAL_EXPL2:
					exponentLength = 3;
					break;
				default:
					exponentLength = buffer.readByte();
					length--;
					break;
				}
				// The exponent is read as signed and the mantissa as unsigned over all octets
				// left.
				int exponent = (int)Asn1Utility.ReadIntegerValue(buffer, exponentLength, true);
				length -= exponentLength;
				long mantissa = Asn1Utility.ReadIntegerValue(buffer, length, false);
				// Scaling by 2^F happens before the radix is applied; F = 1 doubles the mantissa.
				mantissa *= 1L << ((first & ENC_REAL_BASE) >> 2);
				int radix;
				switch (first & ENC_REAL_MANT)
				{
				case ENC_REAL_BASE2:
					radix = 2;
					break;
				case ENC_REAL_BASE8:
					radix = 8;
					break;
				case ENC_REAL_BASE16:
					radix = 16;
					break;
				default:
					throw new Asn1Exception(buffer, "Invalid REAL value");
				}
				this.value = mantissa * global::java.lang.Math.pow(radix, exponent);
				if ((first & ENC_REAL_BINARY_NEGATIVE) != 0)
				{
					this.value = -this.value;
				}
			}
			else
			{
				// Decimal form: the remaining octets are read one by one into text, and a
				// premature end throws Asn1EndOfBufferException.
				int remaining = length;
				int index = 0;
				StringBuffer text = new StringBuffer();
				text.setLength(remaining);
				while (remaining > 0)
				{
					int octet = buffer.read();
					if (octet == -1)
					{
						throw new Asn1EndOfBufferException(buffer);
					}
					text.setCharAt(index++, (char)octet);
					remaining--;
				}
				// Form 1 allows digits and signs, form 2 adds '.' and ',' with ',' rewritten to
				// '.', and form 3 adds E and e. Spaces pass only before the first accepted
				// character; they stay in the text, and Java's Double.valueOf ignores leading
				// whitespace.
				int form = first & REAL_SPECIAL_MASK;
				int validCount = 0;
				for (int i = 0; i < text.length(); i++)
				{
					int ch = text.charAt(i);
					if (form >= 2 && ch == ',')
					{
						text.setCharAt(i, '.');
						validCount++;
						continue;
					}
					if (form >= 1 && ((ch >= '0' && ch <= '9') || ch == '+' || ch == '-'))
					{
						validCount++;
						continue;
					}
					if ((form >= 2 && ch == '.') || (form == 3 && (ch == 'E' || ch == 'e')))
					{
						validCount++;
						continue;
					}
					if (validCount != 0 || ch != ' ')
					{
						throw new Asn1Exception(buffer, "Invalid REAL value");
					}
				}
				// A text that passes the character check can still fail to parse, for example "+-"
				// or only spaces; that failure is reported as Asn1Exception.
				try
				{
					this.value = global::java.lang.Double.valueOf(text.toString()).doubleValue();
				}
				catch (NumberFormatException)
				{
					throw new Asn1Exception(buffer, "Invalid REAL value");
				}
			}
			// Reached only by the binary and decimal paths; the zero and one-octet cases return
			// earlier.
			buffer.setTypeCode(9);
		}

		/// <summary>
		/// Returns the number of octets written. Contents are copied in reverse of the order the
		/// decoder reads them: mantissa octets from the lowest, then the exponent, then the format
		/// octet, and last the tag and length when explicit.
		/// </summary>
		public override int encode(Asn1BerEncodeBuffer buffer, bool explicitTagging)
		{
			int length = 0;
			if (this.value == double.NegativeInfinity)
			{
				length = buffer.encodeIntValue(65L);
			}
			else if (this.value == double.PositiveInfinity)
			{
				length = buffer.encodeIntValue(64L);
			}
			else if (this.value != 0.0)
			{
				long bits = global::java.lang.Double.doubleToLongBits(this.value);
				int sign = (bits >> 63 != 0L) ? -1 : 1;
				int exponent = (int)((bits >> 52) & 2047L);
				long mantissa = (exponent != 0) ? ((bits & 0xFFFFFFFFFFFFFL) | 0x10000000000000L) : ((bits & 0xFFFFFFFFFFFFFL) << 1);
				exponent -= 1075;
				if (mantissa != 0L)
				{
					int shift = Asn1Real.findMostSignificantBit(mantissa);
					mantissa = (long)((ulong)mantissa >> shift);
					exponent += shift;
				}
				long remaining = mantissa;
				// Splits the mantissa into octets from the least significant end; the decrement
				// keeps the division correct for negatives, and the loop ends at 0 or -1. A
				// mantissa of 5 yields the single octet 0x05.
				do
				{
					long octet = remaining % 256L;
					remaining /= 256L;
					if (remaining < 0L && octet != 0L)
					{
						remaining--;
					}
					buffer.copy((byte)octet);
					length++;
				}
				while (remaining != 0L && remaining != -1L);
				int exponentLength = buffer.encodeIntValue(exponent);
				length += exponentLength;
				int format = ENC_REAL_BINARY;
				if (sign == -1)
				{
					format |= ENC_REAL_BINARY_NEGATIVE;
				}
				switch (exponentLength)
				{
				case 1:
					format |= ENC_REAL_EXPL0;
					break;
				case 2:
					format |= ENC_REAL_EXPL1;
					break;
				case 3:
					format |= ENC_REAL_EXPL2;
					break;
				default:
					format |= ENC_REAL_EXPL3;
					// With four or more exponent octets, their count is written as well and added
					// to the length.
					length += buffer.encodeIntValue(exponentLength);
					break;
				}
				buffer.copy((byte)format);
				length++;
			}
			if (explicitTagging)
			{
				length += buffer.encodeTagAndLength(RealTypeTag, length);
			}
			return length;
		}

		/// <summary>
		/// Same layout as the BER decoder, read through the PER buffer after a length determinant.
		/// </summary>
		public override void decode(Asn1PerDecodeBuffer buffer)
		{
			int length = (int)buffer.decodeLength();
			if (length == 0)
			{
				this.value = 0.0;
				return;
			}
			int first = buffer.decodeBitsToInt(8);
			if (length == 1)
			{
				if (first == ENC_REAL_PLUS_INFINITY)
				{
					this.value = double.PositiveInfinity;
				}
				else if (first == ENC_REAL_MINUS_INFINITY)
				{
					this.value = double.NegativeInfinity;
				}
				else
				{
					throw new Asn1Exception(buffer, "Invalid REAL value");
				}
				return;
			}
			length--;
			if ((first & ENC_REAL_BINARY) != 0)
			{
				int exponentLength;
				switch (first & ENC_REAL_EXP)
				{
				case ENC_REAL_EXPL0:
					exponentLength = 1;
					break;
				case ENC_REAL_EXPL1:
					exponentLength = 2;
					break;
				case ENC_REAL_EXPL2:
					exponentLength = 3;
					break;
				default:
					exponentLength = buffer.decodeBitsToInt(8);
					length--;
					break;
				}
				int exponent = (int)buffer.decodeInt(exponentLength, true);
				length -= exponentLength;
				long mantissa = buffer.decodeBitsToLong(length * 8);
				mantissa *= 1L << ((first & ENC_REAL_BASE) >> 2);
				int radix;
				switch (first & ENC_REAL_MANT)
				{
				case ENC_REAL_BASE2:
					radix = 2;
					break;
				case ENC_REAL_BASE8:
					radix = 8;
					break;
				case ENC_REAL_BASE16:
					radix = 16;
					break;
				default:
					throw new Asn1Exception(buffer, "Invalid REAL value");
				}
				this.value = mantissa * global::java.lang.Math.pow(radix, exponent);
				if ((first & ENC_REAL_BINARY_NEGATIVE) != 0)
				{
					this.value = -this.value;
				}
			}
			else
			{
				// Only form 3 is accepted here; its characters are read as 8-bit characters.
				if ((first & REAL_SPECIAL_MASK) != 3)
				{
					throw new Asn1Exception(buffer, "Invalid REAL value");
				}
				StringBuffer text = new StringBuffer();
				text.ensureCapacity(length);
				buffer.decodeCharString(length, 8, 8, null, text);
				// Unlike the BER path, no spaces are allowed; commas become '.' and only digits,
				// signs, '.', E and e pass.
				for (int i = 0; i < text.length(); i++)
				{
					int ch = text.charAt(i);
					if (ch == ',')
					{
						text.setCharAt(i, '.');
						continue;
					}
					if (ch >= '0' && ch <= '9')
					{
						continue;
					}
					switch (ch)
					{
					case '+':
					case '-':
					case '.':
					case 'E':
					case 'e':
						break;
					default:
						throw new Asn1Exception(buffer, "Invalid REAL value");
					}
				}
				try
				{
					this.value = global::java.lang.Double.valueOf(text.toString()).doubleValue();
				}
				catch (NumberFormatException)
				{
					throw new Asn1Exception(buffer, "Invalid REAL value");
				}
			}
			buffer.setTypeCode(9);
		}

		public override void encode(Asn1XerEncoder xer, string typeName)
		{
			xer.encodeRealValue(this.value, typeName);
		}

		/// <summary>
		/// Trims the text first. Named values accept only the three special names and throw on
		/// anything else; other text goes to decode with the given XER flag.
		/// </summary>
		public virtual void decodeXER(string str1, string str2, bool isNamedValue, bool isXer)
		{
			str1 = str1.Trim();
			if (isNamedValue)
			{
				if (str1 == "MINUS-INFINITY")
				{
					this.value = double.NegativeInfinity;
					return;
				}
				if (str1 == "PLUS-INFINITY")
				{
					this.value = double.PositiveInfinity;
					return;
				}
				if (str1 == "NOT-A-NUMBER")
				{
					this.value = global::java.lang.Double.NaN;
					return;
				}
				throw new Asn1Exception("Invalid REAL value: " + str1);
			}
			this.decode(str1, isXer);
		}

		public virtual void encode(Asn1XmlEncoder xer, string str1, string str2)
		{
			xer.encodeStartElement(str1, str2, true);
			encodeValue(xer);
			xer.encodeEndElement(str1, str2);
		}

		/// <summary>
		/// Without asXsdValue the special values become empty elements named after them; zero is
		/// tested first and written as "0".
		/// </summary>
		public virtual void encode(Asn1XmlEncoder xer, string str1, string str2, bool asXsdValue)
		{
			xer.encodeStartElement(str1, str2, true);
			if (asXsdValue)
			{
				encodeValue(xer);
			}
			else if (this.value == 0.0)
			{
				((Asn1XmlXerEncoder)xer).copy("0");
			}
			else if (this.value == double.NegativeInfinity)
			{
				xer.encodeEmptyElement("MINUS-INFINITY", "");
			}
			else if (this.value == double.PositiveInfinity)
			{
				xer.encodeEmptyElement("PLUS-INFINITY", "");
			}
			else if (double.IsNaN(this.value))
			{
				xer.encodeEmptyElement("NOT-A-NUMBER", "");
			}
			else
			{
				((Asn1XmlXerEncoder)xer).copy(Asn1Real.normalizedRealValueToString(this.value));
			}
			xer.encodeEndElement(str1, str2);
		}

		/// <summary>
		/// A null attribute name writes nothing; otherwise the value is written as name="value"
		/// using the XSD spellings.
		/// </summary>
		public virtual void encodeAttribute(Asn1XmlEncoder xer, string attr)
		{
			if (attr == null)
			{
				return;
			}
			((Asn1XmlXerEncoder)xer).copy(" " + attr + "=\"");
			encodeValue(xer);
			((Asn1XmlXerEncoder)xer).copy("\"");
		}

		/// <summary>
		/// Trims the text and always accepts the XER spellings INF, -INF and NaN.
		/// </summary>
		public override void decodeXML(string str1, string str2)
		{
			str1 = str1.Trim();
			decode(str1, true);
		}

		/// <summary>
		/// An unquoted token is parsed as a number; a quoted one must be one of the three special
		/// names, else it throws.
		/// </summary>
		public virtual void decode(Asn1JsonDecodeBuffer jdb)
		{
			int ch = jdb.seekCharacter();
			if (ch < 0)
			{
				throw new Asn1Exception("unexpected end of input");
			}
			if (ch != '"')
			{
				this.parseRealValue(jdb.readNumber());
				return;
			}
			string text = jdb.readString();
			if (text == "NEGATIVE_INFINITY")
			{
				this.value = double.NegativeInfinity;
				return;
			}
			if (text == "POSITIVE_INFINITY")
			{
				this.value = double.PositiveInfinity;
				return;
			}
			if (text == "NaN")
			{
				this.value = global::java.lang.Double.NaN;
				return;
			}
			throw new Asn1Exception("invalid real: '" + text + "'");
		}

		/// <summary>
		/// Mirrors the JSON decoder: special values are written as quoted names and other values
		/// unquoted.
		/// </summary>
		public virtual void encode(Asn1JsonOutputStream jos)
		{
			if (this.value == double.NegativeInfinity)
			{
				jos.write("\"NEGATIVE_INFINITY\"");
			}
			else if (this.value == double.PositiveInfinity)
			{
				jos.write("\"POSITIVE_INFINITY\"");
			}
			else if (this.value != this.value)
			{
				jos.write("\"NaN\"");
			}
			else if (this.value == 0.0)
			{
				jos.write("0");
			}
			else
			{
				jos.write(Asn1Real.normalizedRealValueToString(this.value));
			}
		}

		/// <summary>
		/// Plain double comparison: NaN never equals itself and 0.0 equals -0.0.
		/// </summary>
		public virtual bool equals(double d)
		{
			return this.value == d;
		}

		public override bool equals(object thatObject)
		{
			if (!(thatObject is Asn1Real))
			{
				return false;
			}
			return value == ((Asn1Real)thatObject).value;
		}

		public override int hashCode()
		{
			int hash = new global::java.lang.Double(value).hashCode();
			// A hash of 0, as for 0.0 whose bits are all zero, is returned as 1.
			return hash != 0 ? hash : 1;
		}

		public override string toString()
		{
			return global::java.lang.Double.toString(value);
		}

		/// <summary>
		/// Writes forward: the tag first when explicit, then the length, format octet, optional
		/// exponent length, exponent and mantissa, with the same length arithmetic as the PER
		/// encoder.
		/// </summary>
		public override void encode(Asn1BerOutputStream outStream, bool explicitTagging)
		{
			if (explicitTagging)
			{
				outStream.encodeTag(RealTypeTag);
			}
			if (this.value == 0.0)
			{
				outStream.encodeLength(0);
				return;
			}
			if (this.value == double.NegativeInfinity)
			{
				outStream.encodeIntValue(65L, true);
				return;
			}
			if (this.value == double.PositiveInfinity)
			{
				outStream.encodeIntValue(64L, true);
				return;
			}
			int length = 1;
			long bits = global::java.lang.Double.doubleToLongBits(this.value);
			int sign = (bits >> 63 != 0L) ? -1 : 1;
			int exponent = (int)((bits >> 52) & 2047L);
			long mantissa = (exponent != 0) ? ((bits & 0xFFFFFFFFFFFFFL) | 0x10000000000000L) : ((bits & 0xFFFFFFFFFFFFFL) << 1);
			exponent -= 1075;
			if (mantissa != 0L)
			{
				int shift = Asn1Real.findMostSignificantBit(mantissa);
				mantissa = (long)((ulong)mantissa >> shift);
				exponent += shift;
				length += Asn1Util.getUlongBytesCount(mantissa);
			}
			else
			{
				length++;
			}
			int format = ENC_REAL_BINARY;
			if (sign == -1)
			{
				format |= ENC_REAL_BINARY_NEGATIVE;
			}
			int bytesCount = Asn1Util.getBytesCount(exponent);
			length += bytesCount;
			switch (bytesCount)
			{
			case 1:
				format |= ENC_REAL_EXPL0;
				break;
			case 2:
				format |= ENC_REAL_EXPL1;
				break;
			case 3:
				format |= ENC_REAL_EXPL2;
				break;
			default:
				format |= ENC_REAL_EXPL3;
				length++;
				break;
			}
			outStream.encodeLength(length);
			outStream.write(format);
			if ((format & ENC_REAL_EXP) == ENC_REAL_EXPL3)
			{
				outStream.encodeIntValue(bytesCount, false);
			}
			outStream.encodeIntValue(exponent, false);
			// Fills the 8-octet array from its end so the mantissa goes out most significant octet
			// first; a mantissa of 5 sets octets[7] and writes one octet.
			long remaining = mantissa;
			byte[] octets = new byte[8];
			int count = 0;
			int offset = octets.Length;
			do
			{
				long octet = remaining % 256L;
				remaining /= 256L;
				if (remaining < 0L && octet != 0L)
				{
					remaining--;
				}
				octets[--offset] = (byte)octet;
				count++;
			}
			while (remaining != 0L && remaining != -1L);
			outStream.write(octets, offset, count);
		}

		/// <summary>
		/// Encodes into the stream's own buffer, then flushes the whole octets it holds.
		/// </summary>
		public override void encode(Asn1PerOutputStream outStream)
		{
			encode(outStream.encodeBuffer);
			outStream.FlushCompleteBytes(false);
		}

		/// <summary>
		/// Writes a short marker of 1 before the value; readObject must read the short before the
		/// double in the same order.
		/// </summary>
		private void writeObject(ObjectOutputStream outStream)
		{
			outStream.defaultWriteObject();
			outStream.writeShort(1);
			outStream.writeDouble(this.value);
		}

		private void readObject(ObjectInputStream objectInputStream)
		{
			objectInputStream.defaultReadObject();
			objectInputStream.readShort();
			this.value = objectInputStream.readDouble();
		}

		/// <summary>
		/// Exposes the same tag object the encoders and decoders use.
		/// </summary>
		public static Asn1Tag TAG
		{
			[HideFromJava]
			get
			{
				return RealTypeTag;
			}
		}
	}
}
