// Stand-in for the ASN.1 runtime's Asn1Util and Diag (missing core of com.garlabex.asn1j.runtime): hex text, byte counts and the diagnostic printer.
namespace com.garlabex.asn1j.runtime
{
	public class Asn1Util : java.lang.Object
	{
		private const string HexDigits = "0123456789abcdef";

		/// <summary>Two lower-case hex digits of the octet.</summary>
		public static string toHexString(byte b)
		{
			return new string(new char[] { HexDigits[(b >> 4) & 0xF], HexDigits[b & 0xF] });
		}

		public static java.lang.StringBuffer toHexString(byte b, java.lang.StringBuffer sb)
		{
			sb.append(HexDigits[(b >> 4) & 0xF]);
			sb.append(HexDigits[b & 0xF]);
			return sb;
		}

		public static string toHexString(byte[] data, int offset, int length)
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder(length * 2);
			for (int i = offset; i < offset + length; i++)
			{
				sb.Append(HexDigits[(data[i] >> 4) & 0xF]).Append(HexDigits[data[i] & 0xF]);
			}
			return sb.ToString();
		}

		public static string toHexString(byte[] data)
		{
			return toHexString(data, 0, data.Length);
		}

		/// <summary>The text without any white space (blanks, tabs, line ends).</summary>
		public static string stripWhitespace(string text)
		{
			if (text == null)
			{
				return null;
			}
			System.Text.StringBuilder sb = new System.Text.StringBuilder(text.Length);
			foreach (char c in text)
			{
				if (!char.IsWhiteSpace(c))
				{
					sb.Append(c);
				}
			}
			return sb.ToString();
		}

		/// <summary>
		/// Octets needed for the value: a non-negative value counts as unsigned (300 needs 2, 200 needs 1),
		/// a negative one as two's complement (-1 needs 1, -129 needs 2).
		/// </summary>
		public static int getBytesCount(long value)
		{
			int count = 1;
			if (value >= 0)
			{
				while ((value >>= 8) != 0)
				{
					count++;
				}
			}
			else
			{
				while (value < -128)
				{
					value >>= 8;
					count++;
				}
			}
			return count;
		}

		/// <summary>Octets needed for the value read as an unsigned 64-bit number.</summary>
		public static int getUlongBytesCount(long value)
		{
			ulong v = (ulong)value;
			int count = 1;
			while ((v >>= 8) != 0)
			{
				count++;
			}
			return count;
		}
	}

	/// <summary>Diagnostic printer: writes to standard output while enabled.</summary>
	public class Diag : java.lang.Object
	{
		private static readonly Diag Instance = new Diag();

		private bool enabled;

		public static Diag instance()
		{
			return Instance;
		}

		/// <summary>Sets the enabled state and returns the previous one.</summary>
		public virtual bool setEnabled(bool value)
		{
			bool previous = enabled;
			enabled = value;
			return previous;
		}

		public virtual bool isEnabled()
		{
			return enabled;
		}

		public virtual void println(string text)
		{
			if (enabled)
			{
				java.lang.System.@out.println(text);
			}
		}

		/// <summary>Prints the stream's bytes, 16 to a line: offset, hex octets, printable characters.</summary>
		public static void hexDump(java.io.InputStream input, java.io.PrintStream ps)
		{
			byte[] line = new byte[16];
			int offset = 0;
			while (true)
			{
				int count = 0;
				int b;
				while (count < 16 && (b = input.read()) >= 0)
				{
					line[count++] = (byte)b;
				}
				if (count == 0)
				{
					break;
				}
				System.Text.StringBuilder sb = new System.Text.StringBuilder();
				sb.Append(offset.ToString("x8")).Append("  ");
				for (int i = 0; i < 16; i++)
				{
					sb.Append(i < count ? Asn1Util.toHexString(line[i]) + " " : "   ");
				}
				sb.Append(' ');
				for (int i = 0; i < count; i++)
				{
					char c = (char)(line[i] & 0xFF);
					sb.Append(c >= 32 && c < 127 ? c : '.');
				}
				ps.println(sb.ToString());
				offset += count;
				if (count < 16)
				{
					break;
				}
			}
		}
	}
}
