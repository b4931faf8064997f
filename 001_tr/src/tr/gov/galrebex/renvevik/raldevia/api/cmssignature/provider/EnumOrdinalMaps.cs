/*
 * Builds three lookup tables that turn the ordinal of a TimestampType, SignatureType or
 * ESignatureType constant into a small positive number. The static constructor fills all three
 * tables once, before any field is read. Each table has one slot per constant of its enum. A
 * listed constant maps to its 1-based position in the argument list, and a constant left out keeps
 * 0.
 */
using IKVM.Attributes;

namespace tr.gov.galrebex.renvevik.raldevia.api.cmssignature.provider
{
	[Modifiers(Modifiers.Synthetic | Modifiers.Super)]
	internal class EnumOrdinalMaps : object
	{
		[Modifiers(Modifiers.Static | Modifiers.Final)]
		internal static int[] ESignatureTypeMap;

		[Modifiers(Modifiers.Static | Modifiers.Final)]
		internal static int[] SignatureTypeMap;

		[Modifiers(Modifiers.Static | Modifiers.Final)]
		internal static int[] TimestampTypeMap;

		static EnumOrdinalMaps()
		{
			// Seven TimestampType constants are listed, so they map to 1 through 7 in listing
			// order, whatever their declared ordinals are.
			TimestampTypeMap = BuildMap(
				tr.gov.galrebex.renvevik.raldevia.api.signature.attribute.TimestampType.values().Length,
				tr.gov.galrebex.renvevik.raldevia.api.signature.attribute.TimestampType.qmc,
				tr.gov.galrebex.renvevik.raldevia.api.signature.attribute.TimestampType.qmd,
				tr.gov.galrebex.renvevik.raldevia.api.signature.attribute.TimestampType.qme,
				tr.gov.galrebex.renvevik.raldevia.api.signature.attribute.TimestampType.qmf,
				tr.gov.galrebex.renvevik.raldevia.api.signature.attribute.TimestampType.qmg,
				tr.gov.galrebex.renvevik.raldevia.api.signature.attribute.TimestampType.qmh,
				tr.gov.galrebex.renvevik.raldevia.api.signature.attribute.TimestampType.qmi);
			SignatureTypeMap = BuildMap(
				tr.gov.galrebex.renvevik.raldevia.api.signature.SignatureType.values().Length,
				tr.gov.galrebex.renvevik.raldevia.api.signature.SignatureType.qln,
				tr.gov.galrebex.renvevik.raldevia.api.signature.SignatureType.qlo,
				tr.gov.galrebex.renvevik.raldevia.api.signature.SignatureType.qlp,
				tr.gov.galrebex.renvevik.raldevia.api.signature.SignatureType.qlq,
				tr.gov.galrebex.renvevik.raldevia.api.signature.SignatureType.qlr,
				tr.gov.galrebex.renvevik.raldevia.api.signature.SignatureType.qls,
				tr.gov.galrebex.renvevik.raldevia.api.signature.SignatureType.qlt,
				tr.gov.galrebex.renvevik.raldevia.api.signature.SignatureType.qlu,
				tr.gov.galrebex.renvevik.raldevia.api.signature.SignatureType.qlv,
				tr.gov.galrebex.renvevik.raldevia.api.signature.SignatureType.qlw);
			// Ten ESignatureType constants map to 1 through 10; any other constant of that enum
			// reads back 0.
			ESignatureTypeMap = BuildMap(
				tr.gov.galrebex.renvevik.raldevia.api.cmssignature.signature.ESignatureType.values().Length,
				tr.gov.galrebex.renvevik.raldevia.api.cmssignature.signature.ESignatureType.obd,
				tr.gov.galrebex.renvevik.raldevia.api.cmssignature.signature.ESignatureType.obe,
				tr.gov.galrebex.renvevik.raldevia.api.cmssignature.signature.ESignatureType.obf,
				tr.gov.galrebex.renvevik.raldevia.api.cmssignature.signature.ESignatureType.obg,
				tr.gov.galrebex.renvevik.raldevia.api.cmssignature.signature.ESignatureType.obh,
				tr.gov.galrebex.renvevik.raldevia.api.cmssignature.signature.ESignatureType.obi,
				tr.gov.galrebex.renvevik.raldevia.api.cmssignature.signature.ESignatureType.obk,
				tr.gov.galrebex.renvevik.raldevia.api.cmssignature.signature.ESignatureType.obl,
				tr.gov.galrebex.renvevik.raldevia.api.cmssignature.signature.ESignatureType.obm,
				tr.gov.galrebex.renvevik.raldevia.api.cmssignature.signature.ESignatureType.obo);
		}

		/// <summary>
		/// Fills a zeroed array of the given size. For example, members {A, B} with ordinals 4 and
		/// 1 give map[4] = 1 and map[1] = 2, and every other slot stays 0. An ordinal at or past
		/// size throws IndexOutOfRangeException, and a repeated member keeps its later position.
		/// </summary>
		private static int[] BuildMap(int size, params java.lang.Enum[] members)
		{
			int[] map = new int[size];
			for (int i = 0; i < members.Length; i++)
			{
				map[members[i].ordinal()] = i + 1;
			}
			return map;
		}

		internal EnumOrdinalMaps()
		{
			// Throws a NullReferenceException at once, so the class is only used through its
			// static tables.
			throw null;
		}
	}
}
