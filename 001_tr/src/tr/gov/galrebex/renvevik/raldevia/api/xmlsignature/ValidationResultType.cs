/*
 * Defines a fixed set of four validation-result constants shaped as a Java-style enum. The static
 * constructor builds each constant's name with Unmask, creates the instances with ordinals 0 to 3,
 * and stores them in AllValues in ordinal order. values and valueOf read that shared state, and
 * the uppercase properties hand out the same single instances, so constants can be compared by
 * reference. Calling EnsureInitialized makes the static constructor run first.
 */
using System;
using System.Runtime.CompilerServices;

using ikvm.@internal;
using IKVM.Attributes;

namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature
{
	[Serializable]
	[Signature("Ljava/lang/Enum<Ltr/gov/galrebex/renvevik/raldevia/api/xmlsignature/ValidationResultType;>;")]
	[Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Super | Modifiers.Enum)]
	public sealed class ValidationResultType : java.lang.Enum
	{
		static ValidationResultType()
		{
			// The names are not stored in ordinal order: entry 2 goes to ordinal 0 and entry 0 to
			// ordinal 1, so reordering this array changes which name each constant carries.
			string[] array = new string[4];
			array[0] = Unmask("'#\u000489>!\u0002#1");
			array[1] = Unmask("9,\u00159= *");
			array[2] = Unmask("'#\u001168')");
			array[3] = Unmask("8,\u000B>0");
			ValidationResultType.ConstantNames = array;

			ValidationResultType.InvalidResult = new ValidationResultType(ValidationResultType.ConstantNames[2], 0);
			ValidationResultType.IncompleteResult = new ValidationResultType(ValidationResultType.ConstantNames[0], 1);
			ValidationResultType.WarningResult = new ValidationResultType(ValidationResultType.ConstantNames[1], 2);
			ValidationResultType.ValidResult = new ValidationResultType(ValidationResultType.ConstantNames[3], 3);
			// AllValues must follow ordinal order, matching the numbers in __Enum, because values
			// hands back a copy of this array in the same order.
			ValidationResultType.AllValues = new ValidationResultType[]
			{
				ValidationResultType.InvalidResult,
				ValidationResultType.IncompleteResult,
				ValidationResultType.WarningResult,
				ValidationResultType.ValidResult
			};
		}

		/// <summary>
		/// XORs each character with a key picked by its position modulo five, so positions 0 and 5
		/// use the same key, 110. Interning lets equal results share one string instance.
		/// </summary>
		private static string Unmask(string value)
		{
			char[] chars = value.ToCharArray();
			for (int index = 0; index < chars.Length; index++)
			{
				int key;
				switch (index % 5)
				{
					case 0:
						key = 110;
						break;
					case 1:
						key = 109;
						break;
					case 2:
						key = 71;
						break;
					case 3:
						key = 119;
						break;
					default:
						key = 116;
						break;
				}
				// Each character is changed in place, and running the same keys over the output
				// again gives back the input.
				chars[index] = (char)(chars[index] ^ key);
			}
			return string.Intern(new string(chars));
		}

		/// <summary>
		/// The body is empty, so a call only makes the runtime run the static constructor before it
		/// returns.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void EnsureInitialized()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("()V")]
		private ValidationResultType(string name, int ordinal) : base(name, ordinal)
		{
			GC.KeepAlive(this);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static ValidationResultType[] values()
		{
			// A clone is returned so that callers who change the array cannot alter the shared
			// AllValues.
			return (ValidationResultType[])ValidationResultType.AllValues.Clone();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static ValidationResultType valueOf(string name)
		{
			// The lookup goes through the base enum and needs the exact constant name.
			// java.lang.Enum.valueOf rejects a name that matches no constant with an exception.
			return (ValidationResultType)(object)java.lang.Enum.valueOf(ClassLiteral<ValidationResultType>.Value, name);
		}

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
		public static ValidationResultType INVALID
		{
			[HideFromJava]
			get
			{
				return ValidationResultType.InvalidResult;
			}
		}

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
		public static ValidationResultType INCOMPLETE
		{
			[HideFromJava]
			get
			{
				return ValidationResultType.IncompleteResult;
			}
		}

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
		public static ValidationResultType WARNING
		{
			[HideFromJava]
			get
			{
				return ValidationResultType.WarningResult;
			}
		}

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
		public static ValidationResultType VALID
		{
			[HideFromJava]
			get
			{
				return ValidationResultType.ValidResult;
			}
		}

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
		internal static ValidationResultType InvalidResult;

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
		internal static ValidationResultType IncompleteResult;

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
		internal static ValidationResultType WarningResult;

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
		internal static ValidationResultType ValidResult;

		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final | Modifiers.Synthetic)]
		private static ValidationResultType[] AllValues;

		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static string[] ConstantNames;

		/// <summary>
		/// Mirrors the four ordinals as a plain .NET enum that is hidden from the Java side.
		/// </summary>
		[HideFromJava]
		[Serializable]
		public enum __Enum
		{
			INVALID = 0,
			INCOMPLETE = 1,
			WARNING = 2,
			VALID = 3
		}
	}
}
