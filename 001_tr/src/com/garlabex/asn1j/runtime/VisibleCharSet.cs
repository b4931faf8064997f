/*
 * Describes a character set whose validate accepts a string only when every character code lies
 * between 32 and 126; an empty string passes.
 */
#pragma warning disable 109

namespace com.garlabex.asn1j.runtime
{
	internal class VisibleCharSet : Asn1CharSet
	{
		private static string unsupportedMessage;

		public static void Initialize()
		{
		}

		public VisibleCharSet()
			: base(96)
		{
		}

		/// <summary>
		/// Index lookups are not supported, so both lookup methods throw a runtime exception.
		/// </summary>
		public override int getCharAtIndex(int i)
		{
			throw new java.lang.RuntimeException(VisibleCharSet.unsupportedMessage);
		}

		public override int getCharIndex(int i)
		{
			throw new java.lang.RuntimeException(VisibleCharSet.unsupportedMessage);
		}

		public override int getMaxValue()
		{
			return 127;
		}

		public override bool validate(string str)
		{
			int num;
			int num1;
			int length = str.Length;
			int num2 = 0;
			while (true)
			{
				if (num2 >= length)
				{
					num = 1;
					break;
				}
				num1 = str[num2];
				// Control codes below 32, and code 127 or above, reject the whole string at the
				// first one found.
				if (num1 < 32 || num1 >= 127)
				{
					num = 0;
					break;
				}
				else
				{
					num2++;
				}
			}
			return num != 0;
		}
	}
}
