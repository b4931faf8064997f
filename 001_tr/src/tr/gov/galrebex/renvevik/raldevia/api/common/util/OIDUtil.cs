/*
 * Converts object identifiers between int arrays, dotted text and a prefixed form. parse splits
 * text on a separator from the string table and parses each part, and concat joins numbers with
 * dots. fromURN drops a fixed-length prefix and parses the rest, while toURN puts that prefix
 * before concat's output. main runs this round trip twice and prints the result.
 */
namespace tr.gov.galrebex.renvevik.raldevia.api.common.util
{
	using global::System;
	using global::System.Globalization;
	using global::java.lang;

	public class OIDUtil : global::java.lang.Object
	{
		/// <summary>
		/// Built once by the static constructor through Decode: index 0 is the prefix, 1 is an
		/// output label, 2 is main's sample input and 3 is the split pattern.
		/// </summary>
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		private static readonly string[] strings;

		static OIDUtil()
		{
			strings = new string[]
			{
				Decode(""),
				Decode("\u0016^"),
				Decode(""),
				Decode("tP")
			};
		}

		/// <summary>
		/// Each char is XORed with a mask chosen by its position modulo 5, so running the routine
		/// twice gives back the input; the result is interned.
		/// </summary>
		private static string Decode(string text)
		{
			char[] chars = global::java.lang.String.instancehelper_toCharArray(text);
			for (int i = 0; i < chars.Length; i++)
			{
				int mask;
				switch (i % 5)
				{
				case 0:
					mask = 40;
					break;
				case 1:
					mask = 126;
					break;
				case 2:
					mask = 68;
					break;
				case 3:
					mask = 46;
					break;
				default:
					mask = 127;
					break;
				}
				chars[i] = (char)(chars[i] ^ mask);
			}
			return global::java.lang.String.instancehelper_intern(new string(chars));
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static int[] parse(string aInput)
		{
			// Java split treats the separator as a regular expression and drops trailing empty
			// parts.
			string[] array = global::java.lang.String.instancehelper_split(aInput, strings[3]);
			int[] array2 = new int[array.Length];
			for (int i = 0; i < array.Length; i++)
			{
				// Any part that is not a plain decimal int makes parseInt throw
				// NumberFormatException, so no partial array is returned.
				array2[i] = global::java.lang.Integer.parseInt(array[i]);
			}
			return array2;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static string concat(int[] aOID)
		{
			global::java.lang.StringBuffer stringBuffer = new global::java.lang.StringBuffer();
			for (int i = 0; i < aOID.Length; i++)
			{
				stringBuffer.append(aOID[i]);
				// The dot goes only between numbers, so {1, 3, 6} gives "1.3.6" and a one-element
				// array gives no dot.
				if (i < aOID.Length - 1)
				{
					stringBuffer.append('.');
				}
			}
			return stringBuffer.toString();
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static int[] fromURN(string aOID)
		{
			// Only the prefix length is used, so the leading text is skipped without checking that
			// it matches, and input shorter than the prefix throws.
			return parse(global::java.lang.String.instancehelper_substring(aOID, global::java.lang.String.instancehelper_length(strings[0])));
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static string toURN(int[] aOID)
		{
			global::java.lang.StringBuffer stringBuffer = new global::java.lang.StringBuffer(strings[0]);
			stringBuffer.append(concat(aOID));
			return stringBuffer.toString();
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public OIDUtil()
		{
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void main(string[] args)
		{
			int[] array = fromURN(strings[2]);
			string urn = toURN(array);
			int[] array2 = fromURN(urn);
			string urn2 = toURN(array2);
			global::java.lang.System.@out.println(new global::java.lang.StringBuilder().append(strings[1]).append(urn2).toString());
		}
	}
}
