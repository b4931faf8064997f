/*
 * Holds a table that turns DataType ordinals into the small case numbers used by the switch in
 * DOMDocument.getBytes.
 */
using System;

namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.document
{
	[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Super | global::IKVM.Attributes.Modifiers.Synthetic)]
	[global::IKVM.Attributes.SourceFile("DOMDocument.java")]
	internal class DataTypeSwitchMap : global::java.lang.Object
	{
		/// <summary>
		/// Indexed by DataType ordinal. Entries left at 0 mean a type that has no branch.
		/// </summary>
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		internal static int[] OrdinalMap;

		[global::IKVM.Attributes.LineNumberTable(new byte[] { 159, 204, 135, 147, 72, 110, 72, 104, 151, 147 })]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Static)]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::System.Runtime.CompilerServices.SpecialName]
		public static void RunTypeInit()
		{
		}

		[global::IKVM.Attributes.LineNumberTable(new byte[] { 160, 55, 186 })]
		[global::IKVM.Attributes.OriginalException(typeof(global::java.lang.NoSuchFieldError))]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Static)]
		static DataTypeSwitchMap()
		{
			// The array is sized to the full set of enum constants, so any ordinal is a valid
			// index.
			global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.document.DataTypeSwitchMap.OrdinalMap = new int[global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.DataType.values().Length];
			try
			{
				// Each assignment has its own try, so a constant that cannot be found leaves only
				// its entry at 0 and does not stop the others from being filled.
				global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.document.DataTypeSwitchMap.OrdinalMap[global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.DataType.NodeSetType.ordinal()] = 1;
			}
			catch (global::java.lang.NoSuchFieldError)
			{
			}
			try
			{
				// The rem constant becomes case 2, which is the stream branch in getBytes.
				global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.document.DataTypeSwitchMap.OrdinalMap[global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.DataType.rem.ordinal()] = 2;
			}
			catch (global::java.lang.NoSuchFieldError)
			{
			}
		}
	}
}
