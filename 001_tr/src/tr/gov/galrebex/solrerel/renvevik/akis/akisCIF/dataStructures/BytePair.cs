/*
 * Holds two bytes fixed by the constructor and read back through getp1 and getp2; there are no
 * setters.
 */
using System;

namespace tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.dataStructures
{
	public class BytePair : Object
	{
		private byte p1;

		private byte p2;

		public BytePair(byte p1, byte p2)
		{
			this.p1 = p1;
			this.p2 = p2;
		}

		public virtual byte getp1()
		{
			return p1;
		}

		public virtual byte getp2()
		{
			return p2;
		}
	}
}
