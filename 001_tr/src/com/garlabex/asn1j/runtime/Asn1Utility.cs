/*
 * Provides a lazily created, lock-guarded singleton plus stateless static helpers for ASN.1 number
 * handling: parsing hex text into bytes, reading big-endian integers from an Asn1DecodeBuffer, and
 * sizing values in 7-bit groups, bits or octets. Only GetInstance touches the shared instance
 * field.
 */
using System.Runtime.CompilerServices;
using System.Threading;
using java.lang;

namespace com.garlabex.asn1j.runtime
{
	internal class Asn1Utility : Object
	{
		private static Asn1Utility instance;
		internal const long MinimumLongValue = -9223372036854775808L;
		internal const int ModeOne = 1;
		internal const int ModeTwo = 2;
		internal const int ModeFour = 4;
		internal const int ModeHundred = 100;
		internal const int ModeThreeFortyThree = 343;
		internal const int ModeThreeThirtyTwo = 332;
		internal const int ModeTwoThirtyTwo = 232;
		internal const int ModeFourTwentyOne = 421;
		internal const int ModeFourThirtySeven = 437;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Asn1Utility GetInstance()
		{
			// Locks the Java Class object for Asn1Utility, so creation is serialized with other
			// code that synchronizes on that class; the finally block releases the lock even if
			// construction throws.
			Class classLock = ikvm.@internal.ClassLiteral<Asn1Utility>.Value;
			Monitor.Enter(classLock);
			try
			{
				if (instance == null)
				{
					instance = new Asn1Utility();
				}
				return instance;
			}
			finally
			{
				Monitor.Exit(classLock);
			}
		}

		public virtual void setKey(byte[] key)
		{
		}

