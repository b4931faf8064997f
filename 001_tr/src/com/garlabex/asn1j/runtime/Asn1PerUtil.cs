using System;
using com.garlabex.asn1j.runtime;

using IKVM.Attributes;

namespace com.garlabex.asn1j.runtime
{
	public class Asn1PerUtil : java.lang.Object
	{
		public Asn1PerUtil()
		{
		}

		/// <summary>
		/// A negative i2 counts the whole byte i1 as used: i1 3 gives 32; otherwise i1 3, i2 5
		/// gives 24 + 2 = 26.
		/// </summary>
		public static int getMsgBitCnt(int i1, int i2)
		{
			int result;
			if (i2 < 0)
			{
				result = (i1 + 1) * 8;
			}
			else
			{
				int num = 7 - i2;
				result = i1 * 8 + num;
			}
			return result;
		}
	}
}
