// Stand-in for GNU Crypto's gnu.crypto.Registry: the algorithm-name constants (an interface of constants in Java; here __Fields).
namespace gnu.crypto
{
	public interface Registry
	{
	}

	public static class RegistryNames
	{
		/// <summary>GNU Crypto's names without case and '-' ("SHA-256" and "sha256" meet).</summary>
		internal static string norm(string name)
		{
			if (name == null) return null;
			var sb = new System.Text.StringBuilder();
			foreach (char c in name.Trim())
				if (c != '-' && c != '_' && c != ' ') sb.Append(char.ToLowerInvariant(c));
			return sb.ToString();
		}

		/// <summary>The BouncyCastle digest name for a GNU hash name, or null.</summary>
		internal static string bcDigest(string gnuName)
		{
			switch (norm(gnuName))
			{
				case "md5": return "MD5";
				case "md2": return "MD2";
				case "md4": return "MD4";
				case "sha": case "sha1": case "sha160": return "SHA-1";
				case "sha224": return "SHA-224";
				case "sha256": return "SHA-256";
				case "sha384": return "SHA-384";
				case "sha512": return "SHA-512";
				case "ripemd160": case "rmd160": return "RIPEMD160";
				case "ripemd128": case "rmd128": return "RIPEMD128";
				case "tiger": return "TIGER";
				case "whirlpool": return "WHIRLPOOL";
				default: return null;
			}
		}
	}
}
