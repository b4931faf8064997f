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
	}
}
