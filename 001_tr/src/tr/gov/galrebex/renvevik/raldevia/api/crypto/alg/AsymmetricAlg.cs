namespace tr.gov.galrebex.renvevik.raldevia.api.crypto.alg
{
	/// <summary>
	/// Public-key algorithm families; pgs, pgt and pgu are the obfuscated callers' names for RSA,
	/// DSA and ECDSA (the providers' switch maps number them 1, 2, 3 in that order).
	/// </summary>
	public sealed class AsymmetricAlg : java.lang.Enum, Algorithm
	{
		public static readonly AsymmetricAlg RSA = new AsymmetricAlg("RSA", 0, "RSA", new int[] { 1, 2, 840, 113549, 1, 1, 1 });
		public static readonly AsymmetricAlg DSA = new AsymmetricAlg("DSA", 1, "DSA", new int[] { 1, 2, 840, 10040, 4, 1 });
		public static readonly AsymmetricAlg ECDSA = new AsymmetricAlg("ECDSA", 2, "ECDSA", new int[] { 1, 2, 840, 10045, 2, 1 });

		private static readonly AsymmetricAlg[] allValues = { RSA, DSA, ECDSA };

		public static AsymmetricAlg pgs { get { return RSA; } }
		public static AsymmetricAlg pgt { get { return DSA; } }
		public static AsymmetricAlg pgu { get { return ECDSA; } }

		private readonly string algName;
		private readonly int[] oid;

		private AsymmetricAlg(string enumName, int ordinal, string aName, int[] aOid) : base(enumName, ordinal)
		{
			algName = aName;
			oid = aOid;
		}

		public static AsymmetricAlg[] values() { return (AsymmetricAlg[])allValues.Clone(); }

		public static AsymmetricAlg valueOf(string name)
		{
			foreach (AsymmetricAlg a in allValues)
				if (a.name() == name) return a;
			throw new java.lang.IllegalArgumentException("No enum constant " + name);
		}

		public string getName() { return algName; }

		public int[] getOID() { return oid; }

		/// <summary>Null for an OID that names no key algorithm here.</summary>
		public static AsymmetricAlg fromOID(int[] aOID)
		{
			foreach (AsymmetricAlg a in allValues)
				if (AlgorithmOids.same(a.oid, aOID)) return a;
			return null;
		}

		/// <summary>Accepts the names and the platform key names ("EC" for ECDSA).</summary>
		[IKVM.Attributes.Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.UnknownElement" })]
		public static AsymmetricAlg fromName(string aName)
		{
			string n = AlgorithmOids.norm(aName);
			if (n == "EC") return ECDSA;
			foreach (AsymmetricAlg a in allValues)
				if (a.algName == n) return a;
			throw new tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.UnknownElement("Unknown asymmetric algorithm: " + aName);
		}

		public override string toString() { return algName; }
	}
}
