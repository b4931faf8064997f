namespace tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.check
{
	/// <summary>Details of the name checks.</summary>
	[global::System.Serializable]
	[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Super | global::IKVM.Attributes.Modifiers.Enum)]
	public sealed class NameCheckStatus : global::java.lang.Enum, tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.check.CheckStatus
	{
		/// <summary>The issuer name of the certificate is empty.</summary>
		public static readonly NameCheckStatus ISSUER_NAME_EMPTY = new NameCheckStatus("ISSUER_NAME_EMPTY", 0, "The issuer name of the certificate is empty.");
		/// <summary>The subject name of the issuer certificate is empty.</summary>
		public static readonly NameCheckStatus SUBJECT_NAME_EMPTY = new NameCheckStatus("SUBJECT_NAME_EMPTY", 1, "The subject name of the issuer certificate is empty.");
		/// <summary>The names match.</summary>
		public static readonly NameCheckStatus NAMES_MATCH = new NameCheckStatus("NAMES_MATCH", 2, "The names match.");
		/// <summary>The names do not match.</summary>
		public static readonly NameCheckStatus NAMES_MISMATCH = new NameCheckStatus("NAMES_MISMATCH", 3, "The names do not match.");
		public static readonly NameCheckStatus mzl = ISSUER_NAME_EMPTY;
		public static readonly NameCheckStatus mzm = SUBJECT_NAME_EMPTY;
		public static readonly NameCheckStatus mzn = NAMES_MATCH;
		public static readonly NameCheckStatus mzo = NAMES_MISMATCH;
		private static readonly NameCheckStatus[] allValues = { ISSUER_NAME_EMPTY, SUBJECT_NAME_EMPTY, NAMES_MATCH, NAMES_MISMATCH };
		private readonly string mText;
		private NameCheckStatus(string aName, int aOrdinal, string aText) : base(aName, aOrdinal) { mText = aText; }
		/// <summary>The text of the status in reports.</summary>
		public string getText() { return mText; }
		public static NameCheckStatus[] values() { return (NameCheckStatus[])allValues.Clone(); }
		public static NameCheckStatus valueOf(string aName)
		{
			foreach (NameCheckStatus value in allValues) if (value.name() == aName) return value;
			throw new global::java.lang.IllegalArgumentException("No enum constant " + aName);
		}
	}
}
