/*
 * Builds a Java-style enum of five constants on top of java.lang.Enum, as a sealed class with one
 * shared instance per constant. The static constructor first turns five stored strings into names
 * with Decode. It then creates each constant with one of those names and an ordinal from 0 to 4,
 * and finally gathers the constants into AllValues in ordinal order. Public properties and the
 * short aliases further down return those same instances, while values() and valueOf() give Java's
 * lookup by position list and by name. Within this class, only the static constructor assigns the
 * static fields.
 */
namespace tr.gov.galrebex.renvevik.raldevia.api.signature.sigpackage
{
	[global::System.Serializable]
	[global::IKVM.Attributes.Signature("Ljava/lang/Enum<Ltr/gov/galrebex/renvevik/raldevia/api/signature/sigpackage/PackageType;>;")]
	[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Super | global::IKVM.Attributes.Modifiers.Enum | global::IKVM.Attributes.Modifiers.Public)]
	public sealed class PackageType : global::java.lang.Enum
	{
		/// <summary>
		/// Backing field for ASiC_S and the ordinal 0 constant. It stays null until the static
		/// constructor assigns it.
		/// </summary>
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Enum | global::IKVM.Attributes.Modifiers.Final)]
		internal static global::tr.gov.galrebex.renvevik.raldevia.api.signature.sigpackage.PackageType AsicSValue = default(global::tr.gov.galrebex.renvevik.raldevia.api.signature.sigpackage.PackageType);

		/// <summary>
		/// Backing field for ASiC_E, the ordinal 1 constant.
		/// </summary>
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Enum | global::IKVM.Attributes.Modifiers.Final)]
		internal static global::tr.gov.galrebex.renvevik.raldevia.api.signature.sigpackage.PackageType AsicEValue = default(global::tr.gov.galrebex.renvevik.raldevia.api.signature.sigpackage.PackageType);

		/// <summary>
		/// Backing field for ODF, the ordinal 2 constant.
		/// </summary>
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Enum | global::IKVM.Attributes.Modifiers.Final)]
		internal static global::tr.gov.galrebex.renvevik.raldevia.api.signature.sigpackage.PackageType OdfValue = default(global::tr.gov.galrebex.renvevik.raldevia.api.signature.sigpackage.PackageType);

		/// <summary>
		/// Backing field for OCF, the ordinal 3 constant.
		/// </summary>
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Enum | global::IKVM.Attributes.Modifiers.Final)]
		internal static global::tr.gov.galrebex.renvevik.raldevia.api.signature.sigpackage.PackageType OcfValue = default(global::tr.gov.galrebex.renvevik.raldevia.api.signature.sigpackage.PackageType);

		/// <summary>
		/// Backing field for UCF, the ordinal 4 constant.
		/// </summary>
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Enum | global::IKVM.Attributes.Modifiers.Final)]
		internal static global::tr.gov.galrebex.renvevik.raldevia.api.signature.sigpackage.PackageType UcfValue = default(global::tr.gov.galrebex.renvevik.raldevia.api.signature.sigpackage.PackageType);

		/// <summary>
		/// Holds the five constants in ordinal order. It is shared by the whole class, so values()
		/// hands out copies instead of this array.
		/// </summary>
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Synthetic)]
		private static global::tr.gov.galrebex.renvevik.raldevia.api.signature.sigpackage.PackageType[] AllValues;

		/// <summary>
		/// Decoded names indexed 0 to 4, taken by the constants in a different order than their
		/// ordinals. Ordinal 0 uses index 2, ordinal 1 uses index 4, ordinal 2 uses index 3,
		/// ordinal 3 uses index 1 and ordinal 4 uses index 0.
		/// </summary>
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		private static string[] DecodedNames;

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::System.Runtime.CompilerServices.SpecialName]
		public static void InitializeStatics()
		{
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static global::tr.gov.galrebex.renvevik.raldevia.api.signature.sigpackage.PackageType[] values()
		{
			// Clone makes a new shallow copy on each call, so a caller may reorder or overwrite
			// its array without touching AllValues. The constant objects inside are still the
			// shared instances.
			return (global::tr.gov.galrebex.renvevik.raldevia.api.signature.sigpackage.PackageType[])AllValues.Clone();
		}

		/// <summary>
		/// Private, so only the static constructor creates instances. The name and ordinal are
		/// stored by java.lang.Enum, and its name(), ordinal() and valueOf read them from there.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("()V")]
		private PackageType(string name, int ordinal) : base(name, ordinal)
		{
			global::System.GC.KeepAlive(this);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static global::tr.gov.galrebex.renvevik.raldevia.api.signature.sigpackage.PackageType valueOf(string name)
		{
			// Matches against the decoded names given to the constructor, not the C# property
			// names. As with Java's Enum.valueOf, a name that matches no constant throws instead
			// of returning null.
			return (global::tr.gov.galrebex.renvevik.raldevia.api.signature.sigpackage.PackageType)(object)global::java.lang.Enum.valueOf(ikvm.@internal.ClassLiteral<global::tr.gov.galrebex.renvevik.raldevia.api.signature.sigpackage.PackageType>.Value, name);
		}

		static PackageType()
		{
			// Names must be decoded before any constant is built, because each constructor call
			// below reads its name from DecodedNames.
			string[] names = new string[5];
			names[0] = Decode("t>g");
			names[1] = Decode("n>g");
			names[2] = Decode("`.H\u001A\u001Dr");
			names[3] = Decode("n9g");
			names[4] = Decode("`.H\u001A\u001Dd");
			DecodedNames = names;
			// Ordinals 0 to 4 follow the field order here, which is also the member order of
			// __Enum. Only the name index is permuted.
			global::tr.gov.galrebex.renvevik.raldevia.api.signature.sigpackage.PackageType.AsicSValue = new global::tr.gov.galrebex.renvevik.raldevia.api.signature.sigpackage.PackageType(DecodedNames[2], 0);
			global::tr.gov.galrebex.renvevik.raldevia.api.signature.sigpackage.PackageType.AsicEValue = new global::tr.gov.galrebex.renvevik.raldevia.api.signature.sigpackage.PackageType(DecodedNames[4], 1);
			global::tr.gov.galrebex.renvevik.raldevia.api.signature.sigpackage.PackageType.OdfValue = new global::tr.gov.galrebex.renvevik.raldevia.api.signature.sigpackage.PackageType(DecodedNames[3], 2);
			global::tr.gov.galrebex.renvevik.raldevia.api.signature.sigpackage.PackageType.OcfValue = new global::tr.gov.galrebex.renvevik.raldevia.api.signature.sigpackage.PackageType(DecodedNames[1], 3);
			global::tr.gov.galrebex.renvevik.raldevia.api.signature.sigpackage.PackageType.UcfValue = new global::tr.gov.galrebex.renvevik.raldevia.api.signature.sigpackage.PackageType(DecodedNames[0], 4);
			// Filled only after all five fields are assigned. Done earlier, it would capture the
			// default null values instead of the constants.
			AllValues = new global::tr.gov.galrebex.renvevik.raldevia.api.signature.sigpackage.PackageType[5]
			{
				global::tr.gov.galrebex.renvevik.raldevia.api.signature.sigpackage.PackageType.AsicSValue,
				global::tr.gov.galrebex.renvevik.raldevia.api.signature.sigpackage.PackageType.AsicEValue,
				global::tr.gov.galrebex.renvevik.raldevia.api.signature.sigpackage.PackageType.OdfValue,
				global::tr.gov.galrebex.renvevik.raldevia.api.signature.sigpackage.PackageType.OcfValue,
				global::tr.gov.galrebex.renvevik.raldevia.api.signature.sigpackage.PackageType.UcfValue
			};
		}

		/// <summary>
		/// XORs each character with a key chosen by its position modulo 5, cycling through 33, 125,
		/// 33, 89 and 66. For example, index 7 gives 7 % 5 = 2 and so uses 33. The output has the
		/// same length as the input, and an empty input gives an empty string. The result is
		/// interned, so equal names share one string instance.
		/// </summary>
		private static string Decode(string text)
		{
			char[] chars = text.ToCharArray();
			for (int index = 0; index < chars.Length; index++)
			{
				int key;
				switch (index % 5)
				{
					case 0:
						key = 33;
						break;
					case 1:
						key = 125;
						break;
					case 2:
						key = 33;
						break;
					case 3:
						key = 89;
						break;
					default:
						key = 66;
						break;
				}
				// XOR is its own inverse, so running the same key cycle over the output again
				// would give back the input. Both operands fit in 16 bits, so the cast back to
				// char loses nothing.
				chars[index] = (char)(chars[index] ^ key);
			}
			return string.Intern(new string(chars));
		}

		/// <summary>
		/// Returns the ordinal 0 instance, the same object as qpm and AllValues[0]. Identity
		/// comparison with == therefore works across all three.
		/// </summary>
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Enum | global::IKVM.Attributes.Modifiers.Final)]
		public static global::tr.gov.galrebex.renvevik.raldevia.api.signature.sigpackage.PackageType ASiC_S
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return global::tr.gov.galrebex.renvevik.raldevia.api.signature.sigpackage.PackageType.AsicSValue;
			}
		}

		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Enum | global::IKVM.Attributes.Modifiers.Final)]
		public static global::tr.gov.galrebex.renvevik.raldevia.api.signature.sigpackage.PackageType ASiC_E
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return global::tr.gov.galrebex.renvevik.raldevia.api.signature.sigpackage.PackageType.AsicEValue;
			}
		}

		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Enum | global::IKVM.Attributes.Modifiers.Final)]
		public static global::tr.gov.galrebex.renvevik.raldevia.api.signature.sigpackage.PackageType ODF
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return global::tr.gov.galrebex.renvevik.raldevia.api.signature.sigpackage.PackageType.OdfValue;
			}
		}

		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Enum | global::IKVM.Attributes.Modifiers.Final)]
		public static global::tr.gov.galrebex.renvevik.raldevia.api.signature.sigpackage.PackageType OCF
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return global::tr.gov.galrebex.renvevik.raldevia.api.signature.sigpackage.PackageType.OcfValue;
			}
		}

		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Enum | global::IKVM.Attributes.Modifiers.Final)]
		public static global::tr.gov.galrebex.renvevik.raldevia.api.signature.sigpackage.PackageType UCF
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return global::tr.gov.galrebex.renvevik.raldevia.api.signature.sigpackage.PackageType.UcfValue;
			}
		}

		// the same constants under the names the converted callers use
		public static PackageType qpm { get { return AsicSValue; } }
		/// <summary>
		/// Like qpm, each remaining alias returns the identical instance of its constant, in
		/// ordinal order: qpn 1, qpo 2, qpp 3, qpq 4.
		/// </summary>
		public static PackageType qpn { get { return AsicEValue; } }
		public static PackageType qpo { get { return OdfValue; } }
		public static PackageType qpp { get { return OcfValue; } }
		public static PackageType qpq { get { return UcfValue; } }

		/// <summary>
		/// Plain .NET enum whose members get numeric values 0 to 4 in declaration order. Those
		/// match the ordinals set in the static constructor, and the two numberings stay aligned
		/// only while both orders are kept the same.
		/// </summary>
		[global::System.Serializable]
		[global::IKVM.Attributes.HideFromJava]
		public enum __Enum
		{
			ASiC_S,
			ASiC_E,
			ODF,
			OCF,
			UCF
		}
	}
}
