/*
 * Defines the 7-bit ASCII character set for the runtime as a 128-entry Asn1CharSet. validate
 * accepts a string only when every char code is at most 127. Both index lookups are unsupported
 * and throw a RuntimeException carrying a message built once at class initialization by two passes
 * of Decode.
 */
using java.lang;

namespace com.garlabex.asn1j.runtime
{
	internal class AsciiCharSet : Asn1CharSet
	{
		private static readonly int[] FirstKey = new int[] { 54, 103, 44, 50, 120 };

		private static readonly int[] SecondKey = new int[] { 66, 97, 112, 67, 5 };

		private static string message = Decode(Decode("\u000b\u001b葧", FirstKey), SecondKey);

		public static void InitializeStatics()
		{
		}

		/// <summary>
		/// Passes 128 to the base constructor, one more than the highest code that getMaxValue
		/// reports.
		/// </summary>
		public AsciiCharSet() : base(128)
		{
		}

		public override int getCharAtIndex(int index)
		{
			throw new RuntimeException(message);
		}

		public override int getCharIndex(int ch_val)
		{
			throw new RuntimeException(message);
		}

		public override int getMaxValue()
		{
			return 127;
		}

		public override bool validate(string s)
		{
			int length = java.lang.String.instancehelper_length(s);
			for (int index = 0; index < length; index++)
			{
				int ch = java.lang.String.instancehelper_charAt(s, index);
				// For example, 'é' (233) fails here, while an empty string skips the loop and is
				// accepted.
				if (ch > 127)
				{
					return false;
				}
			}
			return true;
		}

		private static string Decode(string text, int[] key)
		{
			char[] chars = java.lang.String.instancehelper_toCharArray(text);
			for (int index = 0; index < chars.Length; index++)
			{
				// XORs each char with the key entry at index mod key length, so a 5-entry key
				// repeats every five chars, and applying the same key twice restores the input.
				chars[index] = (char)(chars[index] ^ key[index % key.Length]);
			}
			return java.lang.String.instancehelper_intern(new string(chars));
		}
	}
}
