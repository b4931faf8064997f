/*
 * Defines SignatureFormat, a Java-style enum over java.lang.Enum with three constants: CAdES,
 * XAdES and PAdES. SignatureFormatMap holds a table keyed by ordinal that gives each constant a
 * case number from 1 to 3, in the order XAdES, CAdES, PAdES. Because the map's static constructor
 * reads SignatureFormat's constants, its first use initializes SignatureFormat first.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using ikvm.@internal;

namespace tr.gov.galrebex.renvevik.raldevia.api.signature
{
	[Modifiers(Modifiers.Synthetic | Modifiers.Super)]
	internal class SignatureFormatMap : Object
	{
		[Modifiers(Modifiers.Static | Modifiers.Final)]
		internal static int[] OrdinalIndexes;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void InitializeStatics()
		{
		}

		static SignatureFormatMap()
		{
			// The length equals the number of constants, which is 3, and any slot left unset stays
			// 0.
			OrdinalIndexes = new int[SignatureFormat.values().Length];
			// Each assignment has its own try, so a NoSuchFieldError on one constant skips only
			// that slot and leaves it 0.
			try
			{
				// XAdES has ordinal 1, so OrdinalIndexes[1] becomes 1. Likewise CAdES sets slot 0
				// to 2 and PAdES sets slot 2 to 3.
				OrdinalIndexes[SignatureFormat.XadesValue.ordinal()] = 1;
			}
			catch (java.lang.NoSuchFieldError)
			{
			}
			try
			{
				OrdinalIndexes[SignatureFormat.CadesValue.ordinal()] = 2;
			}
			catch (java.lang.NoSuchFieldError)
			{
			}
			try
			{
				OrdinalIndexes[SignatureFormat.PadesValue.ordinal()] = 3;
			}
			catch (java.lang.NoSuchFieldError)
			{
			}
		}
	}

	[Serializable]
	[Signature("Ljava/lang/Enum<Ltr/gov/galrebex/renvevik/raldevia/api/signature/SignatureFormat;>;"), Modifiers(Modifiers.Enum | Modifiers.Final | Modifiers.Super | Modifiers.Public)]
	public sealed class SignatureFormat : java.lang.Enum
	{
		[Signature("()V")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private SignatureFormat(string text, int num) : base(text, num)
		{
			GC.KeepAlive(this);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static SignatureFormat valueOf(string name)
		{
			// The name must match a constant exactly, such as "PAdES". Java's Enum.valueOf throws
			// for an unknown name.
			return (SignatureFormat)java.lang.Enum.valueOf(ClassLiteral<SignatureFormat>.Value, name);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static SignatureFormat[] values()
		{
			// A copy is returned, so callers cannot alter the shared AllValues array.
			return (SignatureFormat[])AllValues.Clone();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void InitializeStatics()
		{
		}

		[Modifiers(Modifiers.Enum | Modifiers.Final | Modifiers.Static | Modifiers.Public)]
		[HideFromJava]
		public static SignatureFormat CAdES
		{
			get
			{
				return CadesValue;
			}
		}

		[Modifiers(Modifiers.Enum | Modifiers.Final | Modifiers.Static | Modifiers.Public)]
		[HideFromJava]
		public static SignatureFormat XAdES
		{
			get
			{
				return XadesValue;
			}
		}

		[Modifiers(Modifiers.Enum | Modifiers.Final | Modifiers.Static | Modifiers.Public)]
		[HideFromJava]
		public static SignatureFormat PAdES
		{
			get
			{
				return PadesValue;
			}
		}

		static SignatureFormat()
		{
			// Ordinals 0, 1 and 2 follow declaration order, and both AllValues and __Enum list the
			// constants in that same order.
			CadesValue = new SignatureFormat("CAdES", 0);
			XadesValue = new SignatureFormat("XAdES", 1);
			PadesValue = new SignatureFormat("PAdES", 2);
			AllValues = new SignatureFormat[] { CadesValue, XadesValue, PadesValue };
		}

		[HideFromJava]
		[Serializable]
		public enum __Enum
		{
			CAdES,
			XAdES,
			PAdES
		}

		[Modifiers(Modifiers.Enum | Modifiers.Final | Modifiers.Static | Modifiers.Public)]
		internal static SignatureFormat CadesValue;

		[Modifiers(Modifiers.Enum | Modifiers.Final | Modifiers.Static | Modifiers.Public)]
		internal static SignatureFormat XadesValue;

		[Modifiers(Modifiers.Enum | Modifiers.Final | Modifiers.Static | Modifiers.Public)]
		internal static SignatureFormat PadesValue;

		[Modifiers(Modifiers.Synthetic | Modifiers.Final | Modifiers.Static | Modifiers.Private)]
		private static SignatureFormat[] AllValues;
	}
}
