/*
 * Implements elliptic-curve points over a prime field, stored in Jacobian projective coordinates
 * so that point addition needs no modular inverse. _add and _addToThis pass the other point's X,
 * Y, Z to _produceProjectivePointAdd, which picks either the doubling or the general addition
 * formulas. Modular inverses are needed only when getAffineX and getAffineY convert back to affine
 * form, and equals and toString rely on them. _convert and _ypTilda work with the parity of affine
 * y, which lets a y value be recovered from x and one bit.
 */
using System;
using IKVM.Attributes;
namespace gnu.crypto.sig.ecdsa.ecmath.curve
{
  public class ECPointFp : ECGNUPoint
  {
    /// <summary>
    /// With its value 1, _add and _addToThis both take the projective-coordinate branch.
    /// </summary>
    private const Int32 PAIR = 1;
    
    /// <summary>
    /// Jacobian coordinates: the affine point is (X/Z², Y/Z³) mod p, so a Z of 1 means X and Y are
    /// already affine.
    /// </summary>
    internal java.math.BigInteger CoordX;
    
    internal java.math.BigInteger CoordY;
    
    internal java.math.BigInteger CoordZ;
    
    /// <summary>
    /// Filled once by the static constructor. toString uses entries 0 and 1, and the octet
    /// constructor's exception message uses entry 2.
    /// </summary>
    private static string[] Messages;
    
    public static void ResetStatics()
    {
    }

    static ECPointFp()
    {
      string[] messages = new string[3];
      messages[0] = Decode(":\u000F.");
      messages[1] = Decode("3%");
      messages[2] = Decode("T@zU.:_|\u001C\"\u007F\u000Fh\u001C*vK.\u0016:hYkT");
      Messages = messages;
    }
    
    /// <summary>
    /// Each character is XORed with a key that repeats every five positions; for example, index 7
    /// uses KeyAt(2). The result is interned.
    /// </summary>
    private static string Decode(string encoded)
    {
      char[] chars = encoded.ToCharArray();
      for (int index = 0; index < chars.Length; index++)
      {
        chars[index] = (char)(chars[index] ^ KeyAt(index % 5));
      }
      return string.Intern(new string(chars));
    }
    
    /// <summary>
    /// Only positions 0 to 4 reach this method, because Decode reduces the index modulo 5, so
    /// position 4 is the only one that takes the default branch.
    /// </summary>
    private static int KeyAt(int position)
    {
      switch (position)
      {
      case 0:
        return 26;
      case 1:
        return 47;
      case 2:
        return 14;
      case 3:
        return 117;
      default:
        return 79;
      }
    }
    
    [Throws(new string[] { "gnu.crypto.sig.ecdsa.ecmath.exceptions.EllipticCurveException" })]
    public ECPointFp(Curve aCurve, byte[] aOctet)
      : base(aCurve)
    {
      // The two decoded values are taken as affine x and y, and Z is set to 1 to match.
      java.math.BigInteger[] array = fromOctetString(aOctet);
      CoordX = array[0];
      CoordY = array[1];
      CoordZ = java.math.BigInteger.ONE;
      // Construction fails for any curve that is not a CurveFp, because all the arithmetic here
      // needs the prime modulus of a prime field.
      if (!(aCurve is CurveFp))
      {
        throw new gnu.crypto.sig.ecdsa.ecmath.exceptions.EllipticCurveException(Messages[2]);
      }
    }
    
    public ECPointFp(CurveFp aCurve, java.math.BigInteger aX, java.math.BigInteger aY)
      : base(aCurve)
    {
      CoordX = aX;
      CoordY = aY;
      CoordZ = java.math.BigInteger.ONE;
    }
    
    /// <summary>
    /// The caller's Z is stored as given and is not normalized, so equal points can hold different
    /// triples.
    /// </summary>
    public ECPointFp(CurveFp aCurve, java.math.BigInteger aX, java.math.BigInteger aY, java.math.BigInteger aZ)
      : base(aCurve)
    {
      CoordX = aX;
      CoordY = aY;
      CoordZ = aZ;
    }
    
