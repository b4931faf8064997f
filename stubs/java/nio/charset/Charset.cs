// Stand-in for java.nio.charset.Charset / StandardCharsets, over System.Text.Encoding (Java charset names mapped to .NET ones).
using java.lang;

namespace java.nio.charset
{
	public class Charset : java.lang.Object, Comparable
	{
		private readonly string csName;
		private readonly global::System.Text.Encoding enc;

		private Charset(string name, global::System.Text.Encoding e) { csName = name; enc = e; }

		/// <summary>The .NET encoding (no byte-order mark; invalid input replaced, as Java's String decoding does).</summary>
		public global::System.Text.Encoding encoding() { return enc; }

		private static readonly global::System.Text.Encoding utf8 = new global::System.Text.UTF8Encoding(false);

		internal static global::System.Text.Encoding defaultEncoding() { return utf8; }

		public static Charset defaultCharset() { return new Charset("UTF-8", utf8); }

		private static global::System.Text.Encoding lookup(string n)
		{
			switch (n.ToUpperInvariant().Replace("_", "-"))
			{
				case "UTF8": case "UTF-8": return utf8;
				case "ASCII": case "US-ASCII": case "ISO646-US": return global::System.Text.Encoding.ASCII;
				case "ISO-8859-1": case "ISO8859-1": case "ISO8859_1": case "LATIN1": case "8859-1": case "ISO-LATIN-1": return global::System.Text.Encoding.GetEncoding(28591);
				case "UTF-16": case "UTF16": return new global::System.Text.UnicodeEncoding(true, true);
				case "UTF-16BE": case "UNICODEBIGUNMARKED": return new global::System.Text.UnicodeEncoding(true, false);
				case "UTF-16LE": case "UNICODELITTLEUNMARKED": return new global::System.Text.UnicodeEncoding(false, false);
				case "UTF-32": return new global::System.Text.UTF32Encoding(true, false);
				case "CP1254": case "WINDOWS-1254": return global::System.Text.Encoding.GetEncoding(1254);
				case "CP1252": case "WINDOWS-1252": return global::System.Text.Encoding.GetEncoding(1252);
				case "ISO-8859-9": case "ISO8859-9": return global::System.Text.Encoding.GetEncoding(28599);
			}
			return global::System.Text.Encoding.GetEncoding(n);
		}

		internal static string javaName(global::System.Text.Encoding e)
		{
			switch (e.CodePage)
			{
				case 65001: return "UTF8";
				case 20127: return "ASCII";
				case 28591: return "ISO8859_1";
				case 1200: return "UnicodeLittleUnmarked";
				case 1201: return "UnicodeBigUnmarked";
			}
			return e.WebName;
		}

		public static Charset forName(string charsetName)
		{
			if (charsetName == null) throw new IllegalArgumentException("Null charset name");
			try { return new Charset(charsetName, lookup(charsetName)); }
			catch (global::System.ArgumentException) { throw new UnsupportedCharsetException(charsetName); }
			catch (global::System.NotSupportedException) { throw new UnsupportedCharsetException(charsetName); }
		}

		public static bool isSupported(string charsetName)
		{
			try { forName(charsetName); return true; } catch (IllegalArgumentException) { return false; }
		}

		public string name() { return csName; }
		public string displayName() { return csName; }
		public override string toString() { return csName; }
		public override bool equals(object o) { return o is Charset c && c.enc.CodePage == enc.CodePage; }
		public override int hashCode() { return enc.CodePage; }
		public int compareTo(object o) { return string.Compare(csName, ((Charset)o).csName, global::System.StringComparison.OrdinalIgnoreCase); }
		public java.nio.ByteBuffer encode(string s) { return java.nio.ByteBuffer.wrap(enc.GetBytes(s)); }
	}

	public static class StandardCharsets
	{
		public static readonly Charset UTF_8 = Charset.forName("UTF-8");
		public static readonly Charset US_ASCII = Charset.forName("US-ASCII");
		public static readonly Charset ISO_8859_1 = Charset.forName("ISO-8859-1");
		public static readonly Charset UTF_16 = Charset.forName("UTF-16");
		public static readonly Charset UTF_16BE = Charset.forName("UTF-16BE");
		public static readonly Charset UTF_16LE = Charset.forName("UTF-16LE");
	}

	[global::System.Serializable]
	public class IllegalCharsetNameException : IllegalArgumentException
	{
		public IllegalCharsetNameException(string charsetName) : base(charsetName) { }
	}

	[global::System.Serializable]
	public class UnsupportedCharsetException : IllegalArgumentException
	{
		public UnsupportedCharsetException(string charsetName) : base(charsetName) { }
	}
}
