namespace tr.gov.galrebex.renvevik.raldevia.api.crypto.alg
{
	using Algorithms = tr.gov.galrebex.renvevik.raldevia.api.common.crypto.Algorithms;

	/// <summary>
	/// Signature algorithms: a digest (null for the digest-less RSA forms and PSS, whose digest
	/// comes with its parameters) over an asymmetric algorithm. The names are the
	/// Algorithms.SIGNATURE_* strings that BaseSigner.getSignatureAlgorithmStr hands around.
	/// pjt, pjw..pkc are the obfuscated callers' names (DSA-SHA1, raw RSA, RSA with MD5..SHA-512).
	/// </summary>
	public sealed partial class SignatureAlg : java.lang.Enum, Algorithm
	{
		public static readonly SignatureAlg RSA_NONE = new SignatureAlg("RSA_NONE", 0, Algorithms.SIGNATURE_RSA, null, AsymmetricAlg.RSA, new int[] { 1, 2, 840, 113549, 1, 1, 1 });
		public static readonly SignatureAlg RSA_RAW = new SignatureAlg("RSA_RAW", 1, Algorithms.SIGNATURE_RSA_RAW, null, AsymmetricAlg.RSA, new int[] { 1, 2, 840, 113549, 1, 1, 1 });
		public static readonly SignatureAlg RSA_MD5 = new SignatureAlg("RSA_MD5", 2, Algorithms.SIGNATURE_RSA_MD5, DigestAlg.MD5, AsymmetricAlg.RSA, new int[] { 1, 2, 840, 113549, 1, 1, 4 });
		public static readonly SignatureAlg RSA_SHA1 = new SignatureAlg("RSA_SHA1", 3, Algorithms.SIGNATURE_RSA_SHA1, DigestAlg.SHA1, AsymmetricAlg.RSA, new int[] { 1, 2, 840, 113549, 1, 1, 5 });
		public static readonly SignatureAlg RSA_SHA224 = new SignatureAlg("RSA_SHA224", 4, Algorithms.SIGNATURE_RSA_SHA224, DigestAlg.SHA224, AsymmetricAlg.RSA, new int[] { 1, 2, 840, 113549, 1, 1, 14 });
		public static readonly SignatureAlg RSA_SHA256 = new SignatureAlg("RSA_SHA256", 5, Algorithms.SIGNATURE_RSA_SHA256, DigestAlg.SHA256, AsymmetricAlg.RSA, new int[] { 1, 2, 840, 113549, 1, 1, 11 });
		public static readonly SignatureAlg RSA_SHA384 = new SignatureAlg("RSA_SHA384", 6, Algorithms.SIGNATURE_RSA_SHA384, DigestAlg.SHA384, AsymmetricAlg.RSA, new int[] { 1, 2, 840, 113549, 1, 1, 12 });
		public static readonly SignatureAlg RSA_SHA512 = new SignatureAlg("RSA_SHA512", 7, Algorithms.SIGNATURE_RSA_SHA512, DigestAlg.SHA512, AsymmetricAlg.RSA, new int[] { 1, 2, 840, 113549, 1, 1, 13 });
		public static readonly SignatureAlg RSA_PSS = new SignatureAlg("RSA_PSS", 8, Algorithms.SIGNATURE_RSA_PSS, null, AsymmetricAlg.RSA, new int[] { 1, 2, 840, 113549, 1, 1, 10 });
		public static readonly SignatureAlg DSA_SHA1 = new SignatureAlg("DSA_SHA1", 9, Algorithms.SIGNATURE_DSA_SHA1, DigestAlg.SHA1, AsymmetricAlg.DSA, new int[] { 1, 2, 840, 10040, 4, 3 });
		public static readonly SignatureAlg ECDSA_SHA1 = new SignatureAlg("ECDSA_SHA1", 10, Algorithms.SIGNATURE_ECDSA_SHA1, DigestAlg.SHA1, AsymmetricAlg.ECDSA, new int[] { 1, 2, 840, 10045, 4, 1 });
		public static readonly SignatureAlg ECDSA_SHA224 = new SignatureAlg("ECDSA_SHA224", 11, Algorithms.SIGNATURE_ECDSA_SHA224, DigestAlg.SHA224, AsymmetricAlg.ECDSA, new int[] { 1, 2, 840, 10045, 4, 3, 1 });
		public static readonly SignatureAlg ECDSA_SHA256 = new SignatureAlg("ECDSA_SHA256", 12, Algorithms.SIGNATURE_ECDSA_SHA256, DigestAlg.SHA256, AsymmetricAlg.ECDSA, new int[] { 1, 2, 840, 10045, 4, 3, 2 });
		public static readonly SignatureAlg ECDSA_SHA384 = new SignatureAlg("ECDSA_SHA384", 13, Algorithms.SIGNATURE_ECDSA_SHA384, DigestAlg.SHA384, AsymmetricAlg.ECDSA, new int[] { 1, 2, 840, 10045, 4, 3, 3 });
		public static readonly SignatureAlg ECDSA_SHA512 = new SignatureAlg("ECDSA_SHA512", 14, Algorithms.SIGNATURE_ECDSA_SHA512, DigestAlg.SHA512, AsymmetricAlg.ECDSA, new int[] { 1, 2, 840, 10045, 4, 3, 4 });

