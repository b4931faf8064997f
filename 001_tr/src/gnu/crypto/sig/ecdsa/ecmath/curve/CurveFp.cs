/*
 * Elliptic curve over a prime field. The constructor accepts only a FieldFp and otherwise throws
 * an EllipticCurveException. onCurve tests y^2 = x^3 + ax + b modulo the field size.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using java.math;
using gnu.crypto.sig.ecdsa.ecmath.@field;
using gnu.crypto.sig.ecdsa.ecmath.exceptions;

namespace gnu.crypto.sig.ecdsa.ecmath.curve
{
	public class CurveFp : Curve
	{
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static string fieldTypeMessage;

		/// <summary>
		/// Builds the error message once for the type. Each character is XOR-ed with a mask chosen
		/// by its index mod 5, and the result is interned.
		/// </summary>
		static CurveFp()
		{
			char[] chars = "\b\fn\vIf\u0013hBE#C|BM*\a:ND#\u000e\u007fE\\".ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				int mask;
				switch (i % 5)
				{
				case 0:
					mask = 70;
					break;
				case 1:
					mask = 99;
					break;
				case 2:
					mask = 26;
					break;
				case 3:
					mask = 43;
					break;
				default:
					mask = 40;
					break;
				}
				chars[i] = (char)(chars[i] ^ mask);
			}
			fieldTypeMessage = string.Intern(new string(chars));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "gnu.crypto.sig.ecdsa.ecmath.exceptions.EllipticCurveException" })]
		public CurveFp(Field aField, BigInteger aA, BigInteger aB)
			: base(aField, aA, aB)
		{
			if (!((object)CurveField is gnu.crypto.sig.ecdsa.ecmath.@field.FieldFp))
			{
				string s = fieldTypeMessage;
				throw new EllipticCurveException(s);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool onCurve(BigInteger aAffineX, BigInteger aAffineY)
		{
			// The field size serves as the modulus p for both sides of the equation.
			BigInteger mSize = CurveField.getMSize();
			// Both sides are computed as full integers and then reduced. For example, with p = 23,
			// a = 1 and b = 1, the point (3, 10) gives 100 mod 23 = 8 and 27 + 3 + 1 = 31 mod 23 =
			// 8, so the point is on the curve.
			if (aAffineY.pow(2).mod(mSize).compareTo(aAffineX.pow(3).add(CoefficientA.multiply(aAffineX)).add(CoefficientB).mod(mSize)) != 0)
			{
				return false;
			}
			return true;
		}
	}
}