    /// <summary>
    /// Adds the point (X2, Y2, Z2) to this one and returns {X, Y, Z}; equal affine x values are
    /// treated as doubling.
    /// </summary>
    private java.math.BigInteger[] _produceProjectivePointAdd(java.math.BigInteger aBigInteger, java.math.BigInteger anotherBigInteger, java.math.BigInteger anotherBigInteger2)
    {
      // Example with p = 23: this point has X = 4, Z = 1 and the other has X2 = 16, Z2 = 2. Then
      // 4·4 = 16 and 16·1 = 16, so the x values match and the doubling branch runs. Both forms
      // give the affine x 16·4⁻¹ ≡ 4.
      java.math.BigInteger mSize = BaseField.getMSize();
      java.math.BigInteger resultX;
      java.math.BigInteger resultY;
      java.math.BigInteger resultZ;
      // Coordinates are compared over a common denominator, so two forms of one point with
      // different Z take the doubling branch.
      if (CoordX.multiply(anotherBigInteger2.multiply(anotherBigInteger2)).mod(mSize).equals((object)aBigInteger.multiply(CoordZ.multiply(CoordZ)).mod(mSize)))
      {
        // Equal x with different y is rejected here rather than computed.
        if (!CoordY.multiply(anotherBigInteger2.pow(3)).mod(mSize).equals((object)anotherBigInteger.multiply(CoordZ.pow(3)).mod(mSize)))
        {
          throw new java.lang.IllegalArgumentException();
        }
        // Doubling uses only this point's coordinates, which is valid because the other point is
        // the same point: S = 4XY², M = 3X² + aZ⁴, X' = M² − 2S, Y' = M(S − X') − 8Y⁴, Z' = 2YZ.
        java.math.BigInteger ySquared = CoordY.multiply(CoordY).mod(mSize);
        java.math.BigInteger zSquared = CoordZ.multiply(CoordZ).mod(mSize);
        java.math.BigInteger s = CoordX.multiply(ySquared).shiftLeft(2).mod(mSize);
        java.math.BigInteger xSquared = CoordX.multiply(CoordX).mod(mSize);
        java.math.BigInteger m = xSquared.shiftLeft(1).add(xSquared).add(OwnerCurve.CoefficientA.multiply(zSquared).mod(mSize).multiply(zSquared).mod(mSize)).mod(mSize);
        resultX = m.multiply(m).mod(mSize).subtract(s.shiftLeft(1)).mod(mSize);
        java.math.BigInteger yFourth = ySquared.multiply(ySquared).mod(mSize).shiftLeft(3).mod(mSize);
        resultY = m.multiply(s.subtract(resultX).mod(mSize)).subtract(yFourth).mod(mSize);
        resultZ = CoordY.multiply(CoordZ).mod(mSize).shiftLeft(1).mod(mSize);
      }
      else
      {
        // General addition: U1 = X1·Z2², U2 = X2·Z1², S1 = Y1·Z2³, S2 = Y2·Z1³, H = U2 − U1, R =
        // S2 − S1. Then X3 = R² − H³ − 2U1H², Y3 = R(U1H² − X3) − S1H³, and Z3 = Z1·Z2·H.
        java.math.BigInteger zSquared = CoordZ.multiply(CoordZ).mod(mSize);
        java.math.BigInteger otherZSquared = anotherBigInteger2.multiply(anotherBigInteger2).mod(mSize);
        java.math.BigInteger u1 = CoordX.multiply(otherZSquared).mod(mSize);
        java.math.BigInteger u2 = aBigInteger.multiply(zSquared).mod(mSize);
        java.math.BigInteger s1 = CoordY.multiply(otherZSquared).multiply(anotherBigInteger2).mod(mSize);
        java.math.BigInteger s2 = anotherBigInteger.multiply(zSquared).multiply(CoordZ).mod(mSize);
        java.math.BigInteger h = u2.subtract(u1).mod(mSize);
        java.math.BigInteger r = s2.subtract(s1).mod(mSize);
        java.math.BigInteger hSquared = h.multiply(h).mod(mSize);
        // hCubed is left unreduced here; the final mod on resultX and the mod after multiplying by
        // s1 bring it back into range.
        java.math.BigInteger hCubed = hSquared.multiply(h);
        java.math.BigInteger u1HSquared = hSquared.multiply(u1).mod(mSize);
        resultX = r.multiply(r).subtract(hCubed).subtract(u1HSquared.shiftLeft(1).mod(mSize)).mod(mSize);
        resultY = r.multiply(u1HSquared.subtract(resultX)).mod(mSize).subtract(hCubed.multiply(s1).mod(mSize)).mod(mSize);
        resultZ = CoordZ.multiply(anotherBigInteger2).mod(mSize).multiply(h).mod(mSize);
      }
      return new java.math.BigInteger[3] { resultX, resultY, resultZ };
    }
    
