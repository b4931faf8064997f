/*
 * Builds two lookup tables once, in the static constructor, that turn an enum constant's ordinal
 * into a small case number. Signature types map to 1–5 and timestamp types to 1–2, and any ordinal
 * not listed stays 0. Code elsewhere in the package can index these arrays with ordinal() and
 * switch on the number it gets back.
 */
using System;
using IKVM.Attributes;
using tr.gov.galrebex.renvevik.raldevia.api.signature;
using tr.gov.galrebex.renvevik.raldevia.api.signature.attribute;

namespace tr.gov.galrebex.renvevik.raldevia.api.pades.util
{
	[Modifiers(Modifiers.Super | Modifiers.Synthetic)]
	internal class SignatureEnumMaps : global::java.lang.Object
	{
		/// <summary>
		/// Indexed by TimestampType ordinal: SIGNATURE_TIMESTAMP gives 1, ARCHIVE_TIMESTAMP gives
		/// 2, any other constant gives 0.
		/// </summary>
		[Modifiers(Modifiers.Static | Modifiers.Final)]
		internal static int[] TimestampTypeOrdinals;
		
		/// <summary>
		/// Indexed by SignatureType ordinal: ES_BES through ES_A give 1 through 5, and any other
		/// constant gives 0.
		/// </summary>
		[Modifiers(Modifiers.Static | Modifiers.Final)]
		internal static int[] SignatureTypeOrdinals;
		
		static SignatureEnumMaps()
		{
			// The array is sized to the enum's value count, so every ordinal is a valid index.
			int[] array = new int[SignatureType.values().Length];
			// If a constant is missing at run time, NoSuchFieldError is swallowed and its slot
			// stays 0, while the other constants are still mapped.
			try
			{
				array[SignatureType.ES_BES.ordinal()] = 1;
			}
			catch (java.lang.NoSuchFieldError)
			{
			}
			try
			{
				array[SignatureType.ES_EPES.ordinal()] = 2;
			}
			catch (java.lang.NoSuchFieldError)
			{
			}
			try
			{
				array[SignatureType.ES_T.ordinal()] = 3;
			}
			catch (java.lang.NoSuchFieldError)
			{
			}
			try
			{
				array[SignatureType.ES_XL.ordinal()] = 4;
			}
			catch (java.lang.NoSuchFieldError)
			{
			}
			try
			{
				array[SignatureType.ES_A.ordinal()] = 5;
			}
			catch (java.lang.NoSuchFieldError)
			{
			}
			tr.gov.galrebex.renvevik.raldevia.api.pades.util.SignatureEnumMaps.SignatureTypeOrdinals = array;
			// The local is reused for the second table only after the first table has been
			// published to its field.
			array = new int[TimestampType.values().Length];
			try
			{
				array[TimestampType.SIGNATURE_TIMESTAMP.ordinal()] = 1;
			}
			catch (java.lang.NoSuchFieldError)
			{
			}
			try
			{
				array[TimestampType.ARCHIVE_TIMESTAMP.ordinal()] = 2;
			}
			catch (java.lang.NoSuchFieldError)
			{
			}
			tr.gov.galrebex.renvevik.raldevia.api.pades.util.SignatureEnumMaps.TimestampTypeOrdinals = array;
		}
	}
}
