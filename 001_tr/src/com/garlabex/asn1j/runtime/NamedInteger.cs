/*
 * An Asn1Integer subtype that adds three public integer constants; its constructors only pass
 * through to the base and add no checks of their own.
 */
using System;
using java.io;

namespace com.garlabex.asn1j.runtime
{
	[global::System.Serializable]
	public class NamedInteger : Asn1Integer
	{
		private const long serialVersionUID = 55L;

		public const int RangeLow = 1710;

		public const int RangeMid = 2580;

		public const int RangeHigh = 4788;

		public NamedInteger(long theValue) : base(theValue)
		{
		}

		public NamedInteger()
		{
		}

	}
}
