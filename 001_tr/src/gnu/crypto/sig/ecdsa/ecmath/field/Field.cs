using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;
using ikvm.@internal;

namespace gnu.crypto.sig.ecdsa.ecmath.field
{
	/// <summary>
	/// Base for finite fields. Each constructed instance registers itself in a table keyed by its
	/// size, which the subclasses' getInstance methods consult.
	/// </summary>
	public abstract class Field : java.lang.Object, java.security.spec.ECField
	{
		/// <summary>
		/// One table shared by every subclass, keyed only by the size value.
		/// </summary>
		internal static java.util.Hashtable InstanceCache;

		internal java.math.BigInteger FieldSize;

		internal java.math.BigInteger FieldSizeMinusOne;

		public virtual java.math.BigInteger getMSize()
		{
			return FieldSize;
		}

		public override bool equals(object aObject)
		{
			// Requires the other object to be an instance of this object's runtime class and to
			// have the same size. Subclasses add their own checks on top.
			if (aObject != null && java.lang.Object.instancehelper_getClass((object)this).isInstance(aObject) && (aObject == (object)this || ((Field)aObject).FieldSize.equals((object)FieldSize)))
			{
				return true;
			}
			return false;
		}

		public override int hashCode()
		{
			return FieldSize.hashCode();
		}

		/// <summary>
		/// Constructs an instance of a prime finite field of
		/// <code>aSize=p (=2^m)</code> elements . The constructor registers this
		/// instance in <code>INSTANCES</code>.
		/// </summary>
		/// <param name="aSize">
		/// <b>p</b> or <b>2<sup>m</sup></b>, the field size.
		/// </param>
		protected internal Field(java.math.BigInteger aSize)
		{
			FieldSize = aSize;
			FieldSizeMinusOne = FieldSize.subtract(java.math.BigInteger.ONE);
			// Registering here lets getInstance find this object next time. Constructing again
			// with the same size replaces the earlier entry.
			InstanceCache.put((object)aSize, (object)this);
		}

		/// <summary>
		/// Returns the minimum number of bits capable of representing all the
		/// elements in this field. Note that degree is not the same as the number
		/// of elements of the field, it's the number of bits, hence <code>Field</code>
		/// represents <code>GF(2<sup>Degree</sup>)</code>.
		/// </summary>
		/// <returns>the degree of this finite field.</returns>
		public virtual int getFieldSize()
		{
			// Bits needed for the largest element, p-1. For size 2^163 this is 163.
			return FieldSizeMinusOne.bitLength();
		}

		/// <summary>
		/// Interpret a byte array as an element of this field.
		/// <br>
		/// See Certicom Research, SEC 1: Elliptic Curve Cryptography,
		/// Section 2.3.7</br>
		/// </summary>
		/// <param name="barr">a byte array representing a field element.</param>
		/// <returns>
		/// the field element which is derived from the input octet stream.
		/// </returns>
		public abstract java.math.BigInteger fromOctetToFieldElement(byte[] barr);

		static Field()
		{
			InstanceCache = new java.util.Hashtable();
		}

		[Modifiers(Modifiers.Protected | Modifiers.Static | Modifiers.Final)]
		protected internal static java.util.Hashtable INSTANCES
		{
			[HideFromJava]
			get
			{
				return InstanceCache;
			}
		}

		[Modifiers(Modifiers.Protected | Modifiers.Final)]
		protected internal java.math.BigInteger mSize
		{
			[HideFromJava]
			get
			{
				return FieldSize;
			}
			[HideFromJava]
			private set
			{
				FieldSize = value;
			}
		}

		[Modifiers(Modifiers.Protected | Modifiers.Final)]
		protected internal java.math.BigInteger mFieldSizeMinusOne
		{
			[HideFromJava]
			get
			{
				return FieldSizeMinusOne;
			}
			[HideFromJava]
			private set
			{
				FieldSizeMinusOne = value;
			}
		}
	}
}
