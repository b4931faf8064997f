namespace tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.check.certificate.revocation
{
	/// <summary>The revocation state of a certificate: revoked or not, when and why (the CRL reason code).</summary>
	[System.Serializable]
	public class RevocationStatusInfo : java.lang.Object
	{
		private RevocationStatus mRevocationStatus = RevocationStatus.UNKNOWN;
		private java.util.Date mRevocationDate;
		private int mRevocationCause = -1;

		public virtual RevocationStatus getRevocationStatus() { return mRevocationStatus; }

		public virtual void setRevocationStatus(RevocationStatus aStatus) { mRevocationStatus = aStatus; }

		public virtual java.util.Date getRevocationDate() { return mRevocationDate; }

		public virtual void setRevocationDate(java.util.Date aDate) { mRevocationDate = aDate; }

		public virtual void setRevocationDate(java.util.Calendar aDate) { mRevocationDate = aDate == null ? null : aDate.getTime(); }

		public virtual int getRevocationCause() { return mRevocationCause; }

		public virtual void setRevocationCause(int aCause) { mRevocationCause = aCause; }

		public override string toString()
		{
			return mRevocationStatus + (mRevocationDate == null ? "" : " " + mRevocationDate + " (" + mRevocationCause + ")");
		}
	}
}
