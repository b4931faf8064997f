namespace tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.policy
{
	/// <summary>
	/// A certificate validation policy: which finders, matchers and savers to use (FindingPolicy), which
	/// checkers run on certificates, CRLs, OCSP responses and delta CRLs (lists of PolicyClassInfo), and the
	/// initial settings of path validation (user initial policy set, explicit policy, inhibits, store path).
	/// </summary>
	public class ValidationPolicy : java.lang.Object
	{
		private FindingPolicy mFindingPolicy = new FindingPolicy();
		private java.util.List mTrustedCertificateCheckers = new java.util.ArrayList();
		private java.util.List mCertificateSelfCheckers = new java.util.ArrayList();
		private java.util.List mCertificateIssuerCheckers = new java.util.ArrayList();
		private java.util.List mRevocationCheckers = new java.util.ArrayList();
		private java.util.List mCRLSelfCheckers = new java.util.ArrayList();
		private java.util.List mCRLIssuerCheckers = new java.util.ArrayList();
		private java.util.List mOCSPResponseCheckers = new java.util.ArrayList();
		private java.util.List mDeltaCRLCheckers = new java.util.ArrayList();
		private java.util.List mUserInitialPolicySet = new java.util.ArrayList();
		private string mDefaultStorePath;
		private bool mInitialExplicitPolicy;
		private bool mInitialAnyPolicyInhibit;
		private bool mInitialPolicyMappingInhibit;

		public virtual FindingPolicy getFindingPolicy() { return mFindingPolicy; }
		public virtual void setFindingPolicy(FindingPolicy aPolicy) { mFindingPolicy = aPolicy; }
		public virtual java.util.List getTrustedCertificateCheckers() { return mTrustedCertificateCheckers; }
		public virtual void setTrustedCertificateCheckers(java.util.List aCheckers) { mTrustedCertificateCheckers = aCheckers; }
		public virtual java.util.List getCertificateSelfCheckers() { return mCertificateSelfCheckers; }
		public virtual void setCertificateSelfCheckers(java.util.List aCheckers) { mCertificateSelfCheckers = aCheckers; }
		public virtual java.util.List getCertificateIssuerCheckers() { return mCertificateIssuerCheckers; }
		public virtual void setCertificateIssuerCheckers(java.util.List aCheckers) { mCertificateIssuerCheckers = aCheckers; }
		public virtual java.util.List getRevocationCheckers() { return mRevocationCheckers; }
		public virtual void setRevocationCheckers(java.util.List aCheckers) { mRevocationCheckers = aCheckers; }
		public virtual java.util.List getCRLSelfCheckers() { return mCRLSelfCheckers; }
		public virtual void setCRLSelfCheckers(java.util.List aCheckers) { mCRLSelfCheckers = aCheckers; }
		public virtual java.util.List getCRLIssuerCheckers() { return mCRLIssuerCheckers; }
		public virtual void setCRLIssuerCheckers(java.util.List aCheckers) { mCRLIssuerCheckers = aCheckers; }
		public virtual java.util.List getOCSPResponseCheckers() { return mOCSPResponseCheckers; }
		public virtual void setOCSPResponseCheckers(java.util.List aCheckers) { mOCSPResponseCheckers = aCheckers; }
		public virtual java.util.List getDeltaCRLCheckers() { return mDeltaCRLCheckers; }
		public virtual void setDeltaCRLCheckers(java.util.List aCheckers) { mDeltaCRLCheckers = aCheckers; }
		public virtual java.util.List getUserInitialPolicySet() { return mUserInitialPolicySet; }
		public virtual void setUserInitialPolicySet(java.util.List aPolicySet) { mUserInitialPolicySet = aPolicySet; }
		public virtual string getDefaultStorePath() { return mDefaultStorePath; }
		public virtual void setDefaultStorePath(string aPath) { mDefaultStorePath = aPath; }
		public virtual bool isInitialExplicitPolicy() { return mInitialExplicitPolicy; }
		public virtual void setInitialExplicitPolicy(bool aValue) { mInitialExplicitPolicy = aValue; }
		public virtual bool isInitialAnyPolicyInhibit() { return mInitialAnyPolicyInhibit; }
		public virtual void setInitialAnyPolicyInhibit(bool aValue) { mInitialAnyPolicyInhibit = aValue; }
		public virtual bool isInitialPolicyMappingInhibit() { return mInitialPolicyMappingInhibit; }
		public virtual void setInitialPolicyMappingInhibit(bool aValue) { mInitialPolicyMappingInhibit = aValue; }
	}
}
