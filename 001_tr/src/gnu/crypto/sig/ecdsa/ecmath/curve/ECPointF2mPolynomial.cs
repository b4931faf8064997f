/*
 * Models a point on an elliptic curve over a binary field in polynomial basis, kept in projective
 * coordinates where the affine x is X/Z^2 and the affine y is Y/Z^3. Addition and doubling both go
 * through AddPoints, which the copying add, the in-place add and negation build on. Coordinates
 * are turned back to affine only when asked, by inverting powers of Z. Point decompression solves
 * z^2 + z = beta, using a half trace when the field degree is odd and a randomized search, fed by
 * rastgeleSayi, when it is even.
 */
using java.lang;
using java.math;
using gnu.crypto.sig.ecdsa.ecmath.exceptions;
using gnu.crypto.sig.ecdsa.ecmath.field;
using gnu.crypto.util;
namespace gnu.crypto.sig.ecdsa.ecmath.curve
{
	public class ECPointF2mPolynomial : ECGNUPoint {
        /// <summary>
        /// Projective coordinates; _addToThis and negateThis replace these references in place,
        /// while the other operations build new points.
        /// </summary>
        private ElementF2mPolynomial mX;
        private ElementF2mPolynomial mY;
        private ElementF2mPolynomial mZ;
        /// <summary>
        /// Supplies PolynomialA and PolynomialB to the formulas, and PolynomialC, which the affine
        /// getters compare Z against.
        /// </summary>
        private readonly CurveF2m mCurve;
        /// <summary>
        /// Error texts, built once by the static constructor through Decode.
        /// </summary>
        private static readonly string[] Messages;

        static ECPointF2mPolynomial()
        {
            Messages = new string[]
            {
                Decode("Pe\u001D\u0014n>z\u0006Xvpe\u0004]nr*\u000BU|{yIRf{f\r\u0015"),
                Decode("7\0"),
                Decode(">*I"),
                Decode("Pe\u001D\u0014n>87Y/xc\u000CXk>i\u001CFy{+"),
                Decode("s*\0G/pe\u001D\u0014`znE\u0014l\u007FdIZ`j*\nUc}\u007F\u0005U{{*\u0001Ucx'\u001DFn}o"),
                Decode("peIG`r\u007F\u001D]`pyIQwwy\u001D")
            };
        }

        /// <summary>
        /// XORs each character with one of five keys picked by its position mod 5, so the keys
        /// repeat every five characters; running it twice gives back the input.
        /// </summary>
        private static string Decode(string text)
        {
            char[] chars = text.ToCharArray();
            for (int i = 0; i < chars.Length; i++)
            {
                int key;
                switch (i % 5)
                {
                    case 0:
                        key = 30;
                        break;
                    case 1:
                        key = 10;
                        break;
                    case 2:
                        key = 105;
                        break;
                    case 3:
                        key = 52;
                        break;
                    default:
                        key = 15;
                        break;
                }
                chars[i] = (char)(chars[i] ^ key);
            }
            return string.Intern(new string(chars));
        }

        /// <summary>
        /// Checks the curve and field kinds before any cast, then takes X and Y from the octet
        /// string and sets Z to one.
        /// </summary>
        public ECPointF2mPolynomial(gnu.crypto.sig.ecdsa.ecmath.curve.Curve aCurve, byte[] aOctet)
			: base(aCurve)
        {
			if (!(OwnerCurve is CurveF2m))
			{
				throw new EllipticCurveException(Messages[3]);
			}
			if (!(BaseField is FieldF2mPolynomial))
			{
				throw new EllipticCurveException(Messages[0]);
			}
			mCurve = (CurveF2m)OwnerCurve;
			BigInteger[] array = fromOctetString(aOctet);
			mX = new ElementF2mPolynomial((FieldF2mPolynomial)BaseField, array[0]);
			mY = new ElementF2mPolynomial((FieldF2mPolynomial)BaseField, array[1]);
			mZ = new ElementF2mPolynomial((FieldF2mPolynomial)BaseField, BigInteger.ONE);
		}

