namespace tr.gov.galrebex.renvevik.raldevia.api.crypto.alg
{
	/// <summary>Message authentication codes, named "HMAC-&lt;digest&gt;"; the providers split the name at '-'.</summary>
	public sealed class MACAlg : java.lang.Enum, Algorithm
	{
		public static readonly MACAlg HMAC_MD5 = new MACAlg("HMAC_MD5", 0, "HMAC-MD5", DigestAlg.MD5, new int[] { 1, 3, 6, 1, 5, 5, 8, 1, 1 });
		public static readonly MACAlg HMAC_SHA1 = new MACAlg("HMAC_SHA1", 1, "HMAC-SHA1", DigestAlg.SHA1, new int[] { 1, 2, 840, 113549, 2, 7 });
		public static readonly MACAlg HMAC_SHA224 = new MACAlg("HMAC_SHA224", 2, "HMAC-SHA224", DigestAlg.SHA224, new int[] { 1, 2, 840, 113549, 2, 8 });
		public static readonly MACAlg HMAC_SHA256 = new MACAlg("HMAC_SHA256", 3, "HMAC-SHA256", DigestAlg.SHA256, new int[] { 1, 2, 840, 113549, 2, 9 });
		public static readonly MACAlg HMAC_SHA384 = new MACAlg("HMAC_SHA384", 4, "HMAC-SHA384", DigestAlg.SHA384, new int[] { 1, 2, 840, 113549, 2, 10 });
		public static readonly MACAlg HMAC_SHA512 = new MACAlg("HMAC_SHA512", 5, "HMAC-SHA512", DigestAlg.SHA512, new int[] { 1, 2, 840, 113549, 2, 11 });

		private static readonly MACAlg[] allValues = { HMAC_MD5, HMAC_SHA1, HMAC_SHA224, HMAC_SHA256, HMAC_SHA384, HMAC_SHA512 };

		private readonly string algName;
		private readonly DigestAlg digestAlg;
		private readonly int[] oid;

		private MACAlg(string enumName, int ordinal, string aName, DigestAlg aDigestAlg, int[] aOid) : base(enumName, ordinal)
		{
			algName = aName;
			digestAlg = aDigestAlg;
			oid = aOid;
		}

		public static MACAlg[] values() { return (MACAlg[])allValues.Clone(); }

		public string getName() { return algName; }

		public int[] getOID() { return oid; }

		public DigestAlg getDigestAlg() { return digestAlg; }

		public static MACAlg fromOID(int[] aOID)
		{
			foreach (MACAlg m in allValues)
				if (AlgorithmOids.same(m.oid, aOID)) return m;
			return null;
		}

		public override string toString() { return algName; }
	}
}
