/*
 * SigningMode is a Java-style enum with a single constant, SIGNHASH, at ordinal 0. The static
 * constructor builds its name with DecodeName, creates the constant from that name and stores it
 * as the only entry of AllValues. The SIGNHASH property returns that instance, values returns a
 * copy of the array, and valueOf accepts only that constant's exact name. MobileSigner.sign passes
 * this constant on every call.
 */
namespace tr.gov.galrebex.renvevik.raldevia.api.infra.mobile
{
	[global::System.Serializable]
	[global::IKVM.Attributes.Signature("Ljava/lang/Enum<Ltr/gov/galrebex/renvevik/raldevia/api/infra/mobile/SigningMode;>;")]
	[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Super | global::IKVM.Attributes.Modifiers.Enum)]
	public sealed class SigningMode : java.lang.Enum
	{
		/// <summary>
		/// Empty on purpose: calling it forces the static constructor to run so SIGNHASH is set.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		public static void TriggerStaticInit()
		{
		}
		
		/// <summary>
		/// This returns null until the static constructor has run.
		/// </summary>
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
		public static tr.gov.galrebex.renvevik.raldevia.api.infra.mobile.SigningMode SIGNHASH
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return global::tr.gov.galrebex.renvevik.raldevia.api.infra.mobile.SigningMode.SignHashInstance;
			}
		}
		
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
		internal static tr.gov.galrebex.renvevik.raldevia.api.infra.mobile.SigningMode SignHashInstance;
		
		/// <summary>
		/// Holds only SIGNHASH; values hands out clones so callers cannot change it.
		/// </summary>
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Synthetic)]
		private static tr.gov.galrebex.renvevik.raldevia.api.infra.mobile.SigningMode[] AllValues;
		
		public static int UsageCount;
		
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		private static string Name;
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("()V")]
		private SigningMode(string name, int ordinal) : base(name, ordinal)

		{
			global::System.GC.KeepAlive((object)this);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static tr.gov.galrebex.renvevik.raldevia.api.infra.mobile.SigningMode[] values()
		{
			// A one-element copy; changing the returned array does not affect later calls.
			return (global::tr.gov.galrebex.renvevik.raldevia.api.infra.mobile.SigningMode[])global::tr.gov.galrebex.renvevik.raldevia.api.infra.mobile.SigningMode.AllValues.Clone();
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static tr.gov.galrebex.renvevik.raldevia.api.infra.mobile.SigningMode valueOf(string name)
		{
			// java.lang.Enum.valueOf throws IllegalArgumentException for any other name and
			// NullPointerException for null.
			return (global::tr.gov.galrebex.renvevik.raldevia.api.infra.mobile.SigningMode)(object)global::java.lang.Enum.valueOf(ikvm.@internal.ClassLiteral<global::tr.gov.galrebex.renvevik.raldevia.api.infra.mobile.SigningMode>.Value, name);
		}
		
		/// <summary>
		/// Same scheme as in Operator but with its own five keys: index i uses the key for i % 5,
		/// so index 6 uses case 1, key 48.
		/// </summary>
		private static string DecodeName(string encoded)
		{
			char[] chars = global::java.lang.String.instancehelper_toCharArray(encoded);
			for (int i = 0; i < chars.Length; i++)
			{
				int key;
				switch (i % 5)
				{
				case 0:
					key = 33;
					break;
				case 1:
					key = 48;
					break;
				case 2:
					key = 95;
					break;
				case 3:
					key = 30;
					break;
				default:
					key = 52;
					break;
				}
				chars[i] = (char)(chars[i] ^ key);
			}
			// Interned so the constant's name shares one string instance with equal strings.
			return global::java.lang.String.instancehelper_intern(global::java.lang.String.newhelper(chars));
		}
		
		static SigningMode()
		{
			// The name must be built before the instance that uses it, and AllValues last so it
			// holds no null entry.
			global::tr.gov.galrebex.renvevik.raldevia.api.infra.mobile.SigningMode.Name = global::tr.gov.galrebex.renvevik.raldevia.api.infra.mobile.SigningMode.DecodeName("ry\u0018P|`c\u0017");
			global::tr.gov.galrebex.renvevik.raldevia.api.infra.mobile.SigningMode.SignHashInstance = new global::tr.gov.galrebex.renvevik.raldevia.api.infra.mobile.SigningMode(global::tr.gov.galrebex.renvevik.raldevia.api.infra.mobile.SigningMode.Name, 0);
			global::tr.gov.galrebex.renvevik.raldevia.api.infra.mobile.SigningMode.AllValues = new global::tr.gov.galrebex.renvevik.raldevia.api.infra.mobile.SigningMode[]
			{
				global::tr.gov.galrebex.renvevik.raldevia.api.infra.mobile.SigningMode.SignHashInstance
			};
		}
		
		/// <summary>
		/// This .NET mirror must keep the same value as the ordinal passed to the constructor
		/// above.
		/// </summary>
		[global::System.Serializable]
		[global::IKVM.Attributes.HideFromJava]
		public enum __Enum : int
		{
			SIGNHASH = 0,
		}
	}
}
