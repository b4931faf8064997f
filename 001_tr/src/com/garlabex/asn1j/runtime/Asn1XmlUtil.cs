/*
 * Escapes text for XML, writes doubles as XER text with special spellings for negative zero,
 * infinities and NaN, and splits whitespace-separated lists. The double writers call the encoder's
 * copy method, so the encoder passed in must be an Asn1XmlXerEncoder. tokenizeXsdList runs
 * tokenize twice: once to count the tokens, then once to fill an array of that size.
 */
using IKVM.Attributes;
using java.io;
using java.lang;

namespace com.garlabex.asn1j.runtime
{
	public class Asn1XmlUtil: Object
	{
		public static string getXMLString(string str)
		{
			// The capacity is only a first guess at the escaped length, and the buffer grows when
			// entities make the text longer. A null str fails here.
			StringBuffer stringBuffer = new StringBuffer(str.Length * 2);
			for (int i = 0; i < str.Length; i++)
			{
				char ch = str[i];
				switch (ch)
				{
					case '&':
						stringBuffer.append("&amp;");
						break;
					case '<':
						stringBuffer.append("&lt;");
						break;
					case '>':
						stringBuffer.append("&gt;");
						break;
					case '\'':
						stringBuffer.append("&apos;");
						break;
					case '"':
						stringBuffer.append("&quot;");
						break;
					// Newline, carriage return and tab become numeric references, so the raw
					// whitespace characters do not appear in the output.
					case '\n':
						stringBuffer.append("&#10;");
						break;
					case '\r':
						stringBuffer.append("&#13;");
						break;
					case '\t':
						stringBuffer.append("&#9;");
						break;
					default:
						stringBuffer.append(ch);
						break;
				}
			}
			return stringBuffer.toString();
		}

		[Throws(new string[]
		{
			"java.io.IOException",
			"com.garlabex.asn1j.runtime.Asn1Exception"
		})]
		public static void encodeDouble(Asn1XmlEncoder axe, double d, string str1, string str2)
		{
			axe.encodeStartElement(str1, str2, true);
			Asn1XmlUtil.encodeDouble(axe, d);
			axe.encodeEndElement(str1, str2);
		}

		[Throws(new string[]
		{
			"java.io.IOException",
			"com.garlabex.asn1j.runtime.Asn1Exception"
		})]
		public static void encodeDouble(Asn1XmlEncoder axe, double d)
		{
			// Negative zero must be tested before d == 0.0, because -0.0 == 0.0 is true and would
			// be written as 0. The test d != d is true only for NaN.
			if (Asn1XmlUtil.isMinusZero(d))
			{
				((Asn1XmlXerEncoder)axe).copy("-0");
			}
			else if (d == double.NegativeInfinity)
			{
				((Asn1XmlXerEncoder)axe).copy("-INF");
			}
			else if (d == double.PositiveInfinity)
			{
				((Asn1XmlXerEncoder)axe).copy("INF");
			}
			else if (d != d)
			{
				((Asn1XmlXerEncoder)axe).copy("NaN");
			}
			else if (d == 0.0)
			{
				((Asn1XmlXerEncoder)axe).copy("0");
			}
			else
			{
				((Asn1XmlXerEncoder)axe).copy(Asn1Real.normalizedRealValueToString(d));
			}
		}

		public static bool isMinusZero(double d)
		{
			double num = Math.abs(d);
			double num2 = 0.0;
			bool result;
			// Only +0.0 and -0.0 pass this check. The bit comparison below then tells them apart,
			// because +0.0 has all bits clear.
			if (num != num2)
			{
				result = false;
				return result;
			}
			long num3 = Double.doubleToLongBits(d);
			long num4 = unchecked((long)9223372036854775808UL);
			result = (num3 == num4);
			return result;
		}

		/// <summary>
		/// With tokens null, this counts the tokens and calls itself again with an array of that
		/// size; with an array, it fills it. For example, " a  b" gives a count of 2 and then
		/// ["a","b"], and empty or all-whitespace text gives an empty array.
		/// </summary>
		private static string[] tokenize(string text, string[] tokens)
		{
			int length = text.Length;
			int count = 0;
			int i = 0;
			while (true)
			{
				while (i < length)
				{
					char ch = text[i];
					if (ch != '\t' && ch != '\n' && ch != '\r' && ch != ' ')
					{
						break;
					}
					i++;
				}
				if (i == length)
				{
					break;
				}
				int start = i;
				while (i < length)
				{
					char ch = text[i];
					if (ch == '\t' || ch == '\n' || ch == '\r' || ch == ' ')
					{
						break;
					}
					i++;
				}
				int end = i;
				if (tokens != null)
				{
					tokens[count] = text.Substring(start, end - start);
				}
				count++;
				// Steps past the whitespace character that ended the token.
				i++;
				if (i >= length)
				{
					break;
				}
			}
			if (tokens == null)
			{
				tokens = new string[count];
				return Asn1XmlUtil.tokenize(text, tokens);
			}
			return tokens;
		}

		public static bool isNaN(double d)
		{
			return Double.doubleToLongBits(d) == 9221120237041090560L;
		}

		public static string[] tokenizeXsdList(string str)
		{
			return Asn1XmlUtil.tokenize(str, null);
		}

		public Asn1XmlUtil()
		{
		}
	}
}
