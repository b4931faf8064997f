namespace tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.check.certificate.revocation
{
	using CheckResult = tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.CheckResult;
	using RevokeCheckStatus = tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.check.crl.RevokeCheckStatus;

	/// <summary>A report line of a revocation check, with the revocation outcome it led to.</summary>
	[System.Serializable]
	public class RevocationCheckResult : CheckResult
	{
		private readonly RevokeCheckStatus mRevokeStatus;

		/// <summary>Runs the static initialisation of the class.</summary>
		public static void InitializeStatics()
		{
		}

		public RevocationCheckResult(string aCheckText, string aResultText, CheckStatus aResultStatus, RevokeCheckStatus aRevokeStatus)
			: base(aCheckText, aResultText, aResultStatus, aRevokeStatus == RevokeCheckStatus.NOT_REVOKED)
		{
			mRevokeStatus = aRevokeStatus;
		}

		public virtual RevokeCheckStatus getRevokeStatus() { return mRevokeStatus; }
	}
}
