/*
 * Models the binary field GF(2^m), whose elements are BigIntegers with one polynomial coefficient
 * per bit, and reduces values modulo a fixed reduction polynomial. The constructor precomputes the
 * set-bit positions and the reduced byte length that reduce(byte[]) uses to fold high bytes down
 * by XOR, while _reduce1 reduces bit by bit. Instances are shared through the Field cache and are
 * obtained with getInstance.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;
using ikvm.@internal;

namespace gnu.crypto.sig.ecdsa.ecmath.field
{
	public class FieldF2mPolynomial : Field
	{
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private int mM;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private java.math.BigInteger mReductionP;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private byte[] mReductionPArray;

		/// <summary>
		/// Bit positions of the reduction polynomial's ones, in ascending order; for x^4+x+1 (0x13)
		/// this is {0, 1, 4}, so the last entry is m.
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private int[] mReductionPOnes;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private java.math.BigInteger mFieldSizeMinusTwo;

		/// <summary>
		/// Byte length of a reduced element, which is the number of low bytes that reduce keeps.
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private int mReductionLength;

		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static java.math.BigInteger One;

		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static java.math.BigInteger Two;

		public virtual int[] getMReductionPOnes()
		{
			return mReductionPOnes;
		}

		public virtual int getMM()
		{
			return mM;
		}

		/// <summary>
		/// Returns an instance of prime finite field with the specified size.
		/// </summary>
		/// <param name="aM">Field size.</param>
		/// <param name="aReductionP">Polynomial reduction.</param>
		/// <returns>Prime field instance.</returns>
		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Synchronized)]
		public static FieldF2mPolynomial getInstance(int aM, java.math.BigInteger aReductionP)
		{
			FieldF2mPolynomial result;
			lock (ikvm.@internal.ClassLiteral<FieldF2mPolynomial>.Value)
			{
				// The key is 2^m, the value the base constructor registers under, so a cached
				// field is returned whatever aReductionP is.
				FieldF2mPolynomial field = (FieldF2mPolynomial)Field.InstanceCache.@get((object)One.shiftLeft(aM));
				if (field == null)
				{
					field = new FieldF2mPolynomial(aM, aReductionP);
				}
				result = field;
			}
			return result;
		}

		public override bool equals(object aObject)
		{
			return base.equals(aObject) && mReductionP.equals((object)((FieldF2mPolynomial)aObject).mReductionP);
		}

		public virtual java.math.BigInteger reduce(byte[] aPol)
		{
			// The lowest bit of the byte at index stands for x^m times x^bitOffset, and x^m is
			// replaced by the polynomial's lower terms.
			int bitOffset = aPol.Length * 8 - 8 - mM;
			int index = 0;
			while (index < aPol.Length - mReductionLength)
			{
				if (aPol[index] != 0)
				{
					// Skips the last entry (x^m itself) and XORs the byte shifted to each lower
					// term; carry takes the bits that cross into the next more significant byte.
					for (int k = mReductionPOnes.Length - 2; k >= 0; k--)
					{
						int position = bitOffset + mReductionPOnes[k];
						int shift = position & 7;
						int carry = (sbyte)(aPol[index] >> (8 - shift));
						int target = aPol.Length - (position >> 3) - 1;
						aPol[target] = (byte)(aPol[target] ^ (sbyte)aPol[index] << shift);
						if (carry > 0)
						{
							aPol[target - 1] = (byte)(aPol[target - 1] ^ carry);
						}
					}
				}
				index++;
				bitOffset -= 8;
			}
			// If m is not a multiple of 8, the top kept byte still holds bits at or above x^m,
			// which are folded down and then masked off: for m = 4, the byte 0xAB folds 0xA and
			// leaves 0x0B.
			int topBits = (mReductionP.bitLength() - 1) % 8;
			if (topBits > 0 && aPol.Length >= mReductionLength)
			{
				int overflow = (sbyte)(aPol[index] >> topBits);
				if (overflow != 0)
				{
					for (int k = mReductionPOnes.Length - 2; k >= 0; k--)
					{
						int position = mReductionPOnes[k];
						int shift = position & 7;
						int carry = (sbyte)((overflow & 0xFF) >> (8 - shift));
						int target = aPol.Length - (position >> 3) - 1;
						aPol[target] = (byte)(aPol[target] ^ (sbyte)(overflow << shift));
						if (carry > 0)
						{
							aPol[target - 1] = (byte)(aPol[target - 1] ^ carry);
						}
					}
				}
				aPol[index] = (byte)((((sbyte)(aPol[index] << (8 - topBits))) & 0xFF) >> (8 - topBits));
			}
			// Copies the low bytes and reads them as a non-negative number.
			byte[] result = new byte[(aPol.Length < mReductionLength) ? aPol.Length : mReductionLength];
			ByteCodeHelper.arraycopy_primitive_1((Array)aPol, aPol.Length - result.Length, (Array)result, 0, result.Length);
			return new java.math.BigInteger(1, result);
		}

		public virtual java.math.BigInteger getMFieldSizeMinusOne()
		{
			return FieldSizeMinusOne;
		}

		public virtual java.math.BigInteger reduce(java.math.BigInteger aPol)
		{
			return reduce(aPol.toByteArray());
		}

		public virtual java.math.BigInteger getMReductionP()
		{
			return mReductionP;
		}

		public virtual java.math.BigInteger getMFieldSizeMinusTwo()
		{
			return mFieldSizeMinusTwo;
		}

		private FieldF2mPolynomial(int aM, java.math.BigInteger aReductionP)
			: base(One.shiftLeft(aM))
		{
			mM = aM;
			mReductionP = aReductionP;
			mReductionPArray = mReductionP.toByteArray();
			mFieldSizeMinusTwo = FieldSize.subtract(Two);
			// toByteArray prepends a zero sign byte when the top bit is set, and that byte is
			// dropped here.
			byte[] raw = aReductionP.toByteArray();
			byte[] trimmed;
			if (raw[0] != 0)
			{
				trimmed = raw;
			}
			else
			{
				trimmed = new byte[checked(raw.Length - 1)];
				ByteCodeHelper.arraycopy_primitive_1((Array)raw, 1, (Array)trimmed, 0, trimmed.Length);
			}
			mReductionPOnes = new int[aReductionP.bitCount()];
			int byteIndex = checked(trimmed.Length - 1);
			int bitOffset = 0;
			int count = 0;
			// Scans from the least significant byte, so positions come out ascending and fill all
			// bitCount() slots.
			while (byteIndex >= 0)
			{
				if (trimmed[byteIndex] != 0)
				{
					int bit = 0;
					while (bit < 8)
					{
						if (((int)trimmed[byteIndex] >> bit & 1) == 1)
						{
							mReductionPOnes[count++] = bitOffset + bit;
						}
						bit = checked(bit + 1);
					}
				}
				byteIndex--;
				bitOffset += 8;
			}
			// A leading 0 or 1 byte is only a sign byte or the lone x^m bit; for 0x11B (m = 8),
			// {0x01, 0x1B} gives 1.
			mReductionLength = ((mReductionPArray[0] != 0 && mReductionPArray[0] != 1) ? mReductionPArray.Length : checked(mReductionPArray.Length - 1));
		}

		public virtual byte[] getMReductionPArray()
		{
			return mReductionPArray;
		}

		public override int hashCode()
		{
			return FieldSize.hashCode() ^ mReductionP.hashCode();
		}

		public override java.math.BigInteger fromOctetToFieldElement(byte[] aOctet)
		{
			return new java.math.BigInteger(1, aOctet);
		}

		public virtual java.math.BigInteger _reduce1(java.math.BigInteger aPol)
		{
			java.math.BigInteger remainder = aPol;
			// Each pass XORs the polynomial aligned to the top bit: with m = 4, 0x13 and input
			// 0x20, 0x20 XOR 0x26 gives 0x06.
			while (remainder.bitLength() > mM)
			{
				java.math.BigInteger rhs = mReductionP.shiftLeft(remainder.bitLength() - mReductionP.bitLength());
				remainder = remainder.xor(rhs);
			}
			return remainder;
		}

		static FieldF2mPolynomial()
		{
			One = java.math.BigInteger.ONE;
			Two = new java.math.BigInteger("2");
		}
	}
}
