/*
 * Defines 25 named version constants, each a single instance that carries an integer code, built
 * on java.lang.Enum so that names and ordinals behave like a Java enum. The static constructor
 * creates every instance in ordinal order and then fills allValues. values() copies that array,
 * and getVersion scans the copy to map a code back to its constant. valueOf maps a declared name
 * to its constant instead. The public properties return the same instances held in the internal
 * fields, and the nested __Enum lists the same names in the same order.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;
using ikvm.@internal;

namespace tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.dataStructures
{
	/// <summary>
	/// The constructor is private and the class is sealed, so the instances created in the static
	/// constructor are the constants, and code can compare them by reference.
	/// </summary>
	[Signature("Ljava/lang/Enum<Ltr/gov/galrebex/solrerel/renvevik/akis/akisCIF/dataStructures/Version;>;")]
	[Modifiers(Modifiers.Public | Modifiers.Final)]
	[Serializable]
	public sealed class Version : java.lang.Enum
	{
		/// <summary>
		/// These are the backing fields for the constants. Each is assigned in the static
		/// constructor and returned by the public property of the matching name further down.
		/// </summary>
		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		internal static Version V10Instance;

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		internal static Version V11InfInstance;

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		internal static Version V12InfInstance;

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		internal static Version V12NxpInstance;

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		internal static Version V121InfInstance;

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		internal static Version V121NxpInstance;

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		internal static Version V122InfInstance;

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		internal static Version V122NxpInstance;

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		internal static Version V12UkisInstance;

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		internal static Version V121UkisInstance;

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		internal static Version V121UkisHhnecInstance;

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		internal static Version V122UkisHhnecInstance;

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		internal static Version V122UkisSmicInstance;

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		internal static Version V121UkisSmicInstance;

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		internal static Version V13InfInstance;

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		internal static Version V14InfInstance;

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		internal static Version V14NxpInstance;

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		internal static Version V2InfInstance;

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		internal static Version V2NxpInstance;

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		internal static Version V21InfInstance;

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		internal static Version V21NxpInstance;

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		internal static Version V22InfInstance;

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		internal static Version V22NxpInstance;

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		internal static Version V22UkisHhnecInstance;

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		internal static Version V22UkisSmicInstance;

		/// <summary>
		/// This is the integer code of the constant: the constructor sets it, getValue returns it,
		/// and getVersion matches against it. The 25 codes given in the static constructor are all
		/// distinct, so a code identifies at most one constant.
		/// </summary>
		protected internal int mValue;

		/// <summary>
		/// This is the master list in ordinal order. It is never returned directly, because
		/// values() hands out a clone, so callers cannot overwrite or reorder the shared array.
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
		private static Version[] allValues;

		[LineNumberTable(0)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void InitializeStatics()
		{
		}

		/// <summary>
		/// Linear search by numeric code. For example, getVersion(4627) returns V12_RENVEVIK_NXP and
		/// getVersion(8741) returns V22_RENVEVIK_UKIS_SMIC.
		/// </summary>
		[LineNumberTable(new byte[] { 7, 102, 112, 106, 3, 198 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static Version getVersion(int vers)
		{
			// Because values() clones the array, each lookup allocates a fresh 25-element copy
			// before it scans.
			Version[] array = values();
			Version[] array2 = array;
			int num = array2.Length;
			int i = 0;
			// The codes are not stored in ascending order (4641 comes after 4755), so this search
			// must stay linear and must not assume the array is sorted.
			while (i < num)
			{
				Version version = array2[i];
				if (version.getValue() == vers)
				{
					return version;
				}
				i++;
			}
			// When no constant has the code, for example getVersion(0) or getVersion(4115), the
			// method returns null rather than throwing.
			return null;
		}

		[LineNumberTable(18)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static Version[] values()
		{
			// Each caller gets its own array, still in ordinal order, so writing into the result
			// leaves allValues unchanged.
			return (Version[])allValues.Clone();
		}

		public int getValue()
		{
			return mValue;
		}

		/// <summary>
		/// The name and ordinal go to java.lang.Enum, which supplies name(), ordinal() and the
		/// lookup used by valueOf. The value argument is the extra integer code. Each call passes
		/// an ordinal equal to the constant's index in allValues.
		/// </summary>
		[LineNumberTable(new byte[] { 159, 190, 106, 103 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(I)V")]
		private Version(string name, int ordinal, int value)
			: base(name, ordinal)
		{
			mValue = value;
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Looks up by the constant's declared name, not its numeric code. Names are case
		/// sensitive, so "V12_RENVEVIK_UKiS" and "V121_RENVEVIK_UKIS_HHNEC" must be spelled exactly
		/// as declared.
		/// </summary>
		[LineNumberTable(18)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static Version valueOf(string name)
		{
			// The lookup is by the name passed to the constructor, using the Version class object.
			// As with any Java enum, an unknown name throws IllegalArgumentException and a null
			// name throws NullPointerException, unlike getVersion, which returns null.
			return (Version)java.lang.Enum.valueOf(ClassLiteral<Version>.Value, name);
		}

		[LineNumberTable(new byte[]
		{
			159, 162, 117, 117, 117, 117, 117, 117, 117, 117,
			117, 118, 118, 118, 118, 118, 118, 118, 118, 118,
			118, 118, 118, 118, 118, 118, 246, 38
		})]
		static Version()
		{
			// The constants are created with ordinals 0 to 24. Each ordinal must equal the
			// constant's position in allValues and in __Enum. Each code must stay unique,
			// otherwise getVersion returns whichever matching constant comes first in the array.
			V10Instance = new Version("V10_RENVEVIK", 0, 4114);
			V11InfInstance = new Version("V11_RENVEVIK_INF", 1, 4370);
			V12InfInstance = new Version("V12_RENVEVIK_INF", 2, 4626);
			V12NxpInstance = new Version("V12_RENVEVIK_NXP", 3, 4627);
			V121InfInstance = new Version("V121_RENVEVIK_INF", 4, 4690);
			V121NxpInstance = new Version("V121_RENVEVIK_NXP", 5, 4691);
			V122InfInstance = new Version("V122_RENVEVIK_INF", 6, 4754);
			V122NxpInstance = new Version("V122_RENVEVIK_NXP", 7, 4755);
			V12UkisInstance = new Version("V12_RENVEVIK_UKiS", 8, 4641);
			V121UkisInstance = new Version("V121_RENVEVIK_UKiS", 9, 4705);
			V121UkisHhnecInstance = new Version("V121_RENVEVIK_UKIS_HHNEC", 10, 4708);
			V122UkisHhnecInstance = new Version("V122_RENVEVIK_UKiS_HHNEC", 11, 4772);
			V122UkisSmicInstance = new Version("V122_RENVEVIK_UKiS_SMIC", 12, 4773);
			// Ordinal 13 has code 4769, which is lower than ordinal 12's code of 4773, so this is
			// one place where ordinal order and code order differ.
			V121UkisSmicInstance = new Version("V121_RENVEVIK_UKiS_SMIC", 13, 4769);
			V13InfInstance = new Version("V13_RENVEVIK_INF", 14, 4882);
			V14InfInstance = new Version("V14_RENVEVIK_INF", 15, 5138);
			V14NxpInstance = new Version("V14_RENVEVIK_NXP", 16, 5139);
			V2InfInstance = new Version("V2_RENVEVIK_INF", 17, 8210);
			V2NxpInstance = new Version("V2_RENVEVIK_NXP", 18, 8211);
			V21InfInstance = new Version("V21_RENVEVIK_INF", 19, 8466);
			V21NxpInstance = new Version("V21_RENVEVIK_NXP", 20, 8467);
			V22InfInstance = new Version("V22_RENVEVIK_INF", 21, 8722);
			V22NxpInstance = new Version("V22_RENVEVIK_NXP", 22, 8723);
			V22UkisHhnecInstance = new Version("V22_RENVEVIK_UKIS_HHNEC", 23, 8740);
			V22UkisSmicInstance = new Version("V22_RENVEVIK_UKIS_SMIC", 24, 8741);
			// This must run after all the fields are assigned, because it copies their references.
			// Its length of 25 must grow with each new constant, and its order sets both the order
			// of values() and the order in which getVersion searches.
			allValues = new Version[25]
			{
				V10Instance, V11InfInstance, V12InfInstance, V12NxpInstance, V121InfInstance, V121NxpInstance, V122InfInstance, V122NxpInstance, V12UkisInstance, V121UkisInstance,
				V121UkisHhnecInstance, V122UkisHhnecInstance, V122UkisSmicInstance, V121UkisSmicInstance, V13InfInstance, V14InfInstance, V14NxpInstance, V2InfInstance, V2NxpInstance, V21InfInstance,
				V21NxpInstance, V22InfInstance, V22NxpInstance, V22UkisHhnecInstance, V22UkisSmicInstance
			};
		}

		/// <summary>
		/// Each property only returns its internal field, so reading V10_RENVEVIK gives the same
		/// object as V10Instance, whose name is "V10_RENVEVIK".
		/// </summary>
		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static Version V10_RENVEVIK
		{
			[HideFromJava]
			get
			{
				return V10Instance;
			}
		}

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static Version V11_RENVEVIK_INF
		{
			[HideFromJava]
			get
			{
				return V11InfInstance;
			}
		}

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static Version V12_RENVEVIK_INF
		{
			[HideFromJava]
			get
			{
				return V12InfInstance;
			}
		}

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static Version V12_RENVEVIK_NXP
		{
			[HideFromJava]
			get
			{
				return V12NxpInstance;
			}
		}

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static Version V121_RENVEVIK_INF
		{
			[HideFromJava]
			get
			{
				return V121InfInstance;
			}
		}

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static Version V121_RENVEVIK_NXP
		{
			[HideFromJava]
			get
			{
				return V121NxpInstance;
			}
		}

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static Version V122_RENVEVIK_INF
		{
			[HideFromJava]
			get
			{
				return V122InfInstance;
			}
		}

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static Version V122_RENVEVIK_NXP
		{
			[HideFromJava]
			get
			{
				return V122NxpInstance;
			}
		}

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static Version V12_RENVEVIK_UKiS
		{
			[HideFromJava]
			get
			{
				return V12UkisInstance;
			}
		}

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static Version V121_RENVEVIK_UKiS
		{
			[HideFromJava]
			get
			{
				return V121UkisInstance;
			}
		}

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static Version V121_RENVEVIK_UKIS_HHNEC
		{
			[HideFromJava]
			get
			{
				return V121UkisHhnecInstance;
			}
		}

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static Version V122_RENVEVIK_UKiS_HHNEC
		{
			[HideFromJava]
			get
			{
				return V122UkisHhnecInstance;
			}
		}

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static Version V122_RENVEVIK_UKiS_SMIC
		{
			[HideFromJava]
			get
			{
				return V122UkisSmicInstance;
			}
		}

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static Version V121_RENVEVIK_UKiS_SMIC
		{
			[HideFromJava]
			get
			{
				return V121UkisSmicInstance;
			}
		}

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static Version V13_RENVEVIK_INF
		{
			[HideFromJava]
			get
			{
				return V13InfInstance;
			}
		}

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static Version V14_RENVEVIK_INF
		{
			[HideFromJava]
			get
			{
				return V14InfInstance;
			}
		}

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static Version V14_RENVEVIK_NXP
		{
			[HideFromJava]
			get
			{
				return V14NxpInstance;
			}
		}

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static Version V2_RENVEVIK_INF
		{
			[HideFromJava]
			get
			{
				return V2InfInstance;
			}
		}

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static Version V2_RENVEVIK_NXP
		{
			[HideFromJava]
			get
			{
				return V2NxpInstance;
			}
		}

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static Version V21_RENVEVIK_INF
		{
			[HideFromJava]
			get
			{
				return V21InfInstance;
			}
		}

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static Version V21_RENVEVIK_NXP
		{
			[HideFromJava]
			get
			{
				return V21NxpInstance;
			}
		}

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static Version V22_RENVEVIK_INF
		{
			[HideFromJava]
			get
			{
				return V22InfInstance;
			}
		}

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static Version V22_RENVEVIK_NXP
		{
			[HideFromJava]
			get
			{
				return V22NxpInstance;
			}
		}

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static Version V22_RENVEVIK_UKIS_HHNEC
		{
			[HideFromJava]
			get
			{
				return V22UkisHhnecInstance;
			}
		}

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static Version V22_RENVEVIK_UKIS_SMIC
		{
			[HideFromJava]
			get
			{
				return V22UkisSmicInstance;
			}
		}

		/// <summary>
		/// This is a plain .NET enum with the same names in the same order, so each member's
		/// integer value equals the ordinal of the Version constant with that name. For example,
		/// V10_RENVEVIK is 0 and V22_RENVEVIK_UKIS_SMIC is 24. Adding or reordering constants means
		/// updating both lists together.
		/// </summary>
		[Serializable]
		[HideFromJava]
		public enum __Enum
		{
			V10_RENVEVIK,
			V11_RENVEVIK_INF,
			V12_RENVEVIK_INF,
			V12_RENVEVIK_NXP,
			V121_RENVEVIK_INF,
			V121_RENVEVIK_NXP,
			V122_RENVEVIK_INF,
			V122_RENVEVIK_NXP,
			V12_RENVEVIK_UKiS,
			V121_RENVEVIK_UKiS,
			V121_RENVEVIK_UKIS_HHNEC,
			V122_RENVEVIK_UKiS_HHNEC,
			V122_RENVEVIK_UKiS_SMIC,
			V121_RENVEVIK_UKiS_SMIC,
			V13_RENVEVIK_INF,
			V14_RENVEVIK_INF,
			V14_RENVEVIK_NXP,
			V2_RENVEVIK_INF,
			V2_RENVEVIK_NXP,
			V21_RENVEVIK_INF,
			V21_RENVEVIK_NXP,
			V22_RENVEVIK_INF,
			V22_RENVEVIK_NXP,
			V22_RENVEVIK_UKIS_HHNEC,
			V22_RENVEVIK_UKIS_SMIC
		}
	}
}
