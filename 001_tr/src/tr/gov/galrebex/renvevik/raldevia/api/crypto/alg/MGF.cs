namespace tr.gov.galrebex.renvevik.raldevia.api.crypto.alg
{
	/// <summary>Mask generation functions (PKCS#1); piw is the obfuscated callers' name for MGF1.</summary>
	public sealed class MGF : java.lang.Enum
	{
		public static readonly MGF MGF1 = new MGF("MGF1", 0, new int[] { 1, 2, 840, 113549, 1, 1, 8 });

		private static readonly MGF[] allValues = { MGF1 };

		public static MGF piw { get { return MGF1; } }

		private readonly int[] oid;

		private MGF(string enumName, int ordinal, int[] aOid) : base(enumName, ordinal) { oid = aOid; }

		public static MGF[] values() { return (MGF[])allValues.Clone(); }

		public int[] getOID() { return oid; }

		public static MGF fromOID(int[] aOID)
		{
			foreach (MGF m in allValues)
				if (AlgorithmOids.same(m.oid, aOID)) return m;
			return null;
		}
	}
}