        /// <summary>
        /// With Z fixed at one, X and Y are stored as given.
        /// </summary>
        public ECPointF2mPolynomial(CurveF2m aCurve, BigInteger aX, BigInteger aY)
			: base(aCurve)
        {
			mCurve = aCurve;
			mX = new ElementF2mPolynomial((FieldF2mPolynomial)BaseField, aX);
			mY = new ElementF2mPolynomial((FieldF2mPolynomial)BaseField, aY);
			mZ = new ElementF2mPolynomial((FieldF2mPolynomial)BaseField, BigInteger.ONE);
			if (!(BaseField is FieldF2mPolynomial))
			{
				throw new EllipticCurveRuntimeException(Messages[0]);
			}
		}

        /// <summary>
        /// Takes Z as given, so clone and _add can carry projective results without any inversion.
        /// </summary>
        public ECPointF2mPolynomial(CurveF2m aCurve, BigInteger aX, BigInteger aY, BigInteger aZ)
			: base(aCurve)
        {
			mCurve = aCurve;
			mX = new ElementF2mPolynomial((FieldF2mPolynomial)BaseField, aX);
			mY = new ElementF2mPolynomial((FieldF2mPolynomial)BaseField, aY);
			mZ = new ElementF2mPolynomial((FieldF2mPolynomial)BaseField, aZ);
			if (!(BaseField is FieldF2mPolynomial))
			{
				throw new EllipticCurveRuntimeException(Messages[0]);
			}
		}

        private ElementF2mPolynomial[] AddPoints(ElementF2mPolynomial aX2, ElementF2mPolynomial aY2, ElementF2mPolynomial aZ2)
		{
			// Equal X and Z are taken to mean the same point, so it is doubled; a differing Y throws
			// instead of yielding the point at infinity.
			if (mX.equals(aX2) && mZ.equals(aZ2))
			{
				if (!mY.equals(aY2))
				{
					throw new IllegalArgumentException();
				}
				if (!mZ.equals(aZ2))
				{
					throw new IllegalArgumentException();
				}
				// Doubling: Z3 = X*Z^2, X3 = X^4 + b*Z^8 and Y3 = X3*(X^2 + Y*Z + X*Z^2) + X^4*Z3.
				ElementF2mPolynomial zSquared = mZ.Square();
				ElementF2mPolynomial xzSquared = mX.unsafeMultiply(zSquared);
				ElementF2mPolynomial doubledX = zSquared.Square().Square();
				doubledX.unsafeMultiplyThisBy(mCurve.PolynomialB);
				doubledX.unsafeAddToThis(mX.Square().Square());
				ElementF2mPolynomial sum = mX.Square();
				ElementF2mPolynomial xFourth = sum.Square();
				sum.unsafeAddToThis(mY.unsafeMultiply(mZ));
				sum.unsafeAddToThis(xzSquared);
				ElementF2mPolynomial doubledY = doubledX.unsafeMultiply(sum);
				xFourth.unsafeMultiplyThisBy(xzSquared);
				doubledY.unsafeAddToThis(xFourth);
				if (ECGNUPoint.ControlFlag)
				{
					throw new IllegalArgumentException();
				}
				return new ElementF2mPolynomial[] { doubledX, doubledY, xzSquared };
			}

			ECGNUPoint.Profiler.start();
			// U1 = X1*Z2^2 and U2 = X2*Z1^2; in characteristic two their sum h is zero exactly
			// when both affine x values match.
			ElementF2mPolynomial z1Power = mZ.Square();
			ElementF2mPolynomial z2Power = aZ2.Square();
			ElementF2mPolynomial u1 = mX.unsafeMultiply(z2Power);
			ElementF2mPolynomial h = aX2.unsafeMultiply(z1Power);
			z1Power.unsafeMultiplyThisBy(mZ);
			z2Power.unsafeMultiplyThisBy(aZ2);
			h.unsafeAddToThis(u1);
			if (h.getMElem().equals(BigInteger.ZERO))
			{
				// Calling again with this point's own coordinates makes the first branch match, so
				// the point is doubled.
				return AddPoints(mX, mY, mZ);
			}
			// These three steps turn z2Power into S1 = Y1*Z2^3 and z1Power into R = S1 + Y2*Z1^3.
			z2Power.unsafeMultiplyThisBy(mY);
			z1Power.unsafeMultiplyThisBy(aY2);
			z1Power.unsafeAddToThis(z2Power);
			ElementF2mPolynomial rSquared = z1Power.Square();
			// Z3 = h*Z1*Z2, and aTerm = a*Z3^2.
			ElementF2mPolynomial newZ = h.unsafeMultiply(mZ);
			newZ.unsafeMultiplyThisBy(aZ2);
			ElementF2mPolynomial aTerm = newZ.Square();
			aTerm.unsafeMultiplyThisBy(mCurve.PolynomialA);
			// hPower holds h^2 long enough to form h^2*U1, then becomes h^3, and z2Power turns
			// into h^3*S1.
			ElementF2mPolynomial hPower = h.Square();
			ElementF2mPolynomial newY = hPower.unsafeMultiply(u1);
			hPower.unsafeMultiplyThisBy(h);
			z2Power.unsafeMultiplyThisBy(hPower);
			// X3 = Z3*R + R^2 + h^3 + a*Z3^2, and then Y3 = (h^2*U1 + X3)*R + Z3*X3 + h^3*S1.
			ElementF2mPolynomial newX = newZ.unsafeMultiply(z1Power);
			newX.unsafeAddToThis(rSquared);
			newX.unsafeAddToThis(hPower);
			newX.unsafeAddToThis(aTerm);
			newY.unsafeAddToThis(newX);
			newY.unsafeMultiplyThisBy(z1Power);
			newY.unsafeAddToThis(newZ.unsafeMultiply(newX));
			newY.unsafeAddToThis(z2Power);
			ECGNUPoint.Profiler.stop();
			return new ElementF2mPolynomial[] { newX, newY, newZ };
		}

