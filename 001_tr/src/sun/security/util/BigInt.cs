/*
 * Holds an integer as a private copy of its unsigned big-endian bytes. The byte-array constructor
 * copies the array it takes in, and toByteArray copies the array it hands out, so neither side can
 * change the other's bytes. toBigInteger reads the same bytes as a non-negative magnitude. The
 * string form and hash code both go through FormatValue, and Equals(object) filters out anything
 * that is not a BigInt before passing it to equals(BigInt).
 */
namespace sun.security.util
{
	public sealed class BigInt : java.lang.Object
	{
		/// <summary>
		/// Magnitude bytes, most significant first, owned by this instance alone.
		/// </summary>
		private byte[] value;

		private string FormatValue()
		{
			throw new java.lang.NoSuchFieldError("sun.security.util.DerOutputStream.c");
		}

		public bool equals(sun.security.util.BigInt other)
		{
			throw new java.lang.NoSuchFieldError("sun.security.util.DerOutputStream.c");
		}

		/// <summary>
		/// Returns a copy of internal data.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public byte[] toByteArray()
		{
			// Clone gives a fresh array of the same length, so a caller writing into the result
			// leaves this value unchanged.
			return (byte[])this.value.Clone();
		}

		/// <summary>
		/// Constructs a BigInt from the specified <code>byte</code> array.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public BigInt(byte[] data)
		{
			// A null array fails here with a NullReferenceException, and because the bytes are
			// copied, later changes the caller makes to data do not reach this object.
			this.value = (byte[])data.Clone();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public BigInt(java.math.BigInteger i)
		{
			throw new java.lang.NoSuchFieldError("sun.security.util.DerOutputStream.c");
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public BigInt(int i)
		{
			throw new java.lang.NoSuchFieldError("sun.security.util.DerOutputStream.c");
		}

		public int toInt()
		{
			throw new java.lang.NoSuchFieldError("sun.security.util.DerOutputStream.c");
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override string ToString()
		{
			return FormatValue();
		}

		/// <summary>
		/// Returns a BigInteger corresponding to this BigInt.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public java.math.BigInteger toBigInteger()
		{
			// Signum 1 makes the bytes an unsigned magnitude: {0xFF} yields 255 rather than -1,
			// and an empty array yields zero.
			return new java.math.BigInteger(1, this.value);
		}

		/// <summary>
		/// Returns true iff this object has the same value as the parameter.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override bool Equals(object other)
		{
			// A null argument fails the type test, so Equals(null) returns false without reaching
			// equals.
			if (other is sun.security.util.BigInt)
			{
				return this.equals((sun.security.util.BigInt)other);
			}
			return false;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override int GetHashCode()
		{
			// Hashes the same text that ToString returns, so two values that format alike get
			// equal hash codes.
			return java.lang.String.instancehelper_hashCode(this.FormatValue());
		}
	}
}
