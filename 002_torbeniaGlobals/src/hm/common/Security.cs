using System.Text;

namespace hm.common
{
    public static class Security
    {
        /// <summary>
        /// SHA-256 of the UTF-8 bytes of the text, as lower-case hex.
        /// </summary>
        public static string sha256(string text)
        {
            using (var sha = System.Security.Cryptography.SHA256.Create())
            {
                var hash = sha.ComputeHash(Encoding.UTF8.GetBytes(text ?? string.Empty));
                var sb = new StringBuilder(hash.Length * 2);
                foreach (var b in hash)
                    sb.Append(b.ToString("x2"));
                return sb.ToString();
            }
        }
    }
}
