namespace tr.gov.galrebex.renvevik.raldevia.api.infra.certstore.db.cekirdek.yardimci
{
	/// <summary>What a stored digest belongs to (the store keeps the digests of its entries apart from them). The kinds are the store's entries that are looked up by digest (the search templates carry a digest).</summary>
	[global::System.Serializable]
	[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Super | global::IKVM.Attributes.Modifiers.Enum)]
	public sealed class OzneTipi : global::java.lang.Enum
	{
		/// <summary>A root certificate entry.</summary>
		public static readonly OzneTipi KOK_SERTIFIKA = new OzneTipi("KOK_SERTIFIKA", 0);
		/// <summary>A certificate entry.</summary>
		public static readonly OzneTipi SERTIFIKA = new OzneTipi("SERTIFIKA", 1);
		/// <summary>A CRL entry.</summary>
		public static readonly OzneTipi SIL = new OzneTipi("SIL", 2);
		/// <summary>An OCSP response entry.</summary>
		public static readonly OzneTipi OCSP = new OzneTipi("OCSP", 3);
		public static readonly OzneTipi mlo = KOK_SERTIFIKA;
		private static readonly OzneTipi[] allValues = { KOK_SERTIFIKA, SERTIFIKA, SIL, OCSP };
		private OzneTipi(string aName, int aOrdinal) : base(aName, aOrdinal) { }
		public static OzneTipi[] values() { return (OzneTipi[])allValues.Clone(); }
	}
}
