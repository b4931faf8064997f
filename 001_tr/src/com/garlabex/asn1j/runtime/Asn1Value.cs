/*
 * Converts an ASN.1-style value string into bytes and, when an IntHolder is given, stores the
 * value's length in bits in it. An unquoted string is copied one byte per character. A quoted
 * string is read as binary digits if it ends in B, as hex digit pairs if it ends in H, and
 * otherwise as the characters between the quotes. makeBytes rounds each bit count up to whole
 * bytes.
 */
using System;
#pragma warning disable 109

namespace com.garlabex.asn1j.runtime
{
	public class Asn1Value
	{
		public static byte[] parseString(string str, IntHolder ıh)
		{
			byte[] bs;
			byte[] bs1;
			int num;
			int num1;
			int lElength;
			char chr = str[0];
			if (chr != '\'' && chr != '\"')
			{
				// Unquoted input keeps only the low 8 bits of each character, so each character
				// counts as 8 bits.
				lElength = str.Length * 8;
				bs = Asn1Value.makeBytes(lElength);
				for (int i = 0; i < str.Length; i++)
				{
					int num2 = str[i];
					bs[i] = (byte)(sbyte)num2;
				}
			}
			else
			{
				if (str.EndsWith("B", StringComparison.Ordinal))
				{
					// The two quotes and the B are subtracted, leaving one bit per digit; for
					// example "'101'B" gives 3 bits, builds 128|32 = 160, and that partial byte is
					// stored after the loop.
					lElength = str.Length - 3;
					bs = Asn1Value.makeBytes(lElength);
					int num3 = 128;
					int num4 = 0;
					int num5 = 0;
					for (int j = 1; j < str.Length; j++)
					{
						int num6 = str[j];
						if (num6 == 49)
						{
							num4 = num4 | num3;
						}
						else if (num6 == chr)
						{
							break;
						}
						else if (num6 != 48)
						{
							throw new Asn1ValueParseException(str, j);
						}
						num3 >>= 1;
						if (num3 == 0)
						{
							byte[] numPointer = bs;
							int num9 = num5;
							num5 = num9 + 1;
							int num10 = num4;
							numPointer[num9] = (byte)(sbyte)num10;
							num3 = 128;
							num4 = 0;
						}
					}
					if (num3 != 128)
					{
						bs[num5] = (byte)(sbyte)num4;
					}
				}
				else if (!str.EndsWith("H", StringComparison.Ordinal))
				{
					if (str[str.Length - 1] == chr)
					{
						lElength = (str.Length - 2) * 8;
						bs = Asn1Value.makeBytes(lElength);
						for (int k = 1; k < str.Length; k++)
						{
							num1 = str[k];
							if (num1 == chr)
							{
								break;
							}
							bs[k - 1] = (byte)(sbyte)num1;
						}
					}
					else
					{
						// The last character must match the opening quote; otherwise the exception
						// points at that position.
						throw new Asn1ValueParseException(str, str.Length - 1);
					}
				}
				else
				{
					java.lang.StringBuffer stringBuffer = new java.lang.StringBuffer();
					lElength = (str.Length - 3) * 4;
					bs = Asn1Value.makeBytes(lElength);
					stringBuffer.setLength(2);
					int num12 = 1;
					int num13 = 0;
					num = 0;
					while (true)
					{
						if (num12 >= str.Length || num == chr)
						{
							break;
						}
						int num14 = num12;
						num12 = num14 + 1;
						int num15 = str[num14];
						num = num15;
						if (num15 != chr)
						{
							stringBuffer.setCharAt(0, (char)num);
							// An odd digit count is padded with a zero nibble, so "'A'H" gives 4
							// bits and the byte 0xA0.
							num = (num12 < str.Length ? str[num12] : 48);
							stringBuffer.setCharAt(1, (char)(num != chr ? num : 48));
							byte[] numPointer1 = bs;
							int num16 = num13;
							num13 = num16 + 1;
							numPointer1[num16] = (byte)(sbyte)java.lang.Integer.parseInt(stringBuffer.toString(), 16);
						}
						// Skips the second digit of the pair that was just consumed.
						num12++;
					}
				}
			}
			if (ıh != null)
			{
				ıh.value = lElength;
			}
			bs1 = bs;
			return bs1;
		}

		public static byte[] parseString(string str)
		{
			byte[] numArray;
			numArray = Asn1Value.parseString(str, null);
			return numArray;
		}

		private static byte[] makeBytes(int bits)
		{
			int num = bits/8;
			if (bits % 8 != 0)
			{
				num = num + 1;
			}
			return new byte[num];
		}

		public Asn1Value()
			: base()
		{
		}
	}
}
