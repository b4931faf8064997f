namespace tr.gov.galrebex.renvevik.raldevia.api.crypto.alg
{
	/// <summary>
	/// Message digest algorithms. The names are the Java platform names ("SHA-256"), so providers
	/// look them up directly; phu and phw are the names the obfuscated callers use for SHA-1 and
	/// SHA-256.
	/// </summary>
	public sealed partial class DigestAlg : java.lang.Enum, Algorithm
	{
		public static readonly DigestAlg MD5 = new DigestAlg("MD5", 0, "MD5", new int[] { 1, 2, 840, 113549, 2, 5 }, 16, 64);
		public static readonly DigestAlg SHA1 = new DigestAlg("SHA1", 1, "SHA-1", new int[] { 1, 3, 14, 3, 2, 26 }, 20, 64);
		public static readonly DigestAlg SHA224 = new DigestAlg("SHA224", 2, "SHA-224", new int[] { 2, 16, 840, 1, 101, 3, 4, 2, 4 }, 28, 64);
		public static readonly DigestAlg SHA256 = new DigestAlg("SHA256", 3, "SHA-256", new int[] { 2, 16, 840, 1, 101, 3, 4, 2, 1 }, 32, 64);
		public static readonly DigestAlg SHA384 = new DigestAlg("SHA384", 4, "SHA-384", new int[] { 2, 16, 840, 1, 101, 3, 4, 2, 2 }, 48, 128);
		public static readonly DigestAlg SHA512 = new DigestAlg("SHA512", 5, "SHA-512", new int[] { 2, 16, 840, 1, 101, 3, 4, 2, 3 }, 64, 128);
		public static readonly DigestAlg RIPEMD160 = new DigestAlg("RIPEMD160", 6, "RIPEMD160", new int[] { 1, 3, 36, 3, 2, 1 }, 20, 64);

		private static readonly DigestAlg[] allValues = { MD5, SHA1, SHA224, SHA256, SHA384, SHA512, RIPEMD160 };

		public static DigestAlg phu { get { return SHA1; } }
		public static DigestAlg phw { get { return SHA256; } }

		private readonly string algName;
		private readonly int[] oid;
		private readonly int digestLength;
		private readonly int blockLength;

		private DigestAlg(string enumName, int ordinal, string aName, int[] aOid, int aDigestLength, int aBlockLength)
			: base(enumName, ordinal)
		{
			algName = aName;
			oid = aOid;
			digestLength = aDigestLength;
			blockLength = aBlockLength;
		}

		public static DigestAlg[] values() { return (DigestAlg[])allValues.Clone(); }

		public static DigestAlg valueOf(string name)
		{
			foreach (DigestAlg d in allValues)
				if (d.name() == name) return d;
			throw new java.lang.IllegalArgumentException("No enum constant " + name);
		}

		public string getName() { return algName; }

		public int[] getOID() { return oid; }

		/// <summary>Digest size in bytes.</summary>
		public int getDigestLength() { return digestLength; }

		/// <summary>Block size of the compression function in bytes (the HMAC block).</summary>
		public int getBlockLength() { return blockLength; }

		/// <summary>Null for an OID that names no digest here.</summary>
		public static DigestAlg fromOID(int[] aOID)
		{
			foreach (DigestAlg d in allValues)
				if (AlgorithmOids.same(d.oid, aOID)) return d;
			return null;
		}

		/// <summary>Matches the platform name or the constant name, without case or hyphens.</summary>
		[IKVM.Attributes.Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.UnknownElement" })]
		public static DigestAlg fromName(string aName)
		{
			string n = AlgorithmOids.norm(aName);
			foreach (DigestAlg d in allValues)
				if (AlgorithmOids.norm(d.algName) == n || d.name() == n) return d;
			throw new tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.UnknownElement("Unknown digest algorithm: " + aName);
		}

		public override string toString() { return algName; }
	}
}
