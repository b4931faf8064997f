namespace tr.gov.galrebex.renvevik.raldevia.api.crypto.alg
{
	/// <summary>Elliptic-curve Diffie-Hellman primitives; pgo and pgp are the obfuscated callers' names.</summary>
	public sealed class AgreementAlg : java.lang.Enum
	{
		public static readonly AgreementAlg ECDH = new AgreementAlg("ECDH", 0, "ECDH");
		public static readonly AgreementAlg ECCDH = new AgreementAlg("ECCDH", 1, "ECCDH");

		private static readonly AgreementAlg[] allValues = { ECDH, ECCDH };

		public static AgreementAlg pgo { get { return ECDH; } }
		public static AgreementAlg pgp { get { return ECCDH; } }

		private readonly string algName;

		private AgreementAlg(string enumName, int ordinal, string aName) : base(enumName, ordinal) { algName = aName; }

		public static AgreementAlg[] values() { return (AgreementAlg[])allValues.Clone(); }

		public string getName() { return algName; }
	}
}
