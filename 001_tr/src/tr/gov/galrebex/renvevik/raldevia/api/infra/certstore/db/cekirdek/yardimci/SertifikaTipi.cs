/*
 * Defines a fixed set of four certificate kinds as a Java enum, each carrying an integer code from
 * 1 to 4. The static constructor first decodes the constant names, then builds the four instances
 * with their ordinals and codes, and finally fills the array that values() copies. getNesne maps a
 * code back to its instance and getIntValue reads the code out, so the two are inverses for codes
 * 1 to 4.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace tr.gov.galrebex.renvevik.raldevia.api.infra.certstore.db.cekirdek.yardimci
{
	[Modifiers(Modifiers.Public | Modifiers.Super | Modifiers.Enum | Modifiers.Final)]
	[Signature("Ljava/lang/Enum<Ltr/gov/galrebex/renvevik/raldevia/api/infra/certstore/db/cekirdek/yardimci/SertifikaTipi;>;")]
	[Serializable]
	public sealed class SertifikaTipi : java.lang.Enum
	{
		[HideFromJava]
		[Serializable]
		public enum __Enum
		{
			KOKSERTIFIKA,
			CAPRAZSERTIFIKA,
			SMSERTIFIKASI,
			HIZMETSERTIFIKASI
		}

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
		internal static SertifikaTipi RootType;

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
		internal static SertifikaTipi CrossType;

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
		internal static SertifikaTipi SmType;

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
		internal static SertifikaTipi ServiceType;

		/// <summary>
		/// Integer code fixed at construction and read back by getIntValue.
		/// </summary>
		private int intValue;

		/// <summary>
		/// Holds the constants in ordinal order and is shared by every call to values().
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final | Modifiers.Synthetic)]
		private static SertifikaTipi[] valuesArray;

		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static string[] names;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void Reserved()
		{
		}

		public int getIntValue()
		{
			return intValue;
		}

		/// <summary>
		/// Returns the constant whose code equals aTip. Any other input, such as 0 or 5, yields
		/// null rather than an exception, so callers must check the result.
		/// </summary>
		public static SertifikaTipi getNesne(int aTip)
		{
			SertifikaTipi result;
			switch (aTip)
			{
			default:
				result = null;
				break;
			case 1:
				result = RootType;
				break;
			case 2:
				result = CrossType;
				break;
			case 3:
				result = SmType;
				break;
			case 4:
				result = ServiceType;
				break;
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(I)V")]
		private SertifikaTipi(string name, int ordinal, int value)
			: base(name, ordinal)
		{
			intValue = value;
			GC.KeepAlive(this);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static SertifikaTipi[] values()
		{
			// Cloning means a caller that changes the returned array cannot alter the shared one.
			return (SertifikaTipi[])valuesArray.Clone();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static SertifikaTipi valueOf(string name)
		{
			// Matches name against the names passed to the constructor, so it must be the decoded
			// text, not the C# field name. An unknown name makes Java's Enum.valueOf throw.
			return (SertifikaTipi)java.lang.Enum.valueOf(ikvm.@internal.ClassLiteral<SertifikaTipi>.Value, name);
		}

		private static string Decode(string text)
		{
			// XORs each char with a key chosen by its index mod 5. For example, index 7 gives 7 %
			// 5 = 2, so key 81, and index 4 falls to the default key 25. Applying the same pass
			// twice restores the input.
			char[] chars = java.lang.String.instancehelper_toCharArray(text);
			for (int i = 0; i < chars.Length; i++)
			{
				int key;
				switch (i % 5)
				{
				default:
					key = 25;
					break;
				case 0:
					key = 97;
					break;
				case 1:
					key = 30;
					break;
				case 2:
					key = 81;
					break;
				case 3:
					key = 119;
					break;
				}
				chars[i] = (char)(chars[i] ^ key);
			}
			// Interned so that equal names share one string instance.
			return java.lang.String.instancehelper_intern(java.lang.String.newhelper(chars));
		}

		static SertifikaTipi()
		{
			// Names are decoded first because the constructors below need them.
			string[] decoded = new string[4];
			decoded[0] = Decode("*Q\u001a$\\3J\u00181P*_");
			decoded[1] = Decode(")W\u000b:\\5M\u0014%M(X\u0018<X2W");
			decoded[2] = Decode("2S\u00022K5W\u0017>R M\u0018");
			decoded[3] = Decode("\"_\u0001%X;M\u0014%M(X\u0018<X");
			names = decoded;
			// The second argument is the ordinal, which matches the position in valuesArray. The
			// third is the code that getNesne maps back.
			RootType = new SertifikaTipi(names[0], 0, 1);
			CrossType = new SertifikaTipi(names[3], 1, 2);
			SmType = new SertifikaTipi(names[2], 2, 3);
			ServiceType = new SertifikaTipi(names[1], 3, 4);
			valuesArray = new SertifikaTipi[]
			{
				RootType,
				CrossType,
				SmType,
				ServiceType
			};
		}

		/// <summary>
		/// Each property returns the matching internal field.
		/// </summary>
		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
		public static SertifikaTipi KOKSERTIFIKA
		{
			[HideFromJava]
			get
			{
				return RootType;
			}
		}

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
		public static SertifikaTipi CAPRAZSERTIFIKA
		{
			[HideFromJava]
			get
			{
				return CrossType;
			}
		}

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
		public static SertifikaTipi SMSERTIFIKASI
		{
			[HideFromJava]
			get
			{
				return SmType;
			}
		}

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
		public static SertifikaTipi HIZMETSERTIFIKASI
		{
			[HideFromJava]
			get
			{
				return ServiceType;
			}
		}
	}
}
