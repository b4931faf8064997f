namespace tr.gov.galrebex.renvevik.raldevia.api.crypto.alg
{
	/// <summary>Shared look-ups of the algorithm enums: OID comparison and name matching.</summary>
	internal static class AlgorithmOids
	{
		internal static bool same(int[] a, int[] b)
		{
			if (a == null || b == null || a.Length != b.Length) return false;
			for (int i = 0; i < a.Length; i++)
				if (a[i] != b[i]) return false;
			return true;
		}

		/// <summary>Names compare without case and without '-', '_' and spaces, so "SHA-256", "sha256" and "SHA_256" meet.</summary>
		internal static string norm(string s)
		{
			if (s == null) return null;
			var sb = new System.Text.StringBuilder(s.Length);
			foreach (char c in s)
				if (c != '-' && c != '_' && c != ' ') sb.Append(char.ToUpperInvariant(c));
			return sb.ToString();
		}
	}
}
