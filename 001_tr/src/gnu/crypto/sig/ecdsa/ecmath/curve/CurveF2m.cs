/*
 * Elliptic curve over a binary field in polynomial basis. The constructor rejects any other field
 * type with an EllipticCurveException, then wraps a, b and the constant 1 as field elements.
 * onCurve converts the given coordinates into field elements and tests y^2 + xy = x^3 + ax^2 + b.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using java.math;
using gnu.crypto.sig.ecdsa.ecmath.@field;
using gnu.crypto.sig.ecdsa.ecmath.exceptions;

namespace gnu.crypto.sig.ecdsa.ecmath.curve
{
	public class CurveF2m : Curve
	{
		[Modifiers(Modifiers.Final)]
		internal ElementF2mPolynomial PolynomialA;

		[Modifiers(Modifiers.Final)]
		internal ElementF2mPolynomial PolynomialB;

		[Modifiers(Modifiers.Final)]
		internal ElementF2mPolynomial PolynomialC;

		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static string fieldTypeMessage;

		/// <summary>
		/// Builds the error message once for the type. Each character is XOR-ed with a mask chosen
		/// by its index mod 5, and the result is interned.
		/// </summary>
		static CurveF2m()
		{
			char[] chars = "\n2\u001b#@d-\u001djL!}\tjD(9OfM!0\nmU".ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				int mask;
				switch (i % 5)
				{
				case 0:
					mask = 68;
					break;
				case 1:
					mask = 93;
					break;
				case 2:
					mask = 111;
					break;
				case 3:
					mask = 3;
					break;
				default:
					mask = 33;
					break;
				}
				chars[i] = (char)(chars[i] ^ mask);
			}
			fieldTypeMessage = string.Intern(new string(chars));
		}

		[Throws(new string[] { "gnu.crypto.sig.ecdsa.ecmath.exceptions.EllipticCurveException" })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public CurveF2m(Field aField, BigInteger aA, BigInteger aB)
			: base(aField, aA, aB)
		{
			// Checks the field stored by the base constructor. On failure, none of the polynomial
			// elements are created.
			if (!((object)CurveField is gnu.crypto.sig.ecdsa.ecmath.@field.FieldF2mPolynomial))
			{
				string s = fieldTypeMessage;
				throw new EllipticCurveException(s);
			}
			this.PolynomialA = new ElementF2mPolynomial((gnu.crypto.sig.ecdsa.ecmath.@field.FieldF2mPolynomial)(object)aField, aA);
			this.PolynomialB = new ElementF2mPolynomial((gnu.crypto.sig.ecdsa.ecmath.@field.FieldF2mPolynomial)(object)aField, aB);
			// Field element for the constant 1.
			this.PolynomialC = new ElementF2mPolynomial((gnu.crypto.sig.ecdsa.ecmath.@field.FieldF2mPolynomial)(object)aField, BigInteger.ONE);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool onCurve(BigInteger aAffineX, BigInteger aAffineY)
		{
			// The constructor's type check guarantees these casts succeed on any instance that was
			// fully constructed.
			ElementF2mPolynomial element = new ElementF2mPolynomial((gnu.crypto.sig.ecdsa.ecmath.@field.FieldF2mPolynomial)(object)CurveField, aAffineX);
			ElementF2mPolynomial element2 = new ElementF2mPolynomial((gnu.crypto.sig.ecdsa.ecmath.@field.FieldF2mPolynomial)(object)CurveField, aAffineY);
			// x squared is computed once and reused for both x^3 and a·x^2.
			ElementF2mPolynomial obj = element.unsafeMultiply(element);
			// Left side of the binary-curve equation: y·y + x·y.
			ElementF2mPolynomial leftSide = element2.unsafeMultiply(element2).unsafeAdd(element.unsafeMultiply(element2));
			// Right side: x^2·x + a·x^2 + b.
			ElementF2mPolynomial elementF2mPolynomial = obj.unsafeMultiply(element).unsafeAdd(PolynomialA.unsafeMultiply(obj)).unsafeAdd(PolynomialB);
			return leftSide.equals(elementF2mPolynomial);
		}
	}
}
