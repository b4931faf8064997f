namespace tr.gov.galrebex.renvevik.raldevia.api.certificate.validation
{
	using CheckStatus = tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.check.CheckStatus;

	/// <summary>One line of a validation report: which check ran, what it found, and whether that passed.</summary>
	[System.Serializable]
	public class CheckResult : java.lang.Object
	{
		private readonly string mCheckText;
		private readonly string mResultText;
		private readonly CheckStatus mResultStatus;
		private readonly bool mSuccessful;

		public CheckResult(string aCheckText, string aResultText, CheckStatus aResultStatus, bool aSuccessful)
		{
			mCheckText = aCheckText;
			mResultText = aResultText;
			mResultStatus = aResultStatus;
			mSuccessful = aSuccessful;
		}

		public virtual string getCheckText() { return mCheckText; }

		public virtual string getResultText() { return mResultText; }

		public virtual CheckStatus getResultStatus() { return mResultStatus; }

		public virtual bool isSuccessful() { return mSuccessful; }

		public override string toString()
		{
			return mCheckText + " : " + mResultText;
		}
	}
}
