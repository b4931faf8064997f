// Stand-in for the ASN.1 runtime's Base64 helper (missing core of com.garlabex.asn1j.runtime): Base64 text for base64Binary XML values, over System.Convert.
namespace com.garlabex.asn1j.runtime
{
	public class Base64 : java.lang.Object
	{
		public static string encodeBytes(byte[] data)
		{
			return System.Convert.ToBase64String(data ?? new byte[0]);
		}

		/// <summary>Decodes Base64 text; white space is ignored.</summary>
		public static byte[] decode(string text)
		{
			try
			{
				return System.Convert.FromBase64String(Asn1Util.stripWhitespace(text ?? ""));
			}
			catch (System.FormatException e)
			{
				throw new Asn1Exception("Invalid Base64 data: " + e.Message);
			}
		}

		private static readonly byte[] Alphabet = System.Text.Encoding.ASCII.GetBytes("ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789+/");

		private static sbyte[] decodabet;

		/// <summary>
		/// The table Base64InputStream reads by input byte (0..127): the 6-bit value of an alphabet
		/// character, -1 for '=', -5 for white space, -9 for any other byte.
		/// </summary>
		public static sbyte[] a()
		{
			if (decodabet == null)
			{
				sbyte[] table = new sbyte[128];
				for (int i = 0; i < table.Length; i++)
				{
					table[i] = -9;
				}
				table[' '] = table['\t'] = table['\n'] = table['\r'] = table['\f'] = -5;
				table['='] = -1;
				for (int i = 0; i < Alphabet.Length; i++)
				{
					table[Alphabet[i]] = (sbyte)i;
				}
				decodabet = table;
			}
			return decodabet;
		}

		/// <summary>Encodes numSigBytes (1..3) bytes of src at srcOff as four characters at destOff, '='-padded.</summary>
		public static byte[] b(byte[] src, int srcOff, int numSigBytes, byte[] dest, int destOff)
		{
			int v = (numSigBytes > 0 ? (src[srcOff] & 0xFF) << 16 : 0)
				| (numSigBytes > 1 ? (src[srcOff + 1] & 0xFF) << 8 : 0)
				| (numSigBytes > 2 ? (src[srcOff + 2] & 0xFF) : 0);
			dest[destOff] = Alphabet[(v >> 18) & 63];
			dest[destOff + 1] = Alphabet[(v >> 12) & 63];
			dest[destOff + 2] = numSigBytes > 1 ? Alphabet[(v >> 6) & 63] : (byte)'=';
			dest[destOff + 3] = numSigBytes > 2 ? Alphabet[v & 63] : (byte)'=';
			return dest;
		}

		/// <summary>Decodes four characters of src at srcOff into dest at destOff; returns the bytes written (1..3).</summary>
		public static int b(byte[] src, int srcOff, byte[] dest, int destOff)
		{
			sbyte[] table = a();
			int[] v = new int[4];
			for (int i = 0; i < 4; i++)
			{
				int c = src[srcOff + i] & 0xFF;
				v[i] = c < 128 ? table[c] : -9;
				if (v[i] < -1 || (v[i] == -1 && i < 2))
				{
					throw new java.io.IOException("Invalid Base64 data");
				}
			}
			int bits = (v[0] << 18) | (v[1] << 12) | ((v[2] < 0 ? 0 : v[2]) << 6) | (v[3] < 0 ? 0 : v[3]);
			dest[destOff] = (byte)(bits >> 16);
			if (v[2] < 0)
			{
				return 1;
			}
			dest[destOff + 1] = (byte)(bits >> 8);
			if (v[3] < 0)
			{
				return 2;
			}
			dest[destOff + 2] = (byte)bits;
			return 3;
		}
	}
}
