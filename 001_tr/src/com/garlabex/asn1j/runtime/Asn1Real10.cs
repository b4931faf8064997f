/*
 * Holds a decimal REAL value as text and converts it between the notations the encoders need: the
 * compact NR3 form "digits.Eexp" for DER, CER, PER and XER, and plain decimal for XML. The binary
 * encoders either reuse the stored text with a number-form byte computed by getNumberForm (BER) or
 * rebuild it first with convertToNR3Form into mStringBuffer. Each converter overwrites
 * mStringBuffer, so an encoder must read the buffer straight after converting. The decoders strip
 * the leading form byte and store the remaining text in value.
 */
namespace com.garlabex.asn1j.runtime
{
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.Serialization;
	using System.Text;

	[Serializable]
	public class Asn1Real10 : Asn1UTF8String
	{
		internal static Asn1Tag RealTag;
		private const long serialVersionUID = -4325632075269696709L;
		private static Asn1Utility utility;

		public new static Asn1Tag TAG
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return Asn1Real10.RealTag;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static Asn1Real10()
		{
			Asn1UTF8String.TouchStatics();
			// Class 0, form 0, REAL type number: the tag written by every encode overload here
			// that emits a tag, and matched by the BER decode.
			Asn1Real10.RealTag = new Asn1Tag(0, 0, Asn1Type.REAL);
			Asn1Real10.utility = Asn1Utility.GetInstance();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void EnsureInitialized()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Asn1Real10()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Asn1Real10(string str) : base(str)
		{
		}

		protected Asn1Real10(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual int encode(Asn1DerEncodeBuffer adeb, bool b)
		{
			// NR3 with b false: an all-zero value leaves the buffer empty, so the content length
			// stays 0 and no form byte is written.
			this.convertToNR3Form(false);
			int num = this.mStringBuffer.length();
			if (num > 0)
			{
				num++;
				adeb.checkSize(num);
				adeb.copy(Encoding.Default.GetBytes(this.mStringBuffer.ToString()));
				// The form byte 3 (NR3) is copied after the digits here, while the CER and BER
				// stream encoders write it before them.
				adeb.copy((byte)3);
			}
			if (b)
			{
				num += adeb.encodeTagAndLength(Asn1Real10.RealTag, num);
			}
			return num;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual byte getNumberForm()
		{
			return Asn1Real10.getNumberForm(this.value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void convertToNR3Form(bool b)
		{
			// Single pass in four phases: a sign scan, a mantissa scan, an exponent sign scan and
			// exponent digits. Trailing zeros stay in pendingZeros and are folded into the
			// exponent rather than written out.
			int significantDigits = 0;
			int pendingZeros = 0;
			int pointExponent = 0;
			int exponent = 0;
			bool exponentNegative = false;
			bool negative = false;
			bool seenPoint = false;
			string str = this.value;
			int pos = 0;
			char key;

			// Skips blanks, '+' and leading zeros and records a '-'; stops at the first other
			// character, which is where the mantissa starts.
			while (pos < str.Length)
			{
				key = str[pos];
				if (key == '-')
				{
					negative = true;
				}
				else if (key != ' ' && key != '0' && key != '+')
				{
					break;
				}
				pos++;
			}

			int digitsEnd = pos;
			int digitsStart = pos;
			while (pos < str.Length)
			{
				key = str[pos];
				if (key == '0')
				{
					pendingZeros++;
				}
				else if (key > '0' && key <= '9')
				{
					// First nonzero digit after the point: its position sets the exponent. For
					// "0.0012", after the leading '0' is skipped, two zeros follow the point, so
					// pointExponent becomes -2 and the digits start at the '1'.
					if (significantDigits == 0 && seenPoint)
					{
						pointExponent = -pendingZeros;
						significantDigits = 1;
						digitsStart = pos;
					}
					else
					{
						// Zeros between significant digits become significant once a later nonzero
						// digit follows them.
						significantDigits += pendingZeros + 1;
					}
					pendingZeros = 0;
					digitsEnd = pos + 1;
				}
				else if (key == '.')
				{
					// Decimal-point position counted in mantissa digits, zeros not yet confirmed
					// included.
					pointExponent = significantDigits + pendingZeros;
					seenPoint = true;
				}
				else if (key == 'e' || key == 'E')
				{
					pos++;
					break;
				}
				else if (key != ' ')
				{
					break;
				}
				pos++;
			}

			// With no point, the count includes the trailing zeros: "1200" gives 2 significant
			// digits and pointExponent 4.
			if (!seenPoint)
			{
				pointExponent = significantDigits + pendingZeros;
			}

			while (pos < str.Length)
			{
				key = str[pos];
				if (key == '-')
				{
					exponentNegative = true;
				}
				else if (key != ' ' && key != '0' && key != '+')
				{
					break;
				}
				pos++;
			}

			while (pos < str.Length)
			{
				key = str[pos];
				if (key >= '0' && key <= '9')
				{
					// The exponent is accumulated without any bound on its size.
					exponent = exponent * 10 + (key - '0');
				}
				else if (key != ' ')
				{
					break;
				}
				pos++;
			}

			if (exponentNegative)
			{
				exponent = -exponent;
			}
			exponent += pointExponent;

			if (this.mStringBuffer == null)
			{
				this.mStringBuffer = new java.lang.StringBuffer();
			}
			else
			{
				this.mStringBuffer.setLength(0);
			}

			// b true gives scientific form with one digit before the point: "0.0012" becomes
			// "1.2E-3", and a lone digit gets ".0", as in "5.0E0".
			if (b)
			{
				if (significantDigits > 0)
				{
					exponent -= 1;
					if (negative)
					{
						this.mStringBuffer.append('-');
					}
					this.mStringBuffer.append(str[digitsStart++]);
					if (significantDigits == 1)
					{
						this.mStringBuffer.append(".0E");
					}
					else
					{
						this.mStringBuffer.append('.');
						while (digitsStart != digitsEnd)
						{
							key = str[digitsStart++];
							if (key >= '0' && key <= '9')
							{
								this.mStringBuffer.append(key);
							}
						}
						this.mStringBuffer.append('E');
					}
					this.mStringBuffer.append(exponent);
				}
				else
				{
					// Zero is written as "0" in this form, while the b false path leaves the
					// buffer empty.
					this.mStringBuffer.append('0');
				}
				return;
			}

			if (significantDigits > 0)
			{
				// Shifts the point to the right of all significant digits. For "12.50",
				// pointExponent 2 minus 3 digits gives -1, written "125.E-1".
				exponent -= significantDigits;
				if (negative)
				{
					this.mStringBuffer.append('-');
				}
				while (digitsStart != digitsEnd)
				{
					// The span between digitsStart and digitsEnd can contain the '.', which this
					// filter drops.
					key = str[digitsStart++];
					if (key >= '0' && key <= '9')
					{
						this.mStringBuffer.append(key);
					}
				}
				this.mStringBuffer.append(".E");
				if (exponent == 0)
				{
					// A zero exponent is written with an explicit sign as "+0".
					this.mStringBuffer.append("+0");
				}
				else
				{
					this.mStringBuffer.append(exponent);
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void convertToDecimal()
		{
			// Uses the same mantissa scan as convertToNR3Form, then writes the plain positional
			// form, for example "1.2E-3" as "0.0012" and "12.E2" as "1200".
			int significantDigits = 0;
			int pendingZeros = 0;
			int pointExponent = 0;
			int exponent = 0;
			bool negative = false;
			bool exponentNegative = false;
			bool seenPoint = false;
			string str = this.value;
			int pos = 0;
			char key;

			while (pos < str.Length)
			{
				key = str[pos];
				if (key == '-')
				{
					negative = true;
				}
				else if (key != ' ' && key != '0' && key != '+')
				{
					break;
				}
				pos++;
			}

			int digitsEnd = pos;
			int digitsStart = pos;
			while (pos < str.Length)
			{
				key = str[pos];
				if (key == '0')
				{
					pendingZeros++;
				}
				else if (key > '0' && key <= '9')
				{
					if (significantDigits == 0 && seenPoint)
					{
						pointExponent = -pendingZeros;
						significantDigits = 1;
						digitsStart = pos;
					}
					else
					{
						significantDigits += pendingZeros + 1;
					}
					pendingZeros = 0;
					digitsEnd = pos + 1;
				}
				else if (key == '.')
				{
					pointExponent = significantDigits + pendingZeros;
					seenPoint = true;
				}
				else if (key == 'e' || key == 'E')
				{
					pos++;
					break;
				}
				else if (key != ' ')
				{
					break;
				}
				pos++;
			}

			if (this.mStringBuffer == null)
			{
				this.mStringBuffer = new java.lang.StringBuffer();
			}
			else
			{
				this.mStringBuffer.setLength(0);
			}

			// No nonzero digit before the exponent marker: the result is "0" and the exponent is
			// ignored.
			if (significantDigits == 0)
			{
				this.mStringBuffer.append('0');
				return;
			}
			if (!seenPoint)
			{
				pointExponent = significantDigits + pendingZeros;
			}

			while (pos < str.Length)
			{
				key = str[pos];
				if (key == '-')
				{
					exponentNegative = true;
				}
				else if (key != ' ' && key != '0' && key != '+')
				{
					break;
				}
				pos++;
			}

			while (pos < str.Length)
			{
				key = str[pos];
				if (key >= '0' && key <= '9')
				{
					exponent = exponent * 10 + (key - '0');
				}
				else if (key != ' ')
				{
					break;
				}
				pos++;
			}

			if (exponentNegative)
			{
				exponent = -exponent;
			}
			exponent += pointExponent;
			if (negative)
			{
				this.mStringBuffer.append('-');
			}
			// A value below one gets the "0." prefix and then one zero per step below zero. An
			// exponent of -2 gives "0.00" before the digits.
			if (exponent <= 0)
			{
				this.mStringBuffer.append('0');
				if (significantDigits > 0)
				{
					this.mStringBuffer.append('.');
				}
			}
			while (exponent < 0)
			{
				exponent++;
				this.mStringBuffer.append('0');
			}
			while (digitsStart != digitsEnd)
			{
				key = str[digitsStart++];
				if (key >= '0' && key <= '9')
				{
					this.mStringBuffer.append(key);
					exponent -= 1;
					// The point goes in only when the exponent reaches zero with more digits to
					// come, so whole numbers get no trailing point.
					if (exponent == 0 && digitsStart != digitsEnd)
					{
						this.mStringBuffer.append('.');
					}
				}
			}
			// Pads with zeros to the right when the exponent still exceeds the digit count.
			while (exponent > 0)
			{
				exponent -= 1;
				this.mStringBuffer.append('0');
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static byte getNumberForm(string str)
		{
			// Returns 1 for integer text, 2 when a '.' appears, and 3 when 'e' or 'E' appears, or
			// 0 when no nonzero digit comes before the exponent marker. "12.5" gives 2, "1.5E3"
			// gives 3 and "0.0" gives 0.
			int num = 1;
			bool allZero = true;
			int length = str.Length;
			for (int i = 0; i < length; i++)
			{
				char chr = str[i];
				if (chr == '.')
				{
					num = 2;
				}
				else if (chr == 'e' || chr == 'E')
				{
					num = 3;
				}
				else if (num != 3 && chr > '0' && chr <= '9')
				{
					allZero = false;
				}
			}
			if (allZero)
			{
				num = 0;
			}
			return (byte)num;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void encode(Asn1CerOutputStream acos, bool b)
		{
			this.convertToNR3Form(false);
			int num = this.mStringBuffer.length();
			if (num > 0)
			{
				num++;
			}
			if (b)
			{
				// CER writes the header first, so the length, including the form byte, must be
				// known before the content.
				acos.encodeTagAndLength(Asn1Real10.RealTag, num);
			}
			if (num > 0)
			{
				acos.write(3);
				acos.write(Encoding.Default.GetBytes(this.mStringBuffer.ToString()));
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void encode(Asn1PerEncodeBuffer apeb)
		{
			this.convertToNR3Form(false);
			int num = this.mStringBuffer.length();
			if (num > 0)
			{
				num++;
			}
			apeb.encodeLength((long)num);
			if (num > 0)
			{
				apeb.byteAlign();
				// Inserts the NR3 form byte as the first character, so one byte copy carries the
				// marker and the digits together.
				this.mStringBuffer.insert(0, '\u0003');
				apeb.copy(Encoding.Default.GetBytes(this.mStringBuffer.ToString()));
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void decode(Asn1BerDecodeBuffer abdb, bool b, int i)
		{
			int num = b ? matchTag(abdb, Asn1Real10.RealTag) : i;
			if (num > 0)
			{
				// Reads and discards the leading number-form byte; the remaining num - 1 bytes are
				// read as the text.
				abdb.read();
				base.decode(abdb, false, num - 1);
			}
			else
			{
				// An empty content gives the value "0".
				this.value = "0";
			}
			Asn1Real10.utility.lcheck(1);
			abdb.setTypeCode(9);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int encode(Asn1BerEncodeBuffer abeb, bool b)
		{
			// A non-BER buffer switches to the DER path, which always converts to NR3. BER keeps
			// the text as given and labels it with its detected form.
			if (!abeb.isBER())
			{
				return this.encode((Asn1DerEncodeBuffer)abeb, b);
			}
			int num1 = this.getNumberForm();
			int num = 0;
			if (num1 > 0)
			{
				// One byte for the form marker plus the stored characters. A value that
				// getNumberForm finds to be zero (form 0) is encoded with no content at all.
				num = this.value.Length + 1;
				abeb.checkSize(num);
				base.encode(abeb, false);
				abeb.copy((byte)num1);
			}
			if (b)
			{
				num = num + abeb.encodeTagAndLength(Asn1Real10.RealTag, num);
			}
			return num;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void decode(Asn1PerDecodeBuffer apdb)
		{
			long num1 = apdb.decodeLength();
			if (num1 <= 0L)
			{
				this.value = "0";
				return;
			}
			// The content without the form byte is later read as num * 8 bits into an int, so
			// lengths whose bit count would pass int.MaxValue are rejected.
			if ((num1 - 1L) * 8L > (long)int.MaxValue)
			{
				throw new Asn1InvalidLengthException();
			}
			int num = (int)num1 - 1;
			apdb.byteAlign();
			// Read as a signed byte, so a marker of 0x80 or above becomes negative and fails the
			// check below.
			int num2 = (sbyte)apdb.decodeBitsToInt(8);
			if (num2 != 3)
			{
				string str = "Invalid value of number form marker (must be 3)";
				throw new Asn1Exception(str);
			}
			byte[] numArray = new byte[num];
			apdb.decodeBitsToOctetArray(numArray, 0, num * 8);
			this.value = Encoding.Default.GetString(numArray);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void encode(Asn1XerEncoder axe, string str)
		{
			if (str == null)
			{
				str = "REAL";
			}
			axe.encodeStartElement(str);
			// XER uses the scientific form with b true, so zero is written as "0" and never as
			// empty content.
			this.convertToNR3Form(true);
			((Asn1XmlXerEncoder)axe).copy(this.mStringBuffer.ToString());
			axe.encodeEndElement(str);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void encode(Asn1XmlEncoder axe, string str1, string str2)
		{
			if (str1 == null)
			{
				str1 = "REAL";
			}
			axe.encodeStartElement(str1, str2, true);
			// XML elements and attributes carry the plain decimal form rather than the exponent
			// form.
			this.convertToDecimal();
			((Asn1XmlXerEncoder)axe).copy(this.mStringBuffer.ToString());
			axe.encodeEndElement(str1, str2);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void encodeAttribute(Asn1XmlEncoder axe, string str)
		{
			if (str != null)
			{
				this.convertToDecimal();
				axe.encodeAttr(str, this.mStringBuffer.ToString());
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void encode(Asn1BerOutputStream abos, bool b)
		{
			if (!abos.isBER())
			{
				this.encode((Asn1CerOutputStream)abos, b);
				return;
			}
			int num1 = 0;
			int num = this.getNumberForm();
			if (num > 0)
			{
				num1 = this.value.Length + 1;
			}
			if (b)
			{
				abos.encodeTagAndLength(Asn1Real10.RealTag, num1);
			}
			if (num > 0)
			{
				// BER writes the detected form byte, 1 to 3, not a fixed 3.
				abos.write(num);
				abos.write(Encoding.Default.GetBytes(this.value));
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void encode(Asn1PerOutputStream apos)
		{
			// Encodes into the stream's buffer, then writes out only the whole bytes, without
			// flushing a partial byte.
			this.encode(apos.encodeBuffer);
			apos.FlushCompleteBytes(false);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void writeObject(java.io.ObjectOutputStream aa)
		{
			aa.defaultWriteObject();
			// The short written here must be read back by readObject before the string, and in the
			// same order.
			aa.writeShort(1);
			aa.writeUTF(this.value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void readObject(java.io.ObjectInputStream aa)
		{
			aa.defaultReadObject();
			// The short is read and dropped; the string that follows becomes the value.
			aa.readShort();
			this.value = aa.readUTF();
		}
	}
}
