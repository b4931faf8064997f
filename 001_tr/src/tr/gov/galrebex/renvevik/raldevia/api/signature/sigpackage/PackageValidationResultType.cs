/*
 * Builds a Java-style enum of three constants on java.lang.Enum, using the same layout as the
 * other enum class: hidden static fields, a private constructor and a static constructor that
 * creates every instance. The static constructor decodes three names with its own Decode key
 * cycle, creates the constants with ordinals 0 to 2, and then records them in AllValues. The
 * public properties return these shared instances, values() returns copies of AllValues, and
 * valueOf finds a constant by its decoded name. Within this class, only the static constructor
 * assigns the static fields.
 */
namespace tr.gov.galrebex.renvevik.raldevia.api.signature.sigpackage
{
	[global::System.Serializable]
	[global::IKVM.Attributes.Signature("Ljava/lang/Enum<Ltr/gov/galrebex/renvevik/raldevia/api/signature/sigpackage/PackageValidationResultType;>;")]
	[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Super | global::IKVM.Attributes.Modifiers.Enum | global::IKVM.Attributes.Modifiers.Public)]
	public sealed class PackageValidationResultType : global::java.lang.Enum
	{
		/// <summary>
		/// Backing field for ALL_VALID, the ordinal 0 constant. It stays null until the static
		/// constructor runs.
		/// </summary>
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Enum | global::IKVM.Attributes.Modifiers.Final)]
		internal static global::tr.gov.galrebex.renvevik.raldevia.api.signature.sigpackage.PackageValidationResultType AllValidValue = default(global::tr.gov.galrebex.renvevik.raldevia.api.signature.sigpackage.PackageValidationResultType);

		/// <summary>
		/// Backing field for CONTAINS_INVALID, the ordinal 1 constant.
		/// </summary>
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Enum | global::IKVM.Attributes.Modifiers.Final)]
		internal static global::tr.gov.galrebex.renvevik.raldevia.api.signature.sigpackage.PackageValidationResultType ContainsInvalidValue = default(global::tr.gov.galrebex.renvevik.raldevia.api.signature.sigpackage.PackageValidationResultType);

		/// <summary>
		/// Backing field for CONTAINS_INCOMPLETE, the ordinal 2 constant.
		/// </summary>
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Enum | global::IKVM.Attributes.Modifiers.Final)]
		internal static global::tr.gov.galrebex.renvevik.raldevia.api.signature.sigpackage.PackageValidationResultType ContainsIncompleteValue = default(global::tr.gov.galrebex.renvevik.raldevia.api.signature.sigpackage.PackageValidationResultType);

		/// <summary>
		/// Shared list of the three constants in ordinal order. It is never handed out directly,
		/// only copied by values().
		/// </summary>
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Synthetic)]
		private static global::tr.gov.galrebex.renvevik.raldevia.api.signature.sigpackage.PackageValidationResultType[] AllValues;

		/// <summary>
		/// Decoded names indexed 0 to 2. Ordinal 0 takes index 0, ordinal 1 takes index 2 and
		/// ordinal 2 takes index 1, so the name order differs from the ordinal order.
		/// </summary>
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		private static string[] DecodedNames;

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::System.Runtime.CompilerServices.SpecialName]
		public static void InitializeStatics()
		{
		}

		/// <summary>
		/// Only the static constructor can call this. The name and ordinal go to java.lang.Enum,
		/// where name(), ordinal() and valueOf read them.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("()V")]
		private PackageValidationResultType(string name, int ordinal) : base(name, ordinal)
		{
			global::System.GC.KeepAlive(this);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static global::tr.gov.galrebex.renvevik.raldevia.api.signature.sigpackage.PackageValidationResultType[] values()
		{
			// Each call returns a new shallow copy, so a caller changing the returned array cannot
			// disturb AllValues or the ordering other callers see.
			return (global::tr.gov.galrebex.renvevik.raldevia.api.signature.sigpackage.PackageValidationResultType[])AllValues.Clone();
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static global::tr.gov.galrebex.renvevik.raldevia.api.signature.sigpackage.PackageValidationResultType valueOf(string name)
		{
			// Compares the argument with the decoded names stored by the constructor, not with the
			// C# property names. An unmatched name makes java.lang.Enum.valueOf throw rather than
			// yield null.
			return (global::tr.gov.galrebex.renvevik.raldevia.api.signature.sigpackage.PackageValidationResultType)(object)global::java.lang.Enum.valueOf(ikvm.@internal.ClassLiteral<global::tr.gov.galrebex.renvevik.raldevia.api.signature.sigpackage.PackageValidationResultType>.Value, name);
		}

		static PackageValidationResultType()
		{
			// The names have to exist before the constructors run, since each constant reads its
			// name from DecodedNames by index.
			string[] names = new string[3];
			names[0] = Decode("S$mI_S$hR");
			names[1] = Decode("Q'oBH[&rI@\\+n[Y^-uS");
			names[2] = Decode("Q'oBH[&rI@\\>`Z@V");
			DecodedNames = names;
			// Ordinals follow field order 0, 1, 2, matching the members of __Enum. Only the index
			// into DecodedNames is permuted.
			global::tr.gov.galrebex.renvevik.raldevia.api.signature.sigpackage.PackageValidationResultType.AllValidValue = new global::tr.gov.galrebex.renvevik.raldevia.api.signature.sigpackage.PackageValidationResultType(DecodedNames[0], 0);
			global::tr.gov.galrebex.renvevik.raldevia.api.signature.sigpackage.PackageValidationResultType.ContainsInvalidValue = new global::tr.gov.galrebex.renvevik.raldevia.api.signature.sigpackage.PackageValidationResultType(DecodedNames[2], 1);
			global::tr.gov.galrebex.renvevik.raldevia.api.signature.sigpackage.PackageValidationResultType.ContainsIncompleteValue = new global::tr.gov.galrebex.renvevik.raldevia.api.signature.sigpackage.PackageValidationResultType(DecodedNames[1], 2);
			// Built last, after all three fields hold instances. Built earlier, it would copy the
			// null defaults the fields start with.
			AllValues = new global::tr.gov.galrebex.renvevik.raldevia.api.signature.sigpackage.PackageValidationResultType[3]
			{
				global::tr.gov.galrebex.renvevik.raldevia.api.signature.sigpackage.PackageValidationResultType.AllValidValue,
				global::tr.gov.galrebex.renvevik.raldevia.api.signature.sigpackage.PackageValidationResultType.ContainsInvalidValue,
				global::tr.gov.galrebex.renvevik.raldevia.api.signature.sigpackage.PackageValidationResultType.ContainsIncompleteValue
			};
		}

		/// <summary>
		/// Same mechanism as the other enum's Decode, with a different key cycle: position modulo 5
		/// picks 18, 104, 33, 22 or 9. For example, index 6 gives 6 % 5 = 1 and uses 104. Length is
		/// preserved, an empty input returns an empty string, and the interned result lets
		/// identical names share one instance.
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
						key = 18;
						break;
					case 1:
						key = 104;
						break;
					case 2:
						key = 33;
						break;
					case 3:
						key = 22;
						break;
					default:
						key = 9;
						break;
				}
				// Each key is below 128, so the XOR changes only the low seven bits of a character
				// and the cast back to char loses nothing.
				chars[index] = (char)(chars[index] ^ key);
			}
			return string.Intern(new string(chars));
		}

		/// <summary>
		/// Returns the ordinal 0 instance, the same object stored in AllValues[0]. Comparing by
		/// reference is therefore reliable.
		/// </summary>
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Enum | global::IKVM.Attributes.Modifiers.Final)]
		public static global::tr.gov.galrebex.renvevik.raldevia.api.signature.sigpackage.PackageValidationResultType ALL_VALID
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return global::tr.gov.galrebex.renvevik.raldevia.api.signature.sigpackage.PackageValidationResultType.AllValidValue;
			}
		}

		/// <summary>
		/// Returns the ordinal 1 instance, identical to AllValues[1].
		/// </summary>
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Enum | global::IKVM.Attributes.Modifiers.Final)]
		public static global::tr.gov.galrebex.renvevik.raldevia.api.signature.sigpackage.PackageValidationResultType CONTAINS_INVALID
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return global::tr.gov.galrebex.renvevik.raldevia.api.signature.sigpackage.PackageValidationResultType.ContainsInvalidValue;
			}
		}

		/// <summary>
		/// Returns the ordinal 2 instance, identical to AllValues[2].
		/// </summary>
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Enum | global::IKVM.Attributes.Modifiers.Final)]
		public static global::tr.gov.galrebex.renvevik.raldevia.api.signature.sigpackage.PackageValidationResultType CONTAINS_INCOMPLETE
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return global::tr.gov.galrebex.renvevik.raldevia.api.signature.sigpackage.PackageValidationResultType.ContainsIncompleteValue;
			}
		}

		/// <summary>
		/// A .NET enum with values 0, 1 and 2 in declaration order, equal to the ordinals assigned
		/// in the static constructor. Reordering either list breaks that correspondence.
		/// </summary>
		[global::System.Serializable]
		[global::IKVM.Attributes.HideFromJava]
		public enum __Enum
		{
			ALL_VALID,
			CONTAINS_INVALID,
			CONTAINS_INCOMPLETE
		}
	}
}
