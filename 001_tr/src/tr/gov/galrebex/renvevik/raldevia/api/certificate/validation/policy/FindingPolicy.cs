namespace tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.policy
{
	/// <summary>The finders the policy names (lists of PolicyClassInfo), with the matching and saving policies.</summary>
	public class FindingPolicy : java.lang.Object
	{
		private java.util.List mCertificateFinders = new java.util.ArrayList();
		private java.util.List mTrustedCertificateFinders = new java.util.ArrayList();
		private java.util.List mCRLFinders = new java.util.ArrayList();
		private java.util.List mOCSPResponseFinders = new java.util.ArrayList();
		private java.util.List mCrossCertificateFinders = new java.util.ArrayList();
		private java.util.List mDeltaCRLFinders = new java.util.ArrayList();
		private MatchingPolicy mMatchingPolicy = new MatchingPolicy();
		private SavePolicy mSavePolicy = new SavePolicy();

		public virtual java.util.List getCertificateFinders() { return mCertificateFinders; }
		public virtual void setCertificateFinders(java.util.List aFinders) { mCertificateFinders = aFinders; }
		public virtual java.util.List getTrustedCertificateFinders() { return mTrustedCertificateFinders; }
		public virtual void setTrustedCertificateFinders(java.util.List aFinders) { mTrustedCertificateFinders = aFinders; }
		public virtual java.util.List getCRLFinders() { return mCRLFinders; }
		public virtual void setCRLFinders(java.util.List aFinders) { mCRLFinders = aFinders; }
		public virtual java.util.List getOCSPResponseFinders() { return mOCSPResponseFinders; }
		public virtual void setOCSPResponseFinders(java.util.List aFinders) { mOCSPResponseFinders = aFinders; }
		public virtual java.util.List getCrossCertificateFinders() { return mCrossCertificateFinders; }
		public virtual void setCrossCertificateFinders(java.util.List aFinders) { mCrossCertificateFinders = aFinders; }
		public virtual java.util.List getDeltaCRLFinders() { return mDeltaCRLFinders; }
		public virtual void setDeltaCRLFinders(java.util.List aFinders) { mDeltaCRLFinders = aFinders; }
		public virtual MatchingPolicy getMatchingPolicy() { return mMatchingPolicy; }
		public virtual void setMatchingPolicy(MatchingPolicy aPolicy) { mMatchingPolicy = aPolicy; }
		public virtual SavePolicy getSavePolicy() { return mSavePolicy; }
		public virtual void setSavePolicy(SavePolicy aPolicy) { mSavePolicy = aPolicy; }
	}
}
