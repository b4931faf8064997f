/*
 * Maps five ESignatureType constants to the numbers 1 to 5 by ordinal and leaves every other slot
 * 0.
 */
using System;
using System.Runtime.CompilerServices;
namespace tr.gov.galrebex.renvevik.raldevia.api.cmssignature.signature
{
	internal class SignatureTypeOrdinalMap : java.lang.Object
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void ReservedHook()
		{
		}

		/// <summary>
		/// Indexed by ordinal; its length follows the enum's value count, so every constant has a
		/// slot.
		/// </summary>
		internal static int[] OrdinalMap;

		static SignatureTypeOrdinalMap()
		{
			OrdinalMap = new int[ESignatureType.values().Length];
			// Each assignment has its own try, so a NoSuchFieldError for one constant leaves that
			// slot 0 without skipping the rest.
			try
			{
				OrdinalMap[ESignatureType.obl.ordinal()] = 1;
			}
			catch (java.lang.NoSuchFieldError _)
			{
			}
			try
			{
				OrdinalMap[ESignatureType.obm.ordinal()] = 2;
			}
			catch (java.lang.NoSuchFieldError _)
			{
			}
			try
			{
				OrdinalMap[ESignatureType.obk.ordinal()] = 3;
			}
			catch (java.lang.NoSuchFieldError _)
			{
			}
			try
			{
				OrdinalMap[ESignatureType.obo.ordinal()] = 4;
			}
			catch (java.lang.NoSuchFieldError _)
			{
			}
			try
			{
				OrdinalMap[ESignatureType.obn.ordinal()] = 5;
			}
			catch (java.lang.NoSuchFieldError _)
			{
			}
		}

		internal SignatureTypeOrdinalMap()
		{
			// Throwing null raises NullReferenceException, so the type cannot be instantiated.
			throw null;
		}
	}
}
