/*
 * Implements the shared parts of an elliptic-curve point: scalar multiplication, validated
 * addition, and conversion to and from octet strings. Concrete subclasses supply the curve
 * arithmetic (_add, _addToThis, negate, clone, affine coordinates, the y-bit test and y recovery),
 * and every algorithm here is built from those primitives. The scalar methods use a signed-digit
 * recoding from determineNAF with a table of odd multiples (P, 3P, ..., 31P) and one doubling per
 * digit. A static constructor decodes the message table before it creates the profiler, because
 * the profiler's name is taken from that table.
 */
using System;
using IKVM.Attributes;
using java.math;

namespace gnu.crypto.sig.ecdsa.ecmath.curve
{
	public abstract class ECGNUPoint : java.security.spec.ECPoint
	{
		internal static tr.gov.galrebex.renvevik.raldevia.api.common.tools.Chronometer Profiler;

		/// <summary>
		/// These three values are the aCompressionMode codes that toOctetString accepts; any other
		/// code throws.
		/// </summary>
		public const int COMPRESSED = 0;

		public const int UNCOMPRESSED = 1;

		public const int HYBRID = 2;

		internal static BigInteger BigTwo;

		internal static bool ControlFlag;

		internal static BigInteger BigThree;

		internal static BigInteger BigFour;

		internal static BigInteger BigEight;

		/// <summary>
		/// Addition compares curves by reference first and falls back to a field and on-curve check
		/// only when the references differ.
		/// </summary>
		internal Curve OwnerCurve;

		internal gnu.crypto.sig.ecdsa.ecmath.@field.Field BaseField;

		private static string[] Messages;

		protected internal static BigInteger TWO
		{
			get { return BigTwo; }
		}

		protected internal static BigInteger THREE
		{
			get { return BigThree; }
		}

		protected internal static BigInteger FOUR
		{
			get { return BigFour; }
		}

		protected internal static BigInteger EIGHT
		{
			get { return BigEight; }
		}

		protected internal Curve mCurve
		{
			get { return OwnerCurve; }
			private set { OwnerCurve = value; }
		}

		protected internal gnu.crypto.sig.ecdsa.ecmath.@field.Field mField
		{
			get { return BaseField; }
			private set { BaseField = value; }
		}

		public abstract override BigInteger getAffineX();

		public abstract override object clone();

		public abstract override bool equals(object obj);

		[Throws(new string[] { "gnu.crypto.sig.ecdsa.ecmath.exceptions.EllipticCurveException" })]
		protected internal abstract BigInteger _convert(BigInteger bı, int i);

		public abstract override BigInteger getAffineY();

		protected internal abstract ECGNUPoint _add(ECGNUPoint ecgnup);

		protected internal abstract void _addToThis(ECGNUPoint ecgnup);

		public abstract ECGNUPoint negate();

		protected internal abstract bool _ypTilda();

		public abstract void negateThis();

		/// <summary>
		/// Builds oddPowers[i] = (2i+1)P by adding 2P repeatedly, giving 16 entries up to 31P,
		/// which covers every index ((|d|-1)&gt;&gt;1) that a width-5 determineNAF digit can
		/// produce.
		/// </summary>
		public virtual ECGNUPoint multiply(BigInteger aKatsayi)
		{
			int width = 5;
			ECGNUPoint[] oddPowers = new ECGNUPoint[1 << (width - 1)];
			ECGNUPoint point = (ECGNUPoint)clone();
			oddPowers[0] = point;
			ECGNUPoint doubled = point.multiplyBy2();
			for (int i = 1; i < oddPowers.Length; i++)
			{
				oddPowers[i] = oddPowers[i - 1]._add(doubled);
			}
			return multiply(aKatsayi, oddPowers);
		}

		/// <summary>
		/// Digits are base-16 nibbles taken from the lowest first, and the loop only adds with no
		/// doubling, so each entry aPreComputation[j][d-1] must already hold d·16^j times the
		/// point. The scan for the first nonzero nibble needs a nonzero scalar. For example, 0x2B
		/// gives the digits {11, 2}, so the sum is pre[0][10] + pre[1][1].
		/// </summary>
		public virtual ECGNUPoint multiply(BigInteger aKatsayi, ECGNUPoint[][] aPreComputation)
		{
			byte[] digits = SplitIntoNibbles(aKatsayi);
			int index = 0;
			while (digits[index] == 0)
			{
				index++;
			}
			ECGNUPoint result = (ECGNUPoint)aPreComputation[index][digits[index] - 1].clone();
			index++;
			for (; index < digits.Length; index++)
			{
				if (digits[index] != 0)
				{
					result._addToThis(aPreComputation[index][digits[index] - 1]);
				}
			}
			return result;
		}

