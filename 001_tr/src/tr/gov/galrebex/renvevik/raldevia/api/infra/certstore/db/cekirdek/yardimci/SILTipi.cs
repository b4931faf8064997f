namespace tr.gov.galrebex.renvevik.raldevia.api.infra.certstore.db.cekirdek.yardimci
{
	/// <summary>The kind of a CRL kept in a store: a base CRL or a delta CRL (the store finders ask for one kind each).</summary>
	[global::System.Serializable]
	[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Super | global::IKVM.Attributes.Modifiers.Enum)]
	public sealed class SILTipi : global::java.lang.Enum
	{
		/// <summary>A base (full) CRL.</summary>
		public static readonly SILTipi BASE = new SILTipi("BASE", 0);
		/// <summary>A delta CRL.</summary>
		public static readonly SILTipi DELTA = new SILTipi("DELTA", 1);
		public static readonly SILTipi mlu = BASE;
		public static readonly SILTipi mlv = DELTA;
		private static readonly SILTipi[] allValues = { BASE, DELTA };
		private SILTipi(string aName, int aOrdinal) : base(aName, aOrdinal) { }
		public static SILTipi[] values() { return (SILTipi[])allValues.Clone(); }
	}
}
