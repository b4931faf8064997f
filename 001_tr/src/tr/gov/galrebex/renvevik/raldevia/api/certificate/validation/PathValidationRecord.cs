namespace tr.gov.galrebex.renvevik.raldevia.api.certificate.validation
{
	using PathValidationResult = tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.check.PathValidationResult;

	/// <summary>One certification path tried during a validation (certificate first, trust anchor last) and how it ended.</summary>
	[System.Serializable]
	public class PathValidationRecord : java.lang.Object
	{
		private readonly java.util.List mPath;
		private readonly PathValidationResult mResultCode;

		public PathValidationRecord(java.util.List aPath, PathValidationResult aResultCode)
		{
			mPath = aPath;
			mResultCode = aResultCode;
		}

		/// <summary>The certificates of the path (ECertificate), the validated one first.</summary>
		public virtual java.util.List getPath() { return mPath; }

		public virtual PathValidationResult getResultCode() { return mResultCode; }

		public override string toString()
		{
			return mResultCode + " " + mPath;
		}
	}
}
