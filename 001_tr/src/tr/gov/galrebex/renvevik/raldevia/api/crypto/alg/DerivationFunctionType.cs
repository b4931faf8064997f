namespace tr.gov.galrebex.renvevik.raldevia.api.crypto.alg
{
	/// <summary>Key derivation functions; phq is the obfuscated callers' name for ANSI X9.63, phr for MGF1.</summary>
	public sealed class DerivationFunctionType : java.lang.Enum
	{
		public static readonly DerivationFunctionType X9_63 = new DerivationFunctionType("X9_63", 0);
		public static readonly DerivationFunctionType MGF1 = new DerivationFunctionType("MGF1", 1);

		private static readonly DerivationFunctionType[] allValues = { X9_63, MGF1 };

		public static DerivationFunctionType phq { get { return X9_63; } }
		public static DerivationFunctionType phr { get { return MGF1; } }

		private DerivationFunctionType(string enumName, int ordinal) : base(enumName, ordinal) { }

		public static DerivationFunctionType[] values() { return (DerivationFunctionType[])allValues.Clone(); }
	}
}
