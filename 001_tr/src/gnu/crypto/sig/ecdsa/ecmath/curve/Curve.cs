/*
 * Abstract base for the elliptic curves here. It extends java.security.spec.EllipticCurve and
 * keeps the field, coefficients a and b, and an optional seed in its own fields. The getM*
 * accessors and the EllipticCurve overrides both return these fields. Protected properties expose
 * the same fields to subclasses. Each subclass supplies onCurve for its field type, while equality
 * and hashing use the field and both coefficients but not the seed.
 */
using gnu.crypto.sig.ecdsa.ecmath.@field;
using java.math;
using java.security.spec;
using IKVM.Attributes;
using System;
using System.Runtime.CompilerServices;

namespace gnu.crypto.sig.ecdsa.ecmath.curve
{
	public abstract class Curve : EllipticCurve
	{
		internal Field CurveField;

		internal BigInteger CoefficientA;

		internal BigInteger CoefficientB;

		/// <summary>
		/// Null when the curve is built with the three-argument constructor.
		/// </summary>
		internal byte[] Seed;

		public virtual Field getMField()
		{
			return this.CurveField;
		}

		public virtual BigInteger getMA()
		{
			return this.CoefficientA;
		}

		public virtual BigInteger getMB()
		{
			return this.CoefficientB;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Curve(Field aField, BigInteger aA, BigInteger aB)
			: base((ECField)aField, aA, aB)
		{
			this.CoefficientA = aA;
			this.CoefficientB = aB;
			this.CurveField = aField;
			this.Seed = null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Curve(Field aField, BigInteger aA, BigInteger aB, byte[] aSeed)
			: base((ECField)aField, aA, aB)
		{
			this.CoefficientA = aA;
			this.CoefficientB = aB;
			this.CurveField = aField;
			this.Seed = aSeed;
		}

		public override ECField getField()
		{
			return this.CurveField;
		}

		public override BigInteger getA()
		{
			return this.CoefficientA;
		}

		public override BigInteger getB()
		{
			return this.CoefficientB;
		}

		public override byte[] getSeed()
		{
			return this.Seed;
		}

		/// <summary>
		/// Accepts only objects of this object's runtime class or a subclass of it. So when one
		/// curve's class derives from the other's, a.equals(b) and b.equals(a) can give different
		/// results.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool equals(object aObject)
		{
			if (aObject == null)
			{
				return false;
			}
			if (!java.lang.Object.instancehelper_getClass(this).isInstance(aObject))
			{
				return false;
			}
			Curve curve = (Curve)aObject;
			if (!curve.CurveField.equals(this.CurveField))
			{
				return false;
			}
			if (!curve.CoefficientA.equals(this.CoefficientA))
			{
				return false;
			}
			if (!curve.CoefficientB.equals(this.CoefficientB))
			{
				return false;
			}
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int hashCode()
		{
			// XOR of the field and coefficient hashes. Like equals, it leaves out the seed, so
			// curves that differ only in seed hash alike.
			return this.CurveField.hashCode() ^ this.CoefficientA.hashCode() ^ this.CoefficientB.hashCode();
		}

		/// <summary>
		/// Protected alias of CurveField. The setter is private, so subclasses can read the value
		/// through this property but cannot replace it. The same holds for mA, mB and mSeed below.
		/// </summary>
		[Modifiers(Modifiers.Protected | Modifiers.Final)]
		protected internal Field mField
		{
			[HideFromJava]
			get
			{
				return CurveField;
			}
			[HideFromJava]
			private set
			{
				CurveField = value;
			}
		}

		[Modifiers(Modifiers.Protected | Modifiers.Final)]
		protected internal BigInteger mA
		{
			[HideFromJava]
			get
			{
				return CoefficientA;
			}
			[HideFromJava]
			private set
			{
				CoefficientA = value;
			}
		}

		[Modifiers(Modifiers.Protected | Modifiers.Final)]
		protected internal BigInteger mB
		{
			[HideFromJava]
			get
			{
				return CoefficientB;
			}
			[HideFromJava]
			private set
			{
				CoefficientB = value;
			}
		}

		[Modifiers(Modifiers.Protected | Modifiers.Final)]
		protected internal byte[] mSeed
		{
			[HideFromJava]
			get
			{
				return Seed;
			}
			[HideFromJava]
			private set
			{
				Seed = value;
			}
		}

		/// <summary>
		/// Each field type implements this check on affine coordinates.
		/// </summary>
		public abstract bool onCurve(BigInteger aAffineX, BigInteger aAffineY);
	}
}
