/*
 * Builds a table from SignatureType ordinals to the case numbers 1 through 10 for switches over
 * that enum. The static constructor fills the table once, and code reads it through the static
 * OrdinalMap field.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using tr.gov.galrebex.renvevik.raldevia.api.signature;

namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature
{
	[Modifiers(Modifiers.Super | Modifiers.Synthetic)]
	internal class SignatureTypeSwitchMap : java.lang.Object
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void Initialize()
		{
		}
		
		static SignatureTypeSwitchMap()
		{
			// The array is sized to the enum's current constant count, so any ordinal is a valid
			// index. Slots not assigned below stay 0, which differs from every assigned number.
			OrdinalMap = new int[SignatureType.values().Length];
			// If a listed constant is missing from SignatureType at run time, NoSuchFieldError is
			// caught and only that slot stays 0.
			try
			{
				OrdinalMap[SignatureType.qln.ordinal()] = 1;
			}
			catch (java.lang.NoSuchFieldError)
			{
			}
			try
			{
				OrdinalMap[SignatureType.qlo.ordinal()] = 2;
			}
			catch (java.lang.NoSuchFieldError)
			{
			}
			try
			{
				OrdinalMap[SignatureType.qlp.ordinal()] = 3;
			}
			catch (java.lang.NoSuchFieldError)
			{
			}
			try
			{
				OrdinalMap[SignatureType.qlq.ordinal()] = 4;
			}
			catch (java.lang.NoSuchFieldError)
			{
			}
			try
			{
				OrdinalMap[SignatureType.qlr.ordinal()] = 5;
			}
			catch (java.lang.NoSuchFieldError)
			{
			}
			try
			{
				OrdinalMap[SignatureType.qls.ordinal()] = 6;
			}
			catch (java.lang.NoSuchFieldError)
			{
			}
			try
			{
				OrdinalMap[SignatureType.qlt.ordinal()] = 7;
			}
			catch (java.lang.NoSuchFieldError)
			{
			}
			try
			{
				OrdinalMap[SignatureType.qlu.ordinal()] = 8;
			}
			catch (java.lang.NoSuchFieldError)
			{
			}
			try
			{
				OrdinalMap[SignatureType.qlv.ordinal()] = 9;
			}
			catch (java.lang.NoSuchFieldError)
			{
			}
			try
			{
				OrdinalMap[SignatureType.qlw.ordinal()] = 10;
			}
			catch (java.lang.NoSuchFieldError)
			{
			}
		}
		
		internal SignatureTypeSwitchMap()
		{
		}
		
		[Modifiers(Modifiers.Static | Modifiers.Final)]
		internal static int[] OrdinalMap;
	}
}