		/// <summary>
		/// The x coordinate comes first and is padded to the field byte size. The prefix is 2 or 3
		/// for compressed (the y bit from _ypTilda), 4 for uncompressed, or 6 or 7 for hybrid. For
		/// a 256-bit field the output is 33 bytes compressed and 65 bytes in the other two modes.
		/// </summary>
		public virtual byte[] toOctetString(int aCompressionMode)
		{
			byte[] x = PadToFieldSize(getAffineX());
			if (aCompressionMode == 0)
			{
				byte[] result = new byte[x.Length + 1];
				result[0] = (byte)(_ypTilda() ? 3 : 2);
				Array.Copy(x, 0, result, 1, x.Length);
				return result;
			}
			if (aCompressionMode == 1)
			{
				byte[] y = PadToFieldSize(getAffineY());
				byte[] result = new byte[x.Length + y.Length + 1];
				result[0] = 4;
				Array.Copy(x, 0, result, 1, x.Length);
				Array.Copy(y, 0, result, x.Length + 1, y.Length);
				return result;
			}
			if (aCompressionMode == 2)
			{
				byte[] y = PadToFieldSize(getAffineY());
				byte[] result = new byte[x.Length + y.Length + 1];
				result[0] = (byte)(_ypTilda() ? 7 : 6);
				Array.Copy(x, 0, result, 1, x.Length);
				Array.Copy(y, 0, result, x.Length + 1, y.Length);
				return result;
			}
			throw new java.lang.RuntimeException();
		}

		/// <summary>
		/// Computes k·P + k2·Q (Shamir's trick), where aOddPowers is P's odd-multiple table and Q's
		/// table is built here. Both recodings share one chain of doublings, so the cost is close
		/// to that of a single multiplication.
		/// </summary>
		public virtual ECGNUPoint multiplyAndAdd(BigInteger aKatsayi, ECGNUPoint[] aOddPowers, ECGNUPoint aQ, BigInteger aKatsayi2)
		{
			int width = 5;
			ECGNUPoint[] qPowers = new ECGNUPoint[1 << (width - 1)];
			ECGNUPoint q = (ECGNUPoint)aQ.clone();
			qPowers[0] = q;
			ECGNUPoint qDoubled = q.multiplyBy2();
			for (int i = 1; i < qPowers.Length; i++)
			{
				qPowers[i] = qPowers[i - 1]._add(qDoubled);
			}
			int length = aKatsayi.bitLength();
			int length2 = aKatsayi2.bitLength();
			if (length2 > length)
			{
				length = length2;
			}
			// Both NAF arrays are sized to the longer bit length so that one index walks both.
			int[] naf = new int[length + 1];
			int[] naf2 = new int[length + 1];
			determineNAF(naf, aKatsayi, width);
			determineNAF(naf2, aKatsayi2, width);
			int index = length;
			while (naf[index] == 0 && naf2[index] == 0)
			{
				index--;
			}
			ECGNUPoint result = null;
			ECGNUPoint other = null;
			if (naf[index] > 0)
			{
				result = (ECGNUPoint)aOddPowers[naf[index] - 1 >> 1].clone();
			}
			else if (naf[index] < 0)
			{
				result = aOddPowers[-naf[index] - 1 >> 1].negate();
			}
			if (naf2[index] > 0)
			{
				other = (ECGNUPoint)qPowers[naf2[index] - 1 >> 1].clone();
			}
			else if (naf2[index] < 0)
			{
				other = qPowers[-naf2[index] - 1 >> 1].negate();
			}
			// When only k2 has a digit at the top position, the sum starts from Q's term. Both
			// terms are fresh objects from clone or negate, so adding in place does not alter the
			// tables.
			if (result == null)
			{
				result = other;
			}
			else if (other != null)
			{
				result._addToThis(other);
			}
			index--;
			for (; index >= 0; index--)
			{
				// The TimingEnabled flag is switched on only around the doubling step.
				ElementF2mPolynomial.TimingEnabled = true;
				result.multiplyThisBy2();
				ElementF2mPolynomial.TimingEnabled = false;
				if (naf[index] > 0)
				{
					result._addToThis(aOddPowers[naf[index] - 1 >> 1]);
				}
				else if (naf[index] < 0)
				{
					result._addToThis(aOddPowers[-naf[index] - 1 >> 1].negate());
				}
				if (naf2[index] > 0)
				{
					result._addToThis(qPowers[naf2[index] - 1 >> 1]);
				}
				else if (naf2[index] < 0)
				{
					result._addToThis(qPowers[-naf2[index] - 1 >> 1].negate());
				}
			}
			return result;
		}

