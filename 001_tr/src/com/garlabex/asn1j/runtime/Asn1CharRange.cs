/*
 * Describes a character set as one contiguous run of values from mLower to mUpper, so positions
 * and values convert by adding or subtracting the lower bound.
 */
using System.Runtime;
namespace com.garlabex.asn1j.runtime
{
	
	using IKVM.Runtime;
	
	public class Asn1CharRange:Asn1CharSet
	{
		protected internal int mLower;
		protected internal int mUpper;

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
[IKVM.Attributes.Throws(new string[] {
            "com.garlabex.asn1j.runtime.Asn1ConsVioException"})]
		public override int getCharAtIndex(int i)
		{
			// For the range 32 to 126, index 0 yields 32 and index 94 yields 126, while index 95
			// gives 127 and throws; the exception reports the shifted value, not the index passed
			// in.
			i += this.mLower;
			if (i <= this.mUpper)
			{
				return i;
			}
			throw new Asn1ConsVioException("character index", (long) (i));
		}

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
[IKVM.Attributes.Throws(new string[] {
            "com.garlabex.asn1j.runtime.Asn1ConsVioException"})]
		public override int getCharIndex(int i)
		{
			// Characters below mLower or above mUpper fail.
			int n = i - mLower;
			// In that same range, 'A' (65) maps to index 33.
			if (n >= 0 && i <= mUpper)
			{
				return n;
			}
			throw new Asn1ConsVioException("character index", (long) (i));
		}

		public override int getMaxValue()
		{
			return this.mUpper;
		}

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override bool validate(string str)
		{
			int n = str.Length;
			for (int i = 0; i < n; i++)
			{
				// An empty string passes because the loop never runs.
				if (str[i] < mLower || str[i] > mUpper)
				{
					return false;
				}
			}
			return true;
		}

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
 public Asn1CharRange(int i1, int i2) : base(i2 - i1 + 1)
		{
			this.mLower = i1;
			this.mUpper = i2;
		}
	}
}
