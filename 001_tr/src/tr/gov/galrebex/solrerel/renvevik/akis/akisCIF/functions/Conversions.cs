namespace tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.functions
{
	/// <summary>Byte, bit, hex and BER-length conversions used to build and read APDUs.</summary>
	public class Conversions : java.lang.Object
	{
		/// <summary>BER length octets: one byte below 128, else 0x81 or 0x82 followed by the length.</summary>
		public static byte[] GetBerLen(int length)
		{
			if (length < 0x80)
				return new byte[] { (byte)length };
			if (length <= 0xFF)
				return new byte[] { 0x81, (byte)length };
			if (length <= 0xFFFF)
				return new byte[] { 0x82, (byte)(length >> 8), (byte)length };
			return new byte[] { 0x83, (byte)(length >> 16), (byte)(length >> 8), (byte)length };
		}

		/// <summary>The ASCII code of each character.</summary>
		public static byte[] asciiStringtoHexArray(string text)
		{
			byte[] result = new byte[text.Length];
			for (int i = 0; i < text.Length; i++)
				result[i] = (byte)text[i];
			return result;
		}

		/// <summary>The eight bits of a byte, least significant first.</summary>
		public static bool[] byteTobitArray(byte value)
		{
			bool[] bits = new bool[8];
			for (int i = 0; i < 8; i++)
				bits[i] = ((value >> i) & 1) != 0;
			return bits;
		}

		/// <summary>The byte whose bits, least significant first, are these.</summary>
		public static byte bitArraytoByte(bool[] bits)
		{
			int value = 0;
			for (int i = 0; i < 8 && i < bits.Length; i++)
				if (bits[i])
					value |= 1 << i;
			return (byte)value;
		}

		/// <summary>Bytewise exclusive or over the length of the first array.</summary>
		public static byte[] xor(byte[] a, byte[] b)
		{
			byte[] result = new byte[a.Length];
			for (int i = 0; i < a.Length; i++)
				result[i] = (byte)(a[i] ^ b[i]);
			return result;
		}

		/// <summary>Upper-case hex, two digits a byte.</summary>
		public static string hexBytetoHexString(byte[] data)
		{
			var sb = new global::System.Text.StringBuilder(data.Length * 2);
			foreach (byte b in data)
				sb.Append(b.ToString("X2"));
			return sb.ToString();
		}
	}
}
