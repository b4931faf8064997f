namespace tr.gov.galrebex.renvevik.raldevia.api.common.util
{
	/// <summary>Hex text to bytes, as the AKIS PIN changers turn a directory name into file ids.</summary>
	public class HexConverter : global::java.lang.Object
	{
		/// <summary>Two hex digits a byte ("3D00" gives 3D 00); an odd or non-hex text throws NumberFormatException.</summary>
		public static byte[] hexStringToByteArray(string aHex)
		{
			if (aHex == null || aHex.Length % 2 != 0)
				throw new global::java.lang.NumberFormatException(aHex);
			byte[] bytes = new byte[aHex.Length / 2];
			for (int i = 0; i < bytes.Length; i++)
			{
				int high = global::System.Uri.IsHexDigit(aHex[2 * i]) ? global::System.Uri.FromHex(aHex[2 * i]) : -1;
				int low = global::System.Uri.IsHexDigit(aHex[2 * i + 1]) ? global::System.Uri.FromHex(aHex[2 * i + 1]) : -1;
				if (high < 0 || low < 0)
					throw new global::java.lang.NumberFormatException(aHex);
				bytes[i] = (byte)((high << 4) | low);
			}
			return bytes;
		}
	}
}
