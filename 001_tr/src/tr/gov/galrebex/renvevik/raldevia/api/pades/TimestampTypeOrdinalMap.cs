/*
 * The static constructor builds, once, an array indexed by TimestampType ordinal. The entry for
 * qmd is 1, the entry for qmg is 2, and every other entry keeps the default 0.
 */
using java.lang;
using tr.gov.galrebex.renvevik.raldevia.api.signature.attribute;

namespace tr.gov.galrebex.renvevik.raldevia.api.pades
{
	internal class TimestampTypeOrdinalMap : Object
	{
		internal static int[] OrdinalIndexes;

		static TimestampTypeOrdinalMap()
		{
			OrdinalIndexes = new int[TimestampType.values().Length];
			// If a constant is absent at run time, the NoSuchFieldError is swallowed and its entry
			// stays 0.
			try
			{
				OrdinalIndexes[TimestampType.qmd.ordinal()] = 1;
			}
			catch (NoSuchFieldError)
			{
			}
			try
			{
				OrdinalIndexes[TimestampType.qmg.ordinal()] = 2;
			}
			catch (NoSuchFieldError)
			{
			}
		}

		internal TimestampTypeOrdinalMap()
		{
		}
	}
}
