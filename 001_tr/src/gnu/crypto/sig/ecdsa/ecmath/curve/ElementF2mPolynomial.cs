namespace gnu.crypto.sig.ecdsa.ecmath.curve
{
	using BigInteger = java.math.BigInteger;
	using FieldF2mPolynomial = gnu.crypto.sig.ecdsa.ecmath.@field.FieldF2mPolynomial;

	/// <summary>
	/// An element of GF(2^m) in polynomial basis: bit i of the value is the coefficient of x^i,
	/// reduced by the field's reduction polynomial. The "unsafe" operations skip the check that
	/// both operands lie in the same field; the ...ThisBy / ...ToThis forms change this element.
	/// </summary>
	public class ElementF2mPolynomial : java.lang.Object
	{
		/// <summary>Process-wide switch the point arithmetic sets around timed sections; the arithmetic itself does not read it.</summary>
		public static bool TimingEnabled;

		private readonly FieldF2mPolynomial mField;
		private Org.BouncyCastle.Math.BigInteger mElem;

		public ElementF2mPolynomial(FieldF2mPolynomial aField, BigInteger aValue)
		{
			mField = aField;
			mElem = reduce(aValue.bc());
		}

		public ElementF2mPolynomial(ElementF2mPolynomial aOther)
		{
			mField = aOther.mField;
			mElem = aOther.mElem;
		}

		private ElementF2mPolynomial(FieldF2mPolynomial aField, Org.BouncyCastle.Math.BigInteger aValue)
		{
			mField = aField;
			mElem = aValue;
		}

		public virtual FieldF2mPolynomial getField() { return mField; }

		public virtual BigInteger getMElem() { return new BigInteger(mElem); }

		private int m() { return mField.getMM(); }

		private Org.BouncyCastle.Math.BigInteger reduce(Org.BouncyCastle.Math.BigInteger v)
		{
			var rp = mField.getMReductionP().bc();
			int m = this.m();
			while (v.BitLength > m)
				v = v.Xor(rp.ShiftLeft(v.BitLength - 1 - m));
			return v;
		}

		private Org.BouncyCastle.Math.BigInteger mul(Org.BouncyCastle.Math.BigInteger a, Org.BouncyCastle.Math.BigInteger b)
		{
			var r = Org.BouncyCastle.Math.BigInteger.Zero;
			int n = b.BitLength;
			for (int i = 0; i < n; i++)
				if (b.TestBit(i)) r = r.Xor(a.ShiftLeft(i));
			return reduce(r);
		}

		public virtual ElementF2mPolynomial unsafeAdd(ElementF2mPolynomial aOther) { return new ElementF2mPolynomial(mField, mElem.Xor(aOther.mElem)); }

		public virtual ElementF2mPolynomial unsafeAddToThis(ElementF2mPolynomial aOther) { mElem = mElem.Xor(aOther.mElem); return this; }

		public virtual ElementF2mPolynomial unsafeMultiply(ElementF2mPolynomial aOther) { return new ElementF2mPolynomial(mField, mul(mElem, aOther.mElem)); }

		public virtual ElementF2mPolynomial unsafeMultiplyThisBy(ElementF2mPolynomial aOther) { mElem = mul(mElem, aOther.mElem); return this; }

		public virtual ElementF2mPolynomial Square() { return new ElementF2mPolynomial(mField, mul(mElem, mElem)); }

		/// <summary>This element to the power e (square and multiply).</summary>
		public virtual ElementF2mPolynomial pow(BigInteger e)
		{
			var r = Org.BouncyCastle.Math.BigInteger.One;
			var b = mElem;
			var ex = e.bc();
			for (int i = 0; i < ex.BitLength; i++)
			{
				if (ex.TestBit(i)) r = mul(r, b);
				b = mul(b, b);
			}
			return new ElementF2mPolynomial(mField, r);
		}

		/// <summary>The multiplicative inverse (extended Euclid over GF(2)[x]); zero has none.</summary>
		public virtual ElementF2mPolynomial inverse()
		{
			if (mElem.SignValue == 0) throw new java.lang.ArithmeticException("Zero has no inverse");
			var u = mElem;
			var v = mField.getMReductionP().bc();
			var g1 = Org.BouncyCastle.Math.BigInteger.One;
			var g2 = Org.BouncyCastle.Math.BigInteger.Zero;
			while (!u.Equals(Org.BouncyCastle.Math.BigInteger.One))
			{
				int j = u.BitLength - v.BitLength;
				if (j < 0)
				{
					var t = u; u = v; v = t;
					t = g1; g1 = g2; g2 = t;
					j = -j;
				}
				u = u.Xor(v.ShiftLeft(j));
				g1 = g1.Xor(g2.ShiftLeft(j));
			}
			return new ElementF2mPolynomial(mField, reduce(g1));
		}

		/// <summary>The inverse as this^(2^m - 2) (Fermat).</summary>
		public virtual ElementF2mPolynomial inverse2()
		{
			return pow(mField.getMFieldSizeMinusTwo());
		}

		public virtual void negateThis() { }

		public override bool equals(object o)
		{
			return o is ElementF2mPolynomial e && mElem.Equals(e.mElem);
		}

		public override int hashCode() { return mElem.GetHashCode(); }

		public override string toString() { return mElem.ToString(16); }
	}
}
