/*
 * Abstract base for character sets, holding two per-character bit widths that are derived once
 * from the set size.
 */
using System.Runtime;
namespace com.garlabex.asn1j.runtime
{
	
	public abstract class Asn1CharSet : java.lang.Object
	{
		protected internal int mABitsPerChar;
		protected internal int mUBitsPerChar;

		public abstract bool validate(string str);

		[IKVM.Attributes.Throws(new string[] {"com.garlabex.asn1j.runtime.Asn1ConsVioException"})]
		public abstract int getCharAtIndex(int i);

		[IKVM.Attributes.Throws(new string[] {"com.garlabex.asn1j.runtime.Asn1ConsVioException"})]
		public abstract int getCharIndex(int i);

		public abstract int getMaxValue();
		
		public virtual int getNumBitsPerChar(bool b)
		{
			// true returns the power-of-two width, false the other one.
			return b?mABitsPerChar:mUBitsPerChar;
		}

		protected internal Asn1CharSet(int i)
		{
			mUBitsPerChar = Asn1Integer.getBitCount((long) (i - 1));
			mABitsPerChar = 1;
			// Doubles from 1 until at least mUBitsPerChar, so 7 becomes 8 and 4 stays 4.
			for (; mUBitsPerChar > mABitsPerChar; mABitsPerChar <<= 1)
			{
			}
		}
	}
}