		public override object clone()
		{
			// Copies the raw projective values, so the copy keeps the same Z.
			return new ECPointF2mPolynomial(mCurve, mX.getMElem(), mY.getMElem(), mZ.getMElem());
		}

		public override void negateThis()
		{
			// On these curves -(x, y) = (x, x + y); with x = X/Z^2 and y = Y/Z^3 this gives Y' =
			// X*Z + Y, and X and Z stay unchanged.
			mY = mX.unsafeMultiply(mZ).unsafeAdd(mY);
		}

		public override BigInteger getAffineX()
		{
			// When Z equals PolynomialC, X is returned without any inversion; otherwise the result
			// is X/Z^2.
			if (mZ.equals(mCurve.PolynomialC))
			{
				return mX.getMElem();
			}
			return mX.unsafeMultiply(mZ.Square().inverse()).getMElem();
		}

        public override BigInteger getAffineY()
        {
			if (mZ.equals(mCurve.PolynomialC))
			{
				return mY.getMElem();
			}
			// Y/Z^3, where Z^3 is built as Z^2*Z so that only one inversion is needed.
			return mY.unsafeMultiply(mZ.Square().unsafeMultiply(mZ).inverse()).getMElem();
		}

        /// <summary>
        /// Returns a z with z^2 + z = aBeta. The other root is z + 1, which _convert uses to choose
        /// between the two.
        /// </summary>
        private ElementF2mPolynomial SolveQuadratic(ElementF2mPolynomial aBeta)
        {
			if ((((FieldF2mPolynomial)mCurve.CurveField).getMM() & 1) != 0)
			{
				ElementF2mPolynomial halfTrace = HalfTrace(aBeta);
				ElementF2mPolynomial check = halfTrace.unsafeMultiply(halfTrace).unsafeAdd(halfTrace);
				if (check.equals(aBeta))
				{
					return halfTrace;
				}
				throw new EllipticCurveException(Messages[5]);
			}
			// For even degree, each round draws a fresh random element, runs m - 1 squaring steps,
			// and returns the first z for which z^2 + z is nonzero.
			while (true)
			{
				int mm = ((FieldF2mPolynomial)mCurve.CurveField).getMM();
				ElementF2mPolynomial random = new ElementF2mPolynomial((FieldF2mPolynomial)BaseField, rastgeleSayi(mm));
				ElementF2mPolynomial w = random;
				ElementF2mPolynomial z = new ElementF2mPolynomial((FieldF2mPolynomial)BaseField, BigInteger.ZERO);
				for (int i = 1; i < mm; i++)
				{
					ElementF2mPolynomial wSquared = w.Square();
					z = z.Square().unsafeAdd(wSquared.unsafeMultiply(aBeta));
					w = wSquared.unsafeAdd(random);
					if (ECGNUPoint.ControlFlag)
					{
						break;
					}
				}
				ElementF2mPolynomial gamma = z.Square().unsafeAdd(z);
				if (!gamma.getMElem().equals(BigInteger.ZERO))
				{
					return z;
				}
			}
		}

