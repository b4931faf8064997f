using com.garlabex.asn1j.runtime;

using IKVM.Attributes;

using java.io;

namespace com.garlabex.asn1j.runtime
{
	internal class PrintableStringCharSet : Asn1CharSet
	{
		public PrintableStringCharSet() : base(74)
		{
		}

		[Throws(new string[]
		{
			"com.garlabex.asn1j.runtime.Asn1ConsVioException"
		})]
		public override int getCharAtIndex(int i)
		{
			string text = PrintableStringCharSet.errorMessage;
			throw new java.lang.RuntimeException(text);
		}

		[Throws(new string[]
		{
			"com.garlabex.asn1j.runtime.Asn1ConsVioException"
		})]
		public override int getCharIndex(int i)
		{
			string text = PrintableStringCharSet.errorMessage;
			throw new java.lang.RuntimeException(text);
		}

		public override int getMaxValue()
		{
			return 122;
		}

		private static string errorMessage;

		public static void InitializeStatics()
		{
		}

		/// <summary>
		/// Allows letters, digits, space, ' ( ) + , - . / : = ?; any other character fails. An
		/// empty string passes.
		/// </summary>
		public override bool validate(string str)
		{
			int len = str.Length;
			for (int num2 = 0; num2 < len; num2++)
			{
				int num3 = (int)str[num2];
				if (num3 >= 97)
				{
					if (num3 > 122)
					{
						return false;
					}
				}
				else if (num3 >= 65)
				{
					if (num3 > 90)
					{
						return false;
					}
				}
				else if (num3 >= 43)
				{
					// Covers 43 to 58, which holds + , - . / the digits and :.
					if (num3 > 58 && num3 != 61 && num3 != 63)
					{
						return false;
					}
				}
				else if (num3 != 32)
				{
					// Below 43 only space and 39 to 41 pass.
					if (num3 < 39 || num3 > 41)
					{
						return false;
					}
				}
			}
			return true;
		}
	}
}
