// Stand-in for com.mirilio.smartcard.Aid.ap: the library's text helpers for printing (indentation and hex dumps).
namespace com.mirilio.smartcard.Aid
{
	public sealed class ap : java.lang.Object
	{
		/// <summary>An indentation of the given number of spaces.</summary>
		public static string a(int count)
		{
			return new string(' ', count < 0 ? 0 : count);
		}

		/// <summary>A copy of the bytes to dump.</summary>
		public static byte[] d(byte[] data)
		{
			return data == null ? new byte[0] : (byte[])data.Clone();
		}

		/// <summary>Upper-case hex of the bytes from the offset on, space-separated when asked.</summary>
		public static string a(byte[] data, int offset, bool separated)
		{
			var sb = new System.Text.StringBuilder();
			for (int i = offset; i < data.Length; i++)
			{
				if (separated && sb.Length > 0) sb.Append(' ');
				sb.Append(data[i].ToString("X2"));
			}
			return sb.ToString();
		}
	}
}