    /// <summary>
    /// Affine addition: the slope λ is the chord slope (y2 − y1)/(x2 − x1), or the tangent slope
    /// (3x² + a)/(2y) when x matches. Then x3 = λ² − x1 − x2 and y3 = λ(x1 − x3) − y1.
    /// </summary>
    private java.math.BigInteger[] _producePointAdd(java.math.BigInteger aBigInteger, java.math.BigInteger anotherBigInteger)
    {
      java.math.BigInteger affineX = getAffineX();
      java.math.BigInteger affineY = getAffineY();
      java.math.BigInteger mSize = BaseField.getMSize();
      java.math.BigInteger bigInteger2;
      java.math.BigInteger bigInteger3;
      if (affineX.equals((object)aBigInteger))
      {
        if (!affineY.equals((object)anotherBigInteger))
        {
          throw new java.lang.IllegalArgumentException();
        }
        java.math.BigInteger bigInteger = affineX.multiply(affineX).mod(mSize);
        bigInteger2 = bigInteger.add(bigInteger).add(bigInteger).add(OwnerCurve.CoefficientA).mod(mSize);
        bigInteger3 = affineY.add(affineY).mod(mSize);
      }
      else
      {
        bigInteger2 = anotherBigInteger.subtract(affineY).mod(mSize);
        bigInteger3 = aBigInteger.subtract(affineX).mod(mSize);
      }
      java.math.BigInteger bigInteger6 = bigInteger2.multiply(bigInteger3.modInverse(mSize)).remainder(mSize);
      java.math.BigInteger bigInteger7 = bigInteger6.multiply(bigInteger6).mod(mSize).subtract(affineX).subtract(aBigInteger)
	.mod(mSize);
      java.math.BigInteger bigInteger8 = bigInteger6.multiply(affineX.subtract(bigInteger7).mod(mSize)).subtract(affineY).mod(mSize);
      return new java.math.BigInteger[2] { bigInteger7, bigInteger8 };
    }
    
    /// <summary>
    /// Computes X · (Z²)⁻¹ mod p. A Z that is 0 mod p has no inverse, and BigInteger.modInverse
    /// throws ArithmeticException.
    /// </summary>
    public override java.math.BigInteger getAffineX()
    {
      java.math.BigInteger mSize = BaseField.getMSize();
      return CoordX.multiply(CoordZ.multiply(CoordZ).modInverse(mSize)).mod(mSize);
    }
    
    public override java.math.BigInteger getAffineY()
    {
      java.math.BigInteger mSize = BaseField.getMSize();
      return CoordY.multiply(CoordZ.multiply(CoordZ).mod(mSize).multiply(CoordZ).modInverse(mSize)).mod(mSize);
    }
    
    /// <summary>
    /// The copy shares the same immutable BigInteger values, so later reassignment of fields in
    /// either point does not affect the other.
    /// </summary>
    public override object clone()
    {
      return new ECPointFp((CurveFp)OwnerCurve, CoordX, CoordY, CoordZ);
    }
    
    /// <summary>
    /// This point is left unchanged, and the returned point's Z is generally not 1.
    /// </summary>
    protected internal override ECGNUPoint _add(ECGNUPoint aElem)
    {
      ECPointFp eCPointFp = (ECPointFp)aElem;
      if (PAIR == 1)
      {
        java.math.BigInteger[] sum = _produceProjectivePointAdd(eCPointFp.CoordX, eCPointFp.CoordY, eCPointFp.CoordZ);
        return new ECPointFp((CurveFp)OwnerCurve, sum[0], sum[1], sum[2]);
      }
      java.math.BigInteger[] producePointAdd = _producePointAdd(aElem.getAffineX(), aElem.getAffineY());
      return new ECPointFp((CurveFp)OwnerCurve, producePointAdd[0], producePointAdd[1]);
    }
    
    /// <summary>
    /// Overwrites all three coordinates in place, so the other point's values are read before any
    /// field changes.
    /// </summary>
    protected internal override void _addToThis(ECGNUPoint aElem)
    {
      ECPointFp eCPointFp = (ECPointFp)aElem;
      if (PAIR == 1)
      {
        java.math.BigInteger[] sum = _produceProjectivePointAdd(eCPointFp.CoordX, eCPointFp.CoordY, eCPointFp.CoordZ);
        CoordX = sum[0];
        CoordY = sum[1];
        CoordZ = sum[2];
        return;
      }
      java.math.BigInteger[] producePointAdd = _producePointAdd(aElem.getAffineX(), aElem.getAffineY());
      CoordX = producePointAdd[0];
      CoordY = producePointAdd[1];
      CoordZ = java.math.BigInteger.ONE;
    }
    