		public virtual ECGNUPoint multiplyBy2()
		{
			return _add(this);
		}

		[Throws(new string[] { "gnu.crypto.sig.ecdsa.ecmath.exceptions.EllipticCurveException" })]
		public ECGNUPoint add(ECGNUPoint aElem)
		{
			// The argument must be an instance of this point's runtime type. If it belongs to a
			// different Curve object, it is still accepted when the fields are equal and its
			// coordinates lie on this curve.
			if (!GetType().IsInstanceOfType(aElem))
			{
				throw new gnu.crypto.sig.ecdsa.ecmath.exceptions.EllipticCurveException(Messages[1]);
			}
			if (OwnerCurve != aElem.OwnerCurve)
			{
				if (!BaseField.equals(aElem.BaseField) || !OwnerCurve.onCurve(aElem.getAffineX(), aElem.getAffineY()))
				{
					throw new gnu.crypto.sig.ecdsa.ecmath.exceptions.EllipticCurveException(Messages[2]);
				}
			}
			return _add(aElem);
		}

		/// <summary>
		/// Left-to-right windowed NAF: the result starts from the top nonzero digit, then doubles
		/// once per lower position and adds or subtracts the matching odd multiple. A zero scalar
		/// has no nonzero digit, so the scalar must be nonzero.
		/// </summary>
		public virtual ECGNUPoint multiply(BigInteger aKatsayi, ECGNUPoint[] aOddPowers)
		{
			int length = aKatsayi.bitLength();
			int[] naf = new int[length + 1];
			determineNAF(naf, aKatsayi, 5);
			int index = length;
			while (naf[index] == 0)
			{
				index--;
			}
			ECGNUPoint result;
			if (naf[index] > 0)
			{
				result = (ECGNUPoint)aOddPowers[naf[index] - 1 >> 1].clone();
			}
			else
			{
				result = aOddPowers[-naf[index] - 1 >> 1].negate();
			}
			index--;
			for (; index >= 0; index--)
			{
				result.multiplyThisBy2();
				if (naf[index] > 0)
				{
					result._addToThis(aOddPowers[naf[index] - 1 >> 1]);
				}
				else if (naf[index] < 0)
				{
					result._addToThis(aOddPowers[-naf[index] - 1 >> 1].negate());
				}
			}
			return result;
		}

		public virtual void multiplyThisBy2()
		{
			_addToThis(this);
		}

		/// <summary>
		/// There are bitLength/4+1 nibbles, so the top nibble may be zero. For example, 0x2B has
		/// bit length 6, giving 2 nibbles, 11 and 2.
		/// </summary>
		private byte[] SplitIntoNibbles(BigInteger c)
		{
			int length = c.bitLength() / 4 + 1;
			byte[] digits = new byte[length];
			int bit = 0;
			for (int i = 0; i < digits.Length; i++)
			{
				int digit = c.testBit(bit++) ? 1 : 0;
				if (c.testBit(bit++))
				{
					digit += 2;
				}
				if (c.testBit(bit++))
				{
					digit += 4;
				}
				if (c.testBit(bit++))
				{
					digit += 8;
				}
				digits[i] = (byte)digit;
			}
			return digits;
		}