		public virtual void lcheck(int value)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static byte[] HexToBytes(string text)
		{
			int length = text.Length;
			int digitCount = 0;
			for (int pos = 0; pos < length; pos++)
			{
				if (!Character.isWhitespace(text[pos]))
				{
					digitCount++;
				}
			}
			// Sized from the count of non-whitespace characters, rounding an odd count up: "1 A3"
			// has 3 digits and gets 2 bytes.
			byte[] bytes = new byte[(digitCount + 1) / 2];
			int index = 0;
			int nibbles = 0;
			for (int pos = 0; pos < length; pos++)
			{
				int ch = text[pos];
				if (Character.isWhitespace((char)ch))
				{
					continue;
				}
				// After two nibbles, move on to the next byte, which is still zero; otherwise
				// shift the partial byte up. For "1 A3" this gives 0x01, then 0x1A, then '3'
				// starts byte 1 as 0x03, so an odd last digit lands in the low nibble.
				if (nibbles > 1)
				{
					index++;
					nibbles = 0;
				}
				else
				{
					bytes[index] = (byte)(bytes[index] << 4);
				}
				if (ch >= '0' && ch <= '9')
				{
					bytes[index] = (byte)(bytes[index] | ((ch - '0') & 15));
				}
				else
				{
					ch = Character.toLowerCase((char)ch);
					if (ch >= 'a' && ch <= 'f')
					{
						bytes[index] = (byte)(bytes[index] | (((ch - 'a') & 15) + 10));
					}
					else
					{
						throw new Asn1Exception("Invalid format of hexadecimal string: " + text);
					}
				}
				nibbles++;
			}
			return bytes;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static long ReadIntegerValue(Asn1DecodeBuffer buffer, int length, bool isSigned)
		{
			long value = 0L;
			if (length > 8)
			{
				throw new Asn1Exception("integer value is too large");
			}
			for (int pos = 0; pos < length; pos++)
			{
				int octet;
				if ((octet = buffer.readByte()) < 0)
				{
					throw new Asn1EndOfBufferException(buffer);
				}
				// Seeding with -1 sign-extends a signed value whose first octet is above 127: 0xFF
				// 0x7F gives (-1<<8)+255 = -1, then (-1<<8)+127 = -129.
				if (pos == 0 && isSigned)
				{
					value = octet <= 127 ? 0L : -1L;
				}
				value = (value << 8) + octet;
			}
			return value;
		}

		internal static int CountOctets(long value)
		{
			// Counts 7-bit groups, each threshold being the next power of 128: 300 needs 2, and
			// any negative value returns 1.
			if (value < 128L)
			{
				return 1;
			}
			if (value < 16384L)
			{
				return 2;
			}
			if (value < 2097152L)
			{
				return 3;
			}
			if (value < 268435456L)
			{
				return 4;
			}
			if (value < 34359738368L)
			{
				return 5;
			}
			if (value < 4398046511104L)
			{
				return 6;
			}
			if (value < 562949953421312L)
			{
				return 7;
			}
			if (value < 72057594037927936L)
			{
				return 8;
			}
			return 9;
		}

		internal static int CountLeadingZeroBits(int value)
		{
			// Counts the zero bits below the lowest set bit by narrowing to 16 bits, then to 8:
			// 0x100 has a zero low byte, shifts to 1, gets position 8+16=24 and returns 8; zero
			// returns 32.
			int total = 32;
			int position;
			if ((value & 65535) != 0)
			{
				if ((value & 255) != 0)
				{
					position = ((value & 15) == 0 ? (value & 48) == 0 ? (value & 64) == 0 ? (value & 128) == 0 ? 0 : 1 : 2 : (value & 16) == 0 ? 3 : 4 : (value & 3) == 0 ? (value & 4) == 0 ? 5 : 6 : (value & 1) == 0 ? 7 : 8) + 24;
				}
				else
				{
					value = (int)((uint)value >> 8);
					position = ((value & 15) == 0 ? (value & 48) == 0 ? (value & 64) == 0 ? (value & 128) == 0 ? 0 : 1 : 2 : (value & 16) == 0 ? 3 : 4 : (value & 3) == 0 ? (value & 4) == 0 ? 5 : 6 : (value & 1) == 0 ? 7 : 8) + 16;
				}
			}
			else
			{
				if (((value = (int)((uint)value >> 16)) & 255) != 0)
				{
					position = ((value & 15) == 0 ? (value & 48) == 0 ? (value & 64) == 0 ? (value & 128) == 0 ? 0 : 1 : 2 : (value & 16) == 0 ? 3 : 4 : (value & 3) == 0 ? (value & 4) == 0 ? 5 : 6 : (value & 1) == 0 ? 7 : 8) + 8;
				}
				else
				{
					value = (int)((uint)value >> 8);
					position = (value & 15) == 0 ? (value & 48) == 0 ? (value & 64) == 0 ? (value & 128) == 0 ? 0 : 1 : 2 : (value & 16) == 0 ? 3 : 4 : (value & 3) == 0 ? (value & 4) == 0 ? 5 : 6 : (value & 1) == 0 ? 7 : 8;
				}
			}
			return total - position;
		}

		internal static int GetBitLength(long value)
		{
			// Counts the bits after the leading run that matches the sign bit: 5 gives 3;
			// negatives drop one count, so -1 gives 1 and -2 gives 2.
			long signBit = value & long.MinValue;
			int count = 0;
			if (value == 0L)
			{
				return 0;
			}
			while ((value & long.MinValue) == signBit)
			{
				count++;
				value <<= 1;
			}
			if (signBit == long.MinValue)
			{
				count += -1;
			}
			return 64 - count;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal Asn1Utility()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int SignedByteCount(long value)
		{
			// Mask covers bits 55 to 62; after negatives are inverted, each clear window removes
			// one byte: 128 stops at 2, while 127 and -128 stop at 1.
			long mask = 0x7F80000000000000L;
			int count = 8;
			if (value < 0L)
			{
				value ^= -1L;
			}
			while (count > 1 && (value & mask) == 0L)
			{
				mask >>= 8;
				count += -1;
			}
			return count;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int UnsignedByteCount(long value)
		{
			// Counts bytes up to the highest nonzero one, with a minimum of 1: 0 gives 1, 256
			// gives 2, and any negative gives 8.
			long mask = unchecked((long)0xFF00000000000000);
			int count = 8;
			while (count > 1 && (value & mask) == 0L)
			{
				mask = (long)((ulong)mask >> 8);
				count += -1;
			}
			return count;
		}
	}
}
