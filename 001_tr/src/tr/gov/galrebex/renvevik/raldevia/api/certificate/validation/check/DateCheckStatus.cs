namespace tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.check
{
	/// <summary>Details of the date checks.</summary>
	[global::System.Serializable]
	[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Super | global::IKVM.Attributes.Modifiers.Enum)]
	public sealed class DateCheckStatus : global::java.lang.Enum, tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.check.CheckStatus
	{
		/// <summary>The dates cover the validation time.</summary>
		public static readonly DateCheckStatus DATES_VALID = new DateCheckStatus("DATES_VALID", 0, "The dates cover the validation time.");
		/// <summary>The dates do not cover the validation time.</summary>
		public static readonly DateCheckStatus DATES_INVALID = new DateCheckStatus("DATES_INVALID", 1, "The dates do not cover the validation time.");
		/// <summary>The dates could not be read or compared.</summary>
		public static readonly DateCheckStatus DATES_UNREADABLE = new DateCheckStatus("DATES_UNREADABLE", 2, "The dates could not be read or compared.");
		public static readonly DateCheckStatus myz = DATES_VALID;
		public static readonly DateCheckStatus mza = DATES_INVALID;
		public static readonly DateCheckStatus mzb = DATES_UNREADABLE;
		private static readonly DateCheckStatus[] allValues = { DATES_VALID, DATES_INVALID, DATES_UNREADABLE };
		private readonly string mText;
		private DateCheckStatus(string aName, int aOrdinal, string aText) : base(aName, aOrdinal) { mText = aText; }
		/// <summary>The text of the status in reports.</summary>
		public string getText() { return mText; }
		public static DateCheckStatus[] values() { return (DateCheckStatus[])allValues.Clone(); }
		public static DateCheckStatus valueOf(string aName)
		{
			foreach (DateCheckStatus value in allValues) if (value.name() == aName) return value;
			throw new global::java.lang.IllegalArgumentException("No enum constant " + aName);
		}
	}
}
