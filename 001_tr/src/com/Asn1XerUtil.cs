/*
 * Writes a REAL in XER form through any Asn1XerEncoder, inside a named element unless str is null.
 */
using IKVM.Attributes;

namespace com{namespace garlabex{namespace asn1j{namespace runtime{
	
	public class Asn1XerUtil : java.lang.Object
	{
		public Asn1XerUtil()
		{
		}

		[Throws(new string[]{"java.io.IOException", "com.garlabex.asn1j.runtime.Asn1Exception"})]
		public static void encodeReal(Asn1XerEncoder axe, double d, string str)
		{
			if (str != null)
			{
				axe.encodeStartElement(str);
			}
			// Zero, including -0.0 since it compares equal, is written as "0". The infinities and
			// NaN become empty named elements. The NaN test comes after the equality checks,
			// because NaN equals nothing.
			if (d == 0.0)
			{
				axe.copy("0");
			}
			else if (d == double.NegativeInfinity)
			{
				axe.encodeNamedValueElement("MINUS-INFINITY");
			}
			else if (d == double.PositiveInfinity)
			{
				axe.encodeNamedValueElement("PLUS-INFINITY");
			}
			else if (java.lang.Double.isNaN(d))
			{
				axe.encodeNamedValueElement("NOT-A-NUMBER");
			}
			else
			{
				axe.copy(Asn1Real.normalizedRealValueToString(d));
			}
			if (str != null)
			{
				axe.encodeEndElement(str);
			}
		}
	}
}}}}
