using System;

namespace tr.gov.galrebex.renvevik.raldevia.api.common.util
{
	/// <summary>
	/// Base64 (RFC 4648 alphabet, with padding) for certificates, digests and settings values.
	/// Encoding gives one line without breaks (it also goes into HTTP Basic headers); decoding
	/// skips whitespace, so line-wrapped text from XML and PEM-like files reads back.
	/// </summary>
	public class Base64 : java.lang.Object
	{
		/// <summary>
		/// The obfuscator's loop guard that StreamUtil reads before its copy loops; it stays false.
		/// </summary>
		internal static bool l;

		public static string encode(byte[] aData)
		{
			if (aData == null)
			{
				throw new java.lang.NullPointerException();
			}
			return Convert.ToBase64String(aData);
		}

		public static string encode(byte[] aData, int aOffset, int aLength)
		{
			if (aData == null)
			{
				throw new java.lang.NullPointerException();
			}
			return Convert.ToBase64String(aData, aOffset, aLength);
		}

		public static byte[] decode(string aText)
		{
			if (aText == null)
			{
				throw new java.lang.NullPointerException();
			}
			System.Text.StringBuilder sb = new System.Text.StringBuilder(aText.Length);
			foreach (char c in aText)
			{
				if (!char.IsWhiteSpace(c))
				{
					sb.Append(c);
				}
			}
			try
			{
				return Convert.FromBase64String(sb.ToString());
			}
			catch (FormatException e)
			{
				throw new java.lang.IllegalArgumentException(e.Message);
			}
		}

		public static byte[] decode(byte[] aData, int aOffset, int aLength)
		{
			if (aData == null)
			{
				throw new java.lang.NullPointerException();
			}
			return decode(System.Text.Encoding.ASCII.GetString(aData, aOffset, aLength));
		}
	}
}
