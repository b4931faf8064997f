/*
 * Shortens byte arrays or strings to a maximum length and marks a cut by appending a fixed suffix.
 * Null input returns null. Input no longer than the limit comes back at full length with no
 * suffix.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;
using java.lang;

namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.util;

public class StringUtil : Object
{
	[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
	private static string truncationSuffix = Unmask("t}\u001B", new int[] { 90, 83, 53, 66, 31 });

	private static string Unmask(string text, int[] keys)
	{
		char[] chars = text.ToCharArray();
		for (int i = 0; i < chars.Length; i++)
		{
			chars[i] = (char)(chars[i] ^ keys[i % keys.Length]);
		}
		return String.instancehelper_intern(new string(chars));
	}

	[SpecialName]
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void Prepare()
	{
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public static string substring(byte[] aSource, int aCharCount)
	{
		if (aSource == null)
		{
			return null;
		}
		// Example: 10 source bytes with aCharCount 8 copy the first 5 bytes. These are decoded
		// with the platform default charset, and then the suffix is appended.
		byte[] array = new byte[(aSource.Length > aCharCount) ? (aCharCount - 3) : aSource.Length];
		ByteCodeHelper.arraycopy_primitive_1(aSource, 0, array, 0, array.Length);
		string text = String.newhelper(array);
		if (aSource.Length > aCharCount)
		{
			text = String.instancehelper_concat(text, truncationSuffix);
		}
		return text;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public static string substring(string aSource, int aCharCount)
	{
		if (aSource == null)
		{
			return null;
		}
		// Length is counted in UTF-16 chars; a 12-char source with aCharCount 10 keeps 7 chars
		// plus the suffix, giving 10.
		string text = String.instancehelper_substring(aSource, 0, (String.instancehelper_length(aSource) > aCharCount) ? (aCharCount - 3) : String.instancehelper_length(aSource));
		if (String.instancehelper_length(aSource) > aCharCount)
		{
			text = String.instancehelper_concat(text, truncationSuffix);
		}
		return text;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public StringUtil()
	{
	}
}