		private static readonly SignatureAlg[] allValues =
		{
			RSA_NONE, RSA_RAW, RSA_MD5, RSA_SHA1, RSA_SHA224, RSA_SHA256, RSA_SHA384, RSA_SHA512, RSA_PSS,
			DSA_SHA1, ECDSA_SHA1, ECDSA_SHA224, ECDSA_SHA256, ECDSA_SHA384, ECDSA_SHA512
		};

		public static SignatureAlg pjt { get { return DSA_SHA1; } }
		public static SignatureAlg pjw { get { return RSA_RAW; } }
		public static SignatureAlg pjx { get { return RSA_MD5; } }
		public static SignatureAlg pjy { get { return RSA_SHA1; } }
		public static SignatureAlg pka { get { return RSA_SHA256; } }
		public static SignatureAlg pkb { get { return RSA_SHA384; } }
		public static SignatureAlg pkc { get { return RSA_SHA512; } }

		private readonly string algName;
		private readonly DigestAlg digestAlg;
		private readonly AsymmetricAlg asymmetricAlg;
		private readonly int[] oid;

		private SignatureAlg(string enumName, int ordinal, string aName, DigestAlg aDigestAlg, AsymmetricAlg aAsymmetricAlg, int[] aOid)
			: base(enumName, ordinal)
		{
			algName = aName;
			digestAlg = aDigestAlg;
			asymmetricAlg = aAsymmetricAlg;
			oid = aOid;
		}

		public static SignatureAlg[] values() { return (SignatureAlg[])allValues.Clone(); }

		public static SignatureAlg valueOf(string name)
		{
			foreach (SignatureAlg s in allValues)
				if (s.name() == name) return s;
			throw new java.lang.IllegalArgumentException("No enum constant " + name);
		}

		public string getName() { return algName; }

		public int[] getOID() { return oid; }

		public DigestAlg getDigestAlg() { return digestAlg; }

		public AsymmetricAlg getAsymmetricAlg() { return asymmetricAlg; }

		[IKVM.Attributes.Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.UnknownElement" })]
		public static SignatureAlg fromName(string aName)
		{
			string n = AlgorithmOids.norm(aName);
			foreach (SignatureAlg s in allValues)
				if (AlgorithmOids.norm(s.algName) == n || s.name() == aName) return s;
			throw new tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.UnknownElement("Unknown signature algorithm: " + aName);
		}

		/// <summary>
		/// The signature OID; the key-algorithm OID rsaEncryption gives the digest-less RSA form,
		/// ecPublicKey nothing. Null when nothing matches.
		/// </summary>
		public static SignatureAlg fromOID(int[] aOID)
		{
			foreach (SignatureAlg s in allValues)
				if (AlgorithmOids.same(s.oid, aOID)) return s;
			return null;
		}

		public override string toString() { return algName; }
	}
}