		/// <summary>
		/// Each odd step takes the low wi+1 bits and maps them into the range -(2^wi)+1 to 2^wi-1
		/// by subtracting 2^(wi+1) when bit wi is set. That digit is removed, and the value is
		/// shifted right by one position. For e=45 with wi=5, the low bits 45 have bit 32 set,
		/// giving the digit -19. The value becomes 64, and the only other digit is 1 at position 6
		/// (64-19=45). The digits are negated for negative e, and zero e yields all zeros.
		/// </summary>
		protected internal static void determineNAF(int[] N, BigInteger e, int wi)
		{
			int window = 1 << wi;
			BigInteger value = e.abs();
			int sign = e.signum();
			int index = 0;
			while (value.compareTo(BigInteger.ZERO) > 0)
			{
				int digit;
				if (value.testBit(0))
				{
					digit = value.intValue() & ((window << 1) - 1);
					if ((digit & window) != 0)
					{
						digit -= window << 1;
					}
					value = value.subtract(BigInteger.valueOf(digit));
				}
				else
				{
					digit = 0;
				}
				int position = index;
				index++;
				// N needs bitLength+1 slots, because a negative low digit can carry one position
				// past the top bit. An overflow is reported as the Java out-of-bounds exception.
				try
				{
					N[position] = sign <= 0 ? -digit : digit;
				}
				catch (IndexOutOfRangeException)
				{
					throw new java.lang.ArrayIndexOutOfBoundsException(Messages[0] + index);
				}
				value = value.shiftRight(1);
			}
			// Clears the remaining slots so that callers can reuse arrays without stale digits.
			while (index < N.Length)
			{
				N[index] = 0;
				index++;
			}
		}

		/// <summary>
		/// BigInteger.toByteArray is signed and big-endian, so it can carry an extra leading sign
		/// byte or be shorter than the field. Extra bytes are dropped from the front, and short
		/// values are left-padded with zeros. For example, a 256-bit x with its top bit set gives
		/// 33 bytes, which are trimmed to 32.
		/// </summary>
		private byte[] PadToFieldSize(BigInteger c)
		{
			int size = (OwnerCurve.getField().getFieldSize() + 7) / 8;
			byte[] bytes = c.toByteArray();
			byte[] padded;
			if (size < bytes.Length)
			{
				padded = new byte[size];
				Array.Copy(bytes, bytes.Length - padded.Length, padded, 0, padded.Length);
				return padded;
			}
			if (size > bytes.Length)
			{
				padded = new byte[size];
				Array.Copy(bytes, 0, padded, padded.Length - bytes.Length, bytes.Length);
				return padded;
			}
			return bytes;
		}

		public static void sifirla()
		{
			Profiler.reset();
		}

		public static void PrintTimer()
		{
			global::java.lang.System.@out.println(Profiler.toString(Messages[3]));
			Profiler.reset();
		}

		/// <summary>
		/// The base ECPoint receives fixed coordinates. The real coordinates come from the
		/// getAffineX and getAffineY overrides.
		/// </summary>
		public ECGNUPoint(Curve aCurve)
			: base(BigTwo, BigTwo)
		{
			OwnerCurve = aCurve;
			BaseField = OwnerCurve.CurveField;
		}

		/// <summary>
		/// Only prefixes 2, 3 and 4 are parsed, so hybrid encodings (6 and 7) are rejected. For
		/// compressed input, type-2 gives the y bit (0 or 1) that _convert uses to recover y. For
		/// uncompressed input, the rest must split into equal halves. The decoded point must
		/// satisfy the curve equation either way.
		/// </summary>
		[Throws(new string[] { "gnu.crypto.sig.ecdsa.ecmath.exceptions.EllipticCurveException" })]
		protected internal virtual BigInteger[] fromOctetString(byte[] aOctet)
		{
			int type = (sbyte)aOctet[0];
			int format;
			if (type == 2 || type == 3)
			{
				format = 0;
			}
			else if (type == 4)
			{
				format = 1;
			}
			else
			{
				throw new gnu.crypto.sig.ecdsa.ecmath.exceptions.EllipticCurveException(Messages[5]);
			}
			BigInteger x;
			BigInteger y;
			if (format == 0)
			{
				byte[] xBytes = new byte[aOctet.Length - 1];
				Array.Copy(aOctet, 1, xBytes, 0, xBytes.Length);
				x = BaseField.fromOctetToFieldElement(xBytes);
				y = _convert(x, type - 2);
			}
			else
			{
				int length = aOctet.Length - 1;
				if ((length & 1) == 1)
				{
					throw new gnu.crypto.sig.ecdsa.ecmath.exceptions.EllipticCurveException(Messages[4]);
				}
				length >>= 1;
				byte[] xBytes = new byte[length];
				byte[] yBytes = new byte[length];
				Array.Copy(aOctet, 1, xBytes, 0, xBytes.Length);
				x = BaseField.fromOctetToFieldElement(xBytes);
				Array.Copy(aOctet, xBytes.Length + 1, yBytes, 0, yBytes.Length);
				y = BaseField.fromOctetToFieldElement(yBytes);
			}
			if (!OwnerCurve.onCurve(x, y))
			{
				throw new gnu.crypto.sig.ecdsa.ecmath.exceptions.EllipticCurveException(Messages[7]);
			}
			return new BigInteger[2] { x, y };
		}

