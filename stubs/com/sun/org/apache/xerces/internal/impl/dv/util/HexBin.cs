// Stand-in for com.sun.org.apache.xerces.internal.impl.dv.util.HexBin: hex text to bytes.
namespace com.sun.org.apache.xerces.@internal.impl.dv.util
{
	public sealed class HexBin : java.lang.Object
	{
		/// <summary>The bytes of an even-length hex string, or null when it is null, of odd length or not hex.</summary>
		public static byte[] decode(string encoded)
		{
			if (encoded == null || encoded.Length % 2 != 0)
				return null;
			byte[] result = new byte[encoded.Length / 2];
			for (int i = 0; i < result.Length; i++)
			{
				int high = System.Uri.IsHexDigit(encoded[2 * i]) ? System.Uri.FromHex(encoded[2 * i]) : -1;
				int low = System.Uri.IsHexDigit(encoded[2 * i + 1]) ? System.Uri.FromHex(encoded[2 * i + 1]) : -1;
				if (high < 0 || low < 0)
					return null;
				result[i] = (byte)((high << 4) | low);
			}
			return result;
		}
	}
}
