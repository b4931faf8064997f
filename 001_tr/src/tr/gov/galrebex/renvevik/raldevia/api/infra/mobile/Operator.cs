/*
 * Operator is a Java-style enum with three constants whose ordinals are 0, 1 and 2. The static
 * constructor first builds the constant names with DecodeName, then creates each constant from
 * Names at its ordinal, then fills AllValues in ordinal order. The public static properties return
 * the fields set there, values returns a copy of AllValues, and valueOf looks a constant up by its
 * exact name through java.lang.Enum.
 */
namespace tr.gov.galrebex.renvevik.raldevia.api.infra.mobile
{
	[global::System.Serializable]
	[global::IKVM.Attributes.Signature("Ljava/lang/Enum<Ltr/gov/galrebex/renvevik/raldevia/api/infra/mobile/Operator;>;")]
	[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Super | global::IKVM.Attributes.Modifiers.Enum)]
	public sealed class Operator : java.lang.Enum
	{
		/// <summary>
		/// Empty on purpose: calling it forces the static constructor to run so the constants
		/// exist.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::System.Runtime.CompilerServices.SpecialName]
		public static void TriggerStaticInit()
		{
		}
		
		/// <summary>
		/// Each constant property returns a field that stays null until the static constructor has
		/// run.
		/// </summary>
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
		public static tr.gov.galrebex.renvevik.raldevia.api.infra.mobile.Operator RALROVAN
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return global::tr.gov.galrebex.renvevik.raldevia.api.infra.mobile.Operator.RalrovanOperator;
			}
		}
		
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
		internal static tr.gov.galrebex.renvevik.raldevia.api.infra.mobile.Operator RalrovanOperator;
		
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
		public static tr.gov.galrebex.renvevik.raldevia.api.infra.mobile.Operator AVEA
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return global::tr.gov.galrebex.renvevik.raldevia.api.infra.mobile.Operator.AveaOperator;
			}
		}
		
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
		internal static tr.gov.galrebex.renvevik.raldevia.api.infra.mobile.Operator AveaOperator;
		
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
		public static tr.gov.galrebex.renvevik.raldevia.api.infra.mobile.Operator VODAFONE
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return global::tr.gov.galrebex.renvevik.raldevia.api.infra.mobile.Operator.VodafoneOperator;
			}
		}
		
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
		internal static tr.gov.galrebex.renvevik.raldevia.api.infra.mobile.Operator VodafoneOperator;
		
		/// <summary>
		/// The master array is never handed out; values gives callers a clone.
		/// </summary>
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Synthetic)]
		private static tr.gov.galrebex.renvevik.raldevia.api.infra.mobile.Operator[] AllValues;
		
		/// <summary>
		/// Holds the three constant names by ordinal; it must be filled before any constant is
		/// created.
		/// </summary>
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		private static string[] Names;
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("()V")]
		private Operator(string name, int ordinal) : base(name, ordinal)

		{
			global::System.GC.KeepAlive((object)this);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static tr.gov.galrebex.renvevik.raldevia.api.infra.mobile.Operator[] values()
		{
			// Cloning keeps a caller that writes into the returned array from changing the order
			// or contents seen by later callers.
			return (global::tr.gov.galrebex.renvevik.raldevia.api.infra.mobile.Operator[])global::tr.gov.galrebex.renvevik.raldevia.api.infra.mobile.Operator.AllValues.Clone();
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static tr.gov.galrebex.renvevik.raldevia.api.infra.mobile.Operator valueOf(string name)
		{
			// The name must match exactly; java.lang.Enum.valueOf throws IllegalArgumentException
			// for an unknown name and NullPointerException for null.
			return (global::tr.gov.galrebex.renvevik.raldevia.api.infra.mobile.Operator)(object)global::java.lang.Enum.valueOf(ikvm.@internal.ClassLiteral<global::tr.gov.galrebex.renvevik.raldevia.api.infra.mobile.Operator>.Value, name);
		}
		
		/// <summary>
		/// Each character is XORed with one of five keys picked by its position modulo 5, so the
		/// keys repeat every five characters; for example the character at index 7 uses case 2, key
		/// 93.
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
					key = 94;
					break;
				case 1:
					key = 95;
					break;
				case 2:
					key = 93;
					break;
				case 3:
					key = 39;
					break;
				default:
					key = 56;
					break;
				}
				chars[i] = (char)(chars[i] ^ key);
			}
			// The result is interned, so equal names share one string instance.
			return global::java.lang.String.instancehelper_intern(global::java.lang.String.newhelper(chars));
		}
		
		static Operator()
		{
			string[] names = new string[3];
			names[0] = global::tr.gov.galrebex.renvevik.raldevia.api.infra.mobile.Operator.DecodeName("");
			names[1] = global::tr.gov.galrebex.renvevik.raldevia.api.infra.mobile.Operator.DecodeName("\u001F\t\u0018f");
			names[2] = global::tr.gov.galrebex.renvevik.raldevia.api.infra.mobile.Operator.DecodeName("");
			global::tr.gov.galrebex.renvevik.raldevia.api.infra.mobile.Operator.Names = names;
			// The order matters: Names is set first, and AllValues is built only after all three
			// constants so it holds no null entries.
			global::tr.gov.galrebex.renvevik.raldevia.api.infra.mobile.Operator.RalrovanOperator = new global::tr.gov.galrebex.renvevik.raldevia.api.infra.mobile.Operator(global::tr.gov.galrebex.renvevik.raldevia.api.infra.mobile.Operator.Names[0], 0);
			global::tr.gov.galrebex.renvevik.raldevia.api.infra.mobile.Operator.AveaOperator = new global::tr.gov.galrebex.renvevik.raldevia.api.infra.mobile.Operator(global::tr.gov.galrebex.renvevik.raldevia.api.infra.mobile.Operator.Names[1], 1);
			global::tr.gov.galrebex.renvevik.raldevia.api.infra.mobile.Operator.VodafoneOperator = new global::tr.gov.galrebex.renvevik.raldevia.api.infra.mobile.Operator(global::tr.gov.galrebex.renvevik.raldevia.api.infra.mobile.Operator.Names[2], 2);
			global::tr.gov.galrebex.renvevik.raldevia.api.infra.mobile.Operator.AllValues = new global::tr.gov.galrebex.renvevik.raldevia.api.infra.mobile.Operator[]
			{
				global::tr.gov.galrebex.renvevik.raldevia.api.infra.mobile.Operator.RalrovanOperator,
				global::tr.gov.galrebex.renvevik.raldevia.api.infra.mobile.Operator.AveaOperator,
				global::tr.gov.galrebex.renvevik.raldevia.api.infra.mobile.Operator.VodafoneOperator
			};
		}
		
		/// <summary>
		/// This .NET mirror must keep the same values as the ordinals passed to the constructors
		/// above.
		/// </summary>
		[global::System.Serializable]
		[global::IKVM.Attributes.HideFromJava]
		public enum __Enum : int
		{
			RALROVAN = 0,
			AVEA = 1,
			VODAFONE = 2,
		}
	}
}
