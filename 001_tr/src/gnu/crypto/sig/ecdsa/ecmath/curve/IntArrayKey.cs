/*
 * Wraps an int array so it can be used as a hash table key that is compared by content. The hash
 * is computed once, in the constructor, so the array must not change after construction or the
 * stored hash stops matching equals.
 */
using System;
using IKVM.Attributes;
using IKVM.Runtime;

namespace gnu.crypto.sig.ecdsa.ecmath.curve
{
	internal class IntArrayKey : java.lang.Object
	{
		[Modifiers(Modifiers.Final)]
		internal int[] Values;

		[Modifiers(Modifiers.Final)]
		internal int HashValue;

		internal IntArrayKey(int[] aValues)
		{
			Values = aValues;
			string text = "";
			for (int i = 0; i < Values.Length; i = checked(i + 1))
			{
				// Appends each value followed by a dash: {1, 23} becomes "1-23-", and the Java
				// string hash of that text is stored.
				text = new java.lang.StringBuilder().append(text).append(Values[i]).append("-")
					.toString();
			}
			HashValue = java.lang.String.instancehelper_hashCode(text);
		}

		public override bool equals(object aObject)
		{
			if (aObject is IntArrayKey)
			{
				IntArrayKey other = (IntArrayKey)aObject;
				if (other == null || other.Values == null || other.Values.Length != Values.Length)
				{
					return false;
				}
				for (int i = 0; i < Values.Length; i++)
				{
					if (Values[i] != other.Values[i])
					{
						return false;
					}
				}
				return true;
			}
			return false;
		}

		public override int hashCode()
		{
			return HashValue;
		}
	}
}