        private ElementF2mPolynomial HalfTrace(ElementF2mPolynomial aElem)
        {
			int mm = ((FieldF2mPolynomial)mCurve.CurveField).getMM();
			if ((mm & 1) == 0)
			{
				throw new EllipticCurveException(Messages[4]);
			}
			// The half trace sums aElem^(4^i) for i from 0 to (m-1)/2. For m = 5, mm becomes 3,
			// and two passes give aElem^4 + aElem and then aElem^16 + aElem^4 + aElem.
			mm = mm + 1 >> 1;
			ElementF2mPolynomial result = new ElementF2mPolynomial(aElem);
			for (int i = 1; i < mm; i++)
			{
				// Squaring twice raises the value to the fourth power.
				result.unsafeMultiplyThisBy(result);
				result.unsafeMultiplyThisBy(result);
				result = result.unsafeAdd(aElem);
				if (ECGNUPoint.ControlFlag)
				{
					break;
				}
			}
			return result;
		}

        /// <summary>
        /// Draws ceil(aBitLen/8) random bytes as an unsigned number and retries until the value
        /// lies in [1, 2^aBitLen). For 163 bits, that is 21 bytes, or 168 bits, so any draw at or
        /// above 2^163 is thrown away.
        /// </summary>
        public static BigInteger rastgeleSayi(int aBitLen)
        {
			BigInteger shiftLeft = BigInteger.ONE.shiftLeft(aBitLen);
			int byteCount = aBitLen / 8 + (aBitLen % 8 == 0 ? 0 : 1);
			byte[] array = new byte[byteCount];
			BigInteger bigInteger;
			do
			{
				PRNG.nextBytes(array);
				bigInteger = new BigInteger(1, array);
			}
			while (bigInteger.compareTo(shiftLeft) >= 0 || bigInteger.compareTo(BigInteger.ONE) < 0);
			return bigInteger;
		}

        protected internal override ECGNUPoint _add(ECGNUPoint aElem)
        {
			// The argument must be an ECPointF2mPolynomial; its projective triple goes straight
			// into the formulas.
			ECPointF2mPolynomial other = (ECPointF2mPolynomial)aElem;
			ElementF2mPolynomial[] array = AddPoints(other.mX, other.mY, other.mZ);
			return new ECPointF2mPolynomial(mCurve, array[0].getMElem(), array[1].getMElem(), array[2].getMElem());
		}

        protected internal override void _addToThis(ECGNUPoint aElem)
        {
			ECPointF2mPolynomial other = (ECPointF2mPolynomial)aElem;
			ElementF2mPolynomial[] array = AddPoints(other.mX, other.mY, other.mZ);
			// Overwrites this point with the sum instead of allocating a new point.
			mX = array[0];
			mY = array[1];
			mZ = array[2];
		}

