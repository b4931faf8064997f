/*
 * A Java-style enum with two constants, PREMATURE and MATURE. Its name strings are produced in the
 * static initializer by XOR-decoding embedded literals and interning the results. The static
 * initializer must run before the properties, values() or valueOf are used, since all of them read
 * the fields it fills. values() hands out a copy of the backing array, and valueOf defers to
 * java.lang.Enum.valueOf, which matches against the decoded names.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Runtime;

namespace tr.gov.galrebex.renvevik.raldevia.api.cmssignature.validation.check
{
	[Serializable]
	[IKVM.Attributes.Signature("Ljava/lang/Enum<Ltr/gov/galrebex/renvevik/raldevia/api/cmssignature/validation/check/ValidationState;>;")]
	[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Super | IKVM.Attributes.Modifiers.Enum)]
	public sealed class ValidationState : java.lang.Enum
	{
		[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Enum)]
		internal static ValidationState PrematureValue;
		[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Enum)]
		internal static ValidationState MatureValue;

		[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Synthetic)]
		private static ValidationState[] allValues;

		[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final)]
		private static string[] names;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		public static void InitializeEnumStatics()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[IKVM.Attributes.Signature("()V")]
		private ValidationState(string name, int ordinal) : base(name, ordinal)
		{
			// Holds the instance live until the base constructor has returned.
			GC.KeepAlive(this);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static ValidationState[] values()
		{
			// Clone returns a shallow copy, so a caller that rearranges the returned array leaves
			// allValues untouched.
			return (ValidationState[])ValidationState.allValues.Clone();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static ValidationState valueOf(string name)
		{
			// java.lang.Enum.valueOf throws IllegalArgumentException when no constant has that
			// name.
			return (ValidationState) java.lang.Enum.valueOf(ikvm.@internal.ClassLiteral<ValidationState>.Value, name);
		}

		/// <summary>
		/// XORs each character with a key chosen by its index modulo 5, cycling 17, 22, 62, 99, 65;
		/// for example, index 7 gives 7 % 5 = 2 and key 62. The result is interned, so equal names
		/// share one string instance.
		/// </summary>
		private static string Decode(string encoded)
		{
			char[] chars = encoded.ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				int key;
				switch (i % 5)
				{
				case 0:
					key = 17;
					break;
				case 1:
					key = 22;
					break;
				case 2:
					key = 62;
					break;
				case 3:
					key = 99;
					break;
				default:
					key = 65;
					break;
				}
				chars[i] = (char)(chars[i] ^ key);
			}
			return string.Intern(new string(chars));
		}

		static ValidationState()
		{
			string[] decodedNames = new string[2];
			decodedNames[0] = Decode("\\Wj6\u0013T");
			decodedNames[1] = Decode("AD{.\0ECl&");
			names = decodedNames;
			// PrematureValue takes the second decoded name and MatureValue the first; their
			// ordinals are 0 and 1, matching __Enum.
			PrematureValue = new ValidationState(names[1], 0);
			MatureValue = new ValidationState(names[0], 1);
			// The array is kept in ordinal order, which is the order values() returns.
			ValidationState.allValues = new ValidationState[]
			{
				ValidationState.PrematureValue,
				ValidationState.MatureValue
			};
		}

		[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Enum)]
		public static ValidationState PREMATURE
		{
			[IKVM.Attributes.HideFromJava]
			get
			{
				return PrematureValue;
			}
		}

		[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Enum)]
		public static ValidationState MATURE
		{
			[IKVM.Attributes.HideFromJava]
			get
			{
				return MatureValue;
			}
		}

		[Serializable]
		[IKVM.Attributes.HideFromJava]
		public enum __Enum : int
		{
			PREMATURE = 0,
			MATURE = 1
		}
	}
}