		[Throws(new string[] { "gnu.crypto.sig.ecdsa.ecmath.exceptions.EllipticCurveException" })]
		public virtual void addToThis(ECGNUPoint aElem)
		{
			if (!GetType().IsInstanceOfType(aElem))
			{
				throw new gnu.crypto.sig.ecdsa.ecmath.exceptions.EllipticCurveException(Messages[1]);
			}
			if (OwnerCurve != aElem.OwnerCurve)
			{
				if (!BaseField.equals(aElem.BaseField) || !OwnerCurve.onCurve(aElem.getAffineX(), aElem.getAffineY()))
				{
					throw new gnu.crypto.sig.ecdsa.ecmath.exceptions.EllipticCurveException(Messages[2]);
				}
			}
			_addToThis(aElem);
		}

		/// <summary>
		/// Reduces the scalar modulo aN when aN is given, then uses the bits of 3k and k as a NAF.
		/// Where 3k has a set bit and k does not, P is added; where k has one and 3k does not, P is
		/// subtracted. The top bit of 3k is covered by starting from P. Bit 0 is skipped because 3k
		/// and k always agree there. For k=7, 3k=21 (10101): 2P, then 4P, then 8P-P=7P.
		/// </summary>
		public virtual ECGNUPoint multiply(BigInteger aKatsayi, BigInteger aN)
		{
			BigInteger k;
			if (aN == null)
			{
				k = aKatsayi;
			}
			else
			{
				k = aKatsayi.mod(aN);
			}
			BigInteger k3 = k.add(k).add(k);
			ECGNUPoint result = (ECGNUPoint)clone();
			ECGNUPoint negated = negate();
			for (int i = k3.bitLength() - 2; i > 0; i--)
			{
				result.multiplyThisBy2();
				if (k3.testBit(i) && !k.testBit(i))
				{
					result._addToThis(this);
				}
				else if (!k3.testBit(i) && k.testBit(i))
				{
					result._addToThis(negated);
				}
			}
			return result;
		}

		public virtual void multiplyThisBy(BigInteger aKatsayi)
		{
			throw new java.lang.RuntimeException();
		}

		public virtual void multiplyThisBy(BigInteger aKatsayi, BigInteger aN)
		{
			throw new java.lang.RuntimeException();
		}

		/// <summary>
		/// XORs each character with a repeating five-value key and interns the result.
		/// </summary>
		private static string DecodeMessage(string text)
		{
			char[] chars = text.ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				int mask;
				switch (i % 5)
				{
				case 0:
					mask = 84;
					break;
				case 1:
					mask = 40;
					break;
				case 2:
					mask = 94;
					break;
				case 3:
					mask = 27;
					break;
				default:
					mask = 82;
					break;
				}
				chars[i] = (char)(chars[i] ^ mask);
			}
			return string.Intern(new string(chars));
		}

		/// <summary>
		/// Messages must be filled before Profiler is created, because the profiler's name is
		/// Messages[8].
		/// </summary>
		static ECGNUPoint()
		{
			Messages = new string[9]
			{
				DecodeMessage("\u0004G7u&zL;o7&E7u7\u001Ai\u00183;:\\\u0005Fr\u001A\u0004~Y;3a0o73M,;7x\u00087u&t_72htX,t08M3;3 \u00087u61P~"),
				DecodeMessage("\u001AG*;!5E;;&-X;;\";A0o"),
				DecodeMessage("\u0004G7u&tF1or;F~x'&^;"),
				DecodeMessage("\u0004G7u&tA=r<0M~"),
				DecodeMessage("\u0018M0|&<\u00087hr#Z1u5"),
				DecodeMessage("\u0004k~~ &G,;mk"),
				DecodeMessage("\u0004k~~ &G,"),
				DecodeMessage("\u0004G7u&tF1or;F~X'&^;"),
				DecodeMessage("")
			};
			Profiler = new tr.gov.galrebex.renvevik.raldevia.api.common.tools.Chronometer(Messages[8]);
			BigTwo = new BigInteger("2");
			BigThree = new BigInteger("3");
			BigFour = new BigInteger("4");
			BigEight = new BigInteger("8");
		}
	}
}
