namespace tr.gov.galrebex.renvevik.raldevia.api.crypto.alg
{
	/// <summary>
	/// Key wrapping algorithms. The names are platform cipher names, which the wrappers pass to
	/// the platform cipher as they are: RFC 3394 AES key wrap, and RSA key transport.
	/// </summary>
	public sealed class WrapAlg : java.lang.Enum, Algorithm
	{
		public static readonly WrapAlg AES128_KEYWRAP = new WrapAlg("AES128_KEYWRAP", 0, "AESWrap", new int[] { 2, 16, 840, 1, 101, 3, 4, 1, 5 }, null);
		public static readonly WrapAlg AES192_KEYWRAP = new WrapAlg("AES192_KEYWRAP", 1, "AESWrap", new int[] { 2, 16, 840, 1, 101, 3, 4, 1, 25 }, null);
		public static readonly WrapAlg AES256_KEYWRAP = new WrapAlg("AES256_KEYWRAP", 2, "AESWrap", new int[] { 2, 16, 840, 1, 101, 3, 4, 1, 45 }, null);
		public static readonly WrapAlg RSA_PKCS1 = new WrapAlg("RSA_PKCS1", 3, "RSA/ECB/PKCS1Padding", new int[] { 1, 2, 840, 113549, 1, 1, 1 }, CipherAlg.RSA_PKCS1);
		public static readonly WrapAlg RSA_OAEP = new WrapAlg("RSA_OAEP", 4, "RSA/ECB/OAEPWithSHA-1AndMGF1Padding", new int[] { 1, 2, 840, 113549, 1, 1, 7 }, CipherAlg.RSA_OAEP);

		private static readonly WrapAlg[] allValues = { AES128_KEYWRAP, AES192_KEYWRAP, AES256_KEYWRAP, RSA_PKCS1, RSA_OAEP };

		private readonly string algName;
		private readonly int[] oid;
		private readonly CipherAlg cipherAlg;

		private WrapAlg(string enumName, int ordinal, string aName, int[] aOid, CipherAlg aCipherAlg) : base(enumName, ordinal)
		{
			algName = aName;
			oid = aOid;
			cipherAlg = aCipherAlg;
		}

		public static WrapAlg[] values() { return (WrapAlg[])allValues.Clone(); }

		public string getName() { return algName; }

		public int[] getOID() { return oid; }

		/// <summary>The RSA wrap that encrypts with this cipher; null for a cipher no wrap matches.</summary>
		public static WrapAlg fromCipherAlg(CipherAlg aCipherAlg)
		{
			foreach (WrapAlg w in allValues)
				if (w.cipherAlg != null && w.cipherAlg == aCipherAlg) return w;
			return null;
		}

		public static WrapAlg fromOID(int[] aOID)
		{
			foreach (WrapAlg w in allValues)
				if (AlgorithmOids.same(w.oid, aOID)) return w;
			return null;
		}

		public override string toString() { return name(); }
	}
}
