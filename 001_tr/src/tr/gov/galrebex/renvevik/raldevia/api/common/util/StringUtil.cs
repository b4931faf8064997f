using System.Text;

namespace tr.gov.galrebex.renvevik.raldevia.api.common.util
{
    /// <summary>String helpers: hex text of bytes (serial numbers, failure bits).</summary>
    public class StringUtil : java.lang.Object
    {
        private static readonly char[] HexDigits = "0123456789ABCDEF".ToCharArray();

        /// <summary>Upper-case hex of the bytes, two digits per byte, no separators; null gives null.</summary>
        public static string toString(byte[] aBytes)
        {
            if (aBytes == null)
            {
                return null;
            }
            StringBuilder sb = new StringBuilder(aBytes.Length * 2);
            foreach (byte b in aBytes)
            {
                sb.Append(HexDigits[(b >> 4) & 0xF]).Append(HexDigits[b & 0xF]);
            }
            return sb.ToString();
        }
    }
}
