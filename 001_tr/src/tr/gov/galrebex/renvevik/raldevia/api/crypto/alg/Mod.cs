/*
 * Defines a Java-style enumeration of five constants, NONE, CBC, CFB, ECB and OFB, with ordinals 0
 * to 4 and the same numbers mirrored in the nested __Enum. The static constructor runs first. It
 * turns each stored string into a name with Decode, builds every constant from one of those names
 * and its ordinal, and then fills allValues in ordinal order. The static properties return the
 * instances held in the internal fields. values() hands out copies of allValues, and valueOf
 * resolves a name through java.lang.Enum.
 */
namespace tr.gov.galrebex.renvevik.raldevia.api.crypto.alg
{
	[global::System.Serializable]
	[global::IKVM.Attributes.Signature("Ljava/lang/Enum<Ltr/gov/galrebex/renvevik/raldevia/api/crypto/alg/Mod;>;")]
	[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Super | global::IKVM.Attributes.Modifiers.Enum)]
	public sealed class Mod : java.lang.Enum
	{
		
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
		internal static global::tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.Mod NoneValue;
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
		internal static global::tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.Mod CbcValue;
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
		internal static global::tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.Mod CfbValue;
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
		internal static global::tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.Mod EcbValue;
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
		internal static global::tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.Mod OfbValue;
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Synthetic)]
		private static global::tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.Mod[] allValues;
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		private static string[] names;
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::System.Runtime.CompilerServices.SpecialName]
		public static void EnsureInitialized() { }
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("()V")]
		private Mod(string name, int ordinal) : 
				base(name, ordinal)
		{
			global::System.GC.KeepAlive(this);
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static global::tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.Mod[] values()
		{
			// The cloned array is shallow. Callers can reorder or overwrite their copy without
			// touching allValues, but its elements are the shared constant instances.
			return (global::tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.Mod[])allValues.Clone();
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static global::tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.Mod valueOf(string name)
		{
			// The name must exactly match a name produced by the static constructor. Under
			// java.lang.Enum.valueOf, an unknown name throws IllegalArgumentException and a null
			// name throws NullPointerException.
			return (global::tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.Mod)(object)java.lang.Enum.valueOf(global::ikvm.@internal.ClassLiteral<global::tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.Mod>.Value, name);
		}
		
		[global::System.Serializable]
		[global::IKVM.Attributes.HideFromJava]
		public enum __Enum
		{
			NONE = 0,
			CBC = 1,
			CFB = 2,
			ECB = 3,
			OFB = 4,
		}
		
		/// <summary>
		/// XORs each character with a key chosen by its position and returns the interned result.
		/// XOR is its own inverse, so running the output through again restores the input.
		/// </summary>
		private static string Decode(string value)
		{
			char[] chars = java.lang.String.instancehelper_toCharArray(value);
			for (int index = 0; index < chars.Length; index++)
			{
				int key;
				// Keys cycle with period 5 as 4, 73, 81, 101, 4. For example, index 7 gives 7 % 5
				// = 2 and key 81. The default branch is reached only for remainder 4, since index
				// is never negative.
				switch (index % 5)
				{
					case 0: 
					{
						key = 4;
						break;
					}
					
					case 1: 
					{
						key = 73;
						break;
					}
					
					case 2: 
					{
						key = 81;
						break;
					}
					
					case 3: 
					{
						key = 101;
						break;
					}
					
					default: 
					{
						key = 4;
						break;
					}
					
				}
				// Every key is below 128, so only the low seven bits of a character can change.
				// The cast is needed because char XOR int yields an int.
				chars[index] = (char)((chars[index] ^ key));
			}
			// Interning makes equal results share one string instance.
			return java.lang.String.instancehelper_intern(new string(chars));
		}
		
		static Mod()
		{
			// The names table must be complete before any constant is built, because every
			// constructor call below reads from it.
			string[] decoded = new string[5];
			decoded[0] = Decode("A\n\u0013");
			decoded[1] = Decode("K\u000F\u0013");
			decoded[2] = Decode("G\u000B\u0012");
			decoded[3] = Decode("G\u000F\u0013");
			decoded[4] = Decode("J\u0006\u001f ");
			names = decoded;
			// The second argument sets the ordinal that compareTo and __Enum rely on, and the
			// names index chooses the name.
			NoneValue = new global::tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.Mod(names[4], 0);
			CbcValue = new global::tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.Mod(names[2], 1);
			CfbValue = new global::tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.Mod(names[3], 2);
			EcbValue = new global::tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.Mod(names[0], 3);
			OfbValue = new global::tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.Mod(names[1], 4);
			// This array is built only after all five constants exist, so it contains no null
			// entries.
			allValues = new global::tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.Mod[]{
				NoneValue,
				CbcValue,
				CfbValue,
				EcbValue,
				OfbValue};
		}
		
		/// <summary>
		/// Each constant property returns the same shared instance on every call, so == comparison
		/// works.
		/// </summary>
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
		public static global::tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.Mod NONE
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return global::tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.Mod.NoneValue;
			}
			
		}
		
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
		public static global::tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.Mod CBC
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return global::tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.Mod.CbcValue;
			}
			
		}
		
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
		public static global::tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.Mod CFB
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return global::tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.Mod.CfbValue;
			}
			
		}
		
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
		public static global::tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.Mod ECB
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return global::tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.Mod.EcbValue;
			}
			
		}
		
		/// <summary>
		/// The last constant, whose ordinal 4 equals OFB in __Enum.
		/// </summary>
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
		public static global::tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.Mod OFB
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return global::tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.Mod.OfbValue;
			}
			
		}
		
	}
}