        public override ECGNUPoint negate()
        {
			// Negates a clone, which leaves this point unchanged.
			ECPointF2mPolynomial ecpointF2mPolynomial = (ECPointF2mPolynomial)clone();
			ecpointF2mPolynomial.negateThis();
			return ecpointF2mPolynomial;
		}

        public override bool equals(object aObject)
        {
			if (aObject == null || !(aObject is ECPointF2mPolynomial))
			{
				return false;
			}
			ECPointF2mPolynomial other = (ECPointF2mPolynomial)aObject;
			// Matching triples on the same curve are equal at once. Otherwise the points are
			// compared without inversion, by cross-multiplying: X1*Z2^2 = X2*Z1^2 and Y1*Z2^3 =
			// Y2*Z1^3.
			if (mX.equals(other.mX) && mY.equals(other.mY) && mZ.equals(other.mZ) && ((Curve)mCurve).equals(other.mCurve))
			{
				return true;
			}
			ElementF2mPolynomial zSquared = mZ.unsafeMultiply(mZ);
			ElementF2mPolynomial zCubed = mZ.unsafeMultiply(zSquared);
			ElementF2mPolynomial otherZSquared = other.mZ.unsafeMultiply(other.mZ);
			ElementF2mPolynomial otherZCubed = other.mZ.unsafeMultiply(otherZSquared);
			return mX.unsafeMultiply(otherZSquared).equals(other.mX.unsafeMultiply(zSquared))
				&& mY.unsafeMultiply(otherZCubed).equals(other.mY.unsafeMultiply(zCubed));
		}

        public override string toString()
        {
			// Writes the projective triple first and then the affine pair, which costs field
			// inversions.
			string text = new StringBuilder().append("(").append(mX.getMElem()).append(",").append(mY.getMElem()).append(",").append(mZ.getMElem()).append(Messages[1]).toString();
			text = new StringBuilder().append(text).append(Messages[2]).append(getAffineX()).append(",").append(getAffineY()).toString();
			return text;
		}

        protected internal override bool _ypTilda()
        {
			ElementF2mPolynomial elementF2mPolynomial = new ElementF2mPolynomial((FieldF2mPolynomial)BaseField, getAffineX());
			ElementF2mPolynomial elementF2mPolynomial2 = new ElementF2mPolynomial((FieldF2mPolynomial)BaseField, getAffineY());
			// The compression bit is bit 0 of y/x in affine terms.
			return elementF2mPolynomial2.unsafeMultiply(elementF2mPolynomial.inverse()).getMElem().testBit(0);
		}

        protected internal override BigInteger _convert(BigInteger aXP, int aYTilda)
        {
			// For x = 0 the curve equation reduces to y^2 = b. Raising b to 2^(m-1) takes its
			// square root, because squaring permutes the field.
			if (aXP.equals(BigInteger.ZERO))
			{
				return mCurve.PolynomialB.pow(new BigInteger("2").pow(((FieldF2mPolynomial)mCurve.CurveField).getMM() - 1)).getMElem();
			}
			ElementF2mPolynomial x = new ElementF2mPolynomial((FieldF2mPolynomial)BaseField, aXP);
			ElementF2mPolynomial xInverse = x.inverse2();
			// Dividing y^2 + xy = x^3 + ax^2 + b by x^2 with y = x*z gives z^2 + z = x + a +
			// b/x^2.
			ElementF2mPolynomial beta = x.unsafeAdd(mCurve.PolynomialA).unsafeAdd(mCurve.PolynomialB.unsafeMultiply(xInverse.unsafeMultiply(xInverse)));
			ElementF2mPolynomial z = SolveQuadratic(beta);
			int zTilda = z.getMElem().testBit(0) ? 1 : 0;
			// If the root's low bit differs from the requested one, the other root z + 1 is taken;
			// the point's y is then x*z.
			if (aYTilda != zTilda)
			{
				z = z.unsafeAdd(new ElementF2mPolynomial((FieldF2mPolynomial)BaseField, BigInteger.ONE));
			}
			return x.unsafeMultiply(z).getMElem();
		}
    }
}
