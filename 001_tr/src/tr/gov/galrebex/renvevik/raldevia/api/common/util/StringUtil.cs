using System;
using System.Text;

namespace tr.gov.galrebex.renvevik.raldevia.api.common.util
{
    /// <summary>String helpers: hex text of bytes (serial numbers, failure bits) and shortened texts for logs.</summary>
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

        /// <summary>At most aCharCount characters of aSource; null gives null.</summary>
        public static string substring(string aSource, int aCharCount)
        {
            if (aSource == null || aSource.Length <= aCharCount)
            {
                return aSource;
            }
            return aSource.Substring(0, aCharCount);
        }

        /// <summary>The bytes read as UTF-8 text, cut to at most aCharCount characters.</summary>
        public static string substring(byte[] aSource, int aCharCount)
        {
            return aSource == null ? null : substring(Encoding.UTF8.GetString(aSource), aCharCount);
        }
    }
}