    /// <summary>
    /// Negating Y gives the inverse point (x, −y). The value is not reduced here and may be
    /// negative until a later mod.
    /// </summary>
    public override ECGNUPoint negate()
    {
      ECPointFp eCPointFp = (ECPointFp)clone();
      eCPointFp.CoordY = eCPointFp.CoordY.negate();
      return eCPointFp;
    }
    
    public override void negateThis()
    {
      CoordY = CoordY.negate();
    }
    
    /// <summary>
    /// Returns the parity of affine y, which is the same bit that _convert takes as aYTilda.
    /// </summary>
    protected internal override bool _ypTilda()
    {
      return getAffineY().testBit(0);
    }
    
    [Throws(new string[] { "gnu.crypto.sig.ecdsa.ecmath.exceptions.EllipticCurveException" })]
    protected internal override java.math.BigInteger _convert(java.math.BigInteger aXP, int aYTilda)
    {
      java.math.BigInteger mSize = BaseField.getMSize();
      java.math.BigInteger coefficientA = OwnerCurve.CoefficientA;
      java.math.BigInteger coefficientB = OwnerCurve.CoefficientB;
      // alpha = x³ + ax + b mod p, the right-hand side of the curve equation, and beta is one of
      // its square roots.
      java.math.BigInteger alpha = aXP.pow(3).remainder(mSize).add(coefficientA.multiply(aXP)).add(coefficientB).remainder(mSize);
      java.math.BigInteger beta = gnu.crypto.util.Prime.modPrimeSqrt(alpha, mSize);
      int betaBit = beta.testBit(0) ? 1 : 0;
      // For odd p, beta and p − beta have opposite parity. For example, if beta = 3 and aYTilda =
      // 0, the result is p − 3, which is even.
      if (betaBit == aYTilda)
      {
        return beta;
      }
      return mSize.subtract(beta);
    }
    
    public override bool equals(object aObject)
    {
      if (aObject == null || !(aObject is ECPointFp))
      {
        return false;
      }
      ECPointFp eCPointFp = (ECPointFp)aObject;
      // Identical triples are accepted at once without any field arithmetic.
      if (CoordX.equals((object)eCPointFp.CoordX) && CoordY.equals((object)eCPointFp.CoordY) && CoordZ.equals((object)eCPointFp.CoordZ))
      {
        return true;
      }
      java.math.BigInteger mSize = BaseField.getMSize();
      // Points whose fields have different moduli are never equal.
      if (!mSize.equals((object)eCPointFp.BaseField.getMSize()))
      {
        return false;
      }
      // Cross-multiplication compares X1·Z2² with X2·Z1² and Y1·Z2³ with Y2·Z1³, so two Jacobian
      // forms of one affine point are equal without any inversion.
      java.math.BigInteger zSquared = CoordZ.multiply(CoordZ).mod(mSize);
      java.math.BigInteger zCubed = CoordZ.multiply(zSquared).mod(mSize);
      java.math.BigInteger otherZSquared = eCPointFp.CoordZ.multiply(eCPointFp.CoordZ).mod(mSize);
      java.math.BigInteger otherZCubed = eCPointFp.CoordZ.multiply(otherZSquared).mod(mSize);
      return CoordX.multiply(otherZSquared).mod(mSize).equals((object)eCPointFp.CoordX.multiply(zSquared).mod(mSize))
        && CoordY.multiply(otherZCubed).mod(mSize).equals((object)eCPointFp.CoordY.multiply(zCubed).mod(mSize));
    }
    
    public override string toString()
    {
      // First appends the raw projective triple and Messages[1], then Messages[0] followed by the
      // affine pair. Computing the affine pair calls modInverse, so a Z that is 0 mod p makes this
      // method throw.
      string text = new java.lang.StringBuilder().append("(").append(CoordX).append(",").append(CoordY).append(",")
	.append(CoordZ)
	.append(Messages[1])
	.toString();
      text = new java.lang.StringBuilder().append(text).append(Messages[0]).append(getAffineX()).append(",")
	.append(getAffineY())
	.toString();
      return text;
    }
  }
}
