namespace tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.policy
{
	/// <summary>The matchers the policy names (lists of PolicyClassInfo).</summary>
	public class MatchingPolicy : java.lang.Object
	{
		private java.util.List mCertificateMatchers = new java.util.ArrayList();
		private java.util.List mCRLMatchers = new java.util.ArrayList();
		private java.util.List mCrossCertificateMatchers = new java.util.ArrayList();
		private java.util.List mDeltaCRLMatchers = new java.util.ArrayList();
		private java.util.List mOCSPResponseMatchers = new java.util.ArrayList();

		public virtual java.util.List getCertificateMatchers() { return mCertificateMatchers; }
		public virtual void setCertificateMatchers(java.util.List aMatchers) { mCertificateMatchers = aMatchers; }
		public virtual java.util.List getCRLMatchers() { return mCRLMatchers; }
		public virtual void setCRLMatchers(java.util.List aMatchers) { mCRLMatchers = aMatchers; }
		public virtual java.util.List getCrossCertificateMatchers() { return mCrossCertificateMatchers; }
		public virtual void setCrossCertificateMatchers(java.util.List aMatchers) { mCrossCertificateMatchers = aMatchers; }
		public virtual java.util.List getDeltaCRLMatchers() { return mDeltaCRLMatchers; }
		public virtual void setDeltaCRLMatchers(java.util.List aMatchers) { mDeltaCRLMatchers = aMatchers; }
		public virtual java.util.List getOCSPResponseMatchers() { return mOCSPResponseMatchers; }
		public virtual void setOCSPResponseMatchers(java.util.List aMatchers) { mOCSPResponseMatchers = aMatchers; }
	}
}
