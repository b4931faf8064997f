namespace tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.check.certificate.self
{
	/// <summary>Details of the extended key usage check.</summary>
	[global::System.Serializable]
	[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Super | global::IKVM.Attributes.Modifiers.Enum)]
	public sealed class ExtendedKeyUsageResult : global::java.lang.Enum, tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.check.CheckStatus
	{
		/// <summary>The extended key usage allows the use.</summary>
		public static readonly ExtendedKeyUsageResult VALID = new ExtendedKeyUsageResult("VALID", 0, "The extended key usage allows the use.");
		/// <summary>The certificate has no extended key usage extension.</summary>
		public static readonly ExtendedKeyUsageResult NO_EXTENDED_KEY_USAGE = new ExtendedKeyUsageResult("NO_EXTENDED_KEY_USAGE", 1, "The certificate has no extended key usage extension.");
		private static readonly ExtendedKeyUsageResult[] allValues = { VALID, NO_EXTENDED_KEY_USAGE };
		private readonly string mText;
		private ExtendedKeyUsageResult(string aName, int aOrdinal, string aText) : base(aName, aOrdinal) { mText = aText; }
		/// <summary>The text of the status in reports.</summary>
		public string getText() { return mText; }
		public static ExtendedKeyUsageResult[] values() { return (ExtendedKeyUsageResult[])allValues.Clone(); }
		public static ExtendedKeyUsageResult valueOf(string aName)
		{
			foreach (ExtendedKeyUsageResult value in allValues) if (value.name() == aName) return value;
			throw new global::java.lang.IllegalArgumentException("No enum constant " + aName);
		}
	}
}
