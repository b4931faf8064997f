namespace tr.gov.galrebex.renvevik.raldevia.api.certificate.validation
{
	using ECertificate = tr.gov.galrebex.renvevik.raldevia.api.asn.x509.ECertificate;
	using ValidationPolicy = tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.policy.ValidationPolicy;

	/// <summary>
	/// Everything one certificate validation works with: the find, match and check systems built from the
	/// policy, the validation time (base validation time) and the latest time a revocation answer may be from
	/// (last revocation time), the certificates, CRLs and OCSP answers the caller hands in up front, and the
	/// CA certificates and CRLs already validated.
	/// </summary>
	public class ValidationSystem : java.lang.Object
	{
		private ValidationPolicy mPolicy;
		private FindSystem mFindSystem;
		private MatchSystem mMatchSystem;
		private CheckSystem mCheckSystem;
		private CRLValidationCache mCRLValidationCache = new CRLValidationCache();
		private java.util.Calendar mBaseValidationTime;
		private java.util.Calendar mLastRevocationTime;
		private java.util.List mUserInitialCertificateSet = new java.util.ArrayList();
		private java.util.List mUserInitialCRLSet = new java.util.ArrayList();
		private java.util.List mUserInitialOCSPResponseSet = new java.util.ArrayList();
		private java.util.List mValidCertificateSet = new java.util.ArrayList();
		private java.util.Map mCachedCACertificates = new java.util.HashMap();
		private bool mDoNotUsePastRevocationInfo;

		public ValidationSystem(ValidationPolicy aPolicy)
		{
			mPolicy = aPolicy;
			mBaseValidationTime = java.util.Calendar.getInstance();
		}

		public virtual ValidationPolicy getPolicy() { return mPolicy; }

		public virtual FindSystem getFindSystem() { return mFindSystem; }

		public virtual void setFindSystem(FindSystem aFindSystem) { mFindSystem = aFindSystem; }

		public virtual MatchSystem getMatchSystem() { return mMatchSystem; }

		public virtual void setMatchSystem(MatchSystem aMatchSystem) { mMatchSystem = aMatchSystem; }

		public virtual CheckSystem getCheckSystem() { return mCheckSystem; }

		public virtual void setCheckSystem(CheckSystem aCheckSystem) { mCheckSystem = aCheckSystem; }

		public virtual CRLValidationCache getCRLValidationCache() { return mCRLValidationCache; }

		/// <summary>The time the certificate is validated for (now unless set).</summary>
		public virtual java.util.Calendar getBaseValidationTime() { return mBaseValidationTime; }

		public virtual void setBaseValidationTime(java.util.Calendar aTime)
		{
			mBaseValidationTime = aTime ?? java.util.Calendar.getInstance();
		}

		/// <summary>The latest time revocation information may have been issued at to be used; unless set, the time of the question (so anything issued so far counts).</summary>
		public virtual java.util.Calendar getLastRevocationTime() { return mLastRevocationTime ?? java.util.Calendar.getInstance(); }

		public virtual void setLastRevocationTime(java.util.Calendar aTime)
		{
			mLastRevocationTime = aTime;
		}

		/// <summary>When set, only revocation information issued after the validation time is used.</summary>
		public virtual bool isDoNotUsePastRevocationInfo() { return mDoNotUsePastRevocationInfo; }

		public virtual void setDoNotUsePastRevocationInfo(bool aValue) { mDoNotUsePastRevocationInfo = aValue; }

		public virtual string getDefaultStorePath() { return mPolicy == null ? null : mPolicy.getDefaultStorePath(); }

		/// <summary>Certificates (ECertificate) the caller hands in as issuer candidates.</summary>
		public virtual java.util.List getUserInitialCertificateSet() { return mUserInitialCertificateSet; }

		public virtual void setUserInitialCertificateSet(java.util.List aSet) { mUserInitialCertificateSet = aSet ?? new java.util.ArrayList(); }

		/// <summary>CRLs (ECRL) the caller hands in.</summary>
		public virtual java.util.List getUserInitialCRLSet() { return mUserInitialCRLSet; }

		public virtual void setUserInitialCRLSet(java.util.List aSet) { mUserInitialCRLSet = aSet ?? new java.util.ArrayList(); }

		/// <summary>OCSP answers (EOCSPResponse) the caller hands in.</summary>
		public virtual java.util.List getUserInitialOCSPResponseSet() { return mUserInitialOCSPResponseSet; }

		public virtual void setUserInitialOCSPResponseSet(java.util.List aSet) { mUserInitialOCSPResponseSet = aSet ?? new java.util.ArrayList(); }

		/// <summary>Certificates (ECertificate) the caller already knows to be valid.</summary>
		public virtual java.util.List getValidCertificateSet() { return mValidCertificateSet; }

		public virtual void setValidCertificateSet(java.util.List aSet) { mValidCertificateSet = aSet ?? new java.util.ArrayList(); }

		/// <summary>CA certificates (ECertificate) validated so far whose subject is the given name.</summary>
		public virtual java.util.List getCachedCACertificates(string aSubject)
		{
			java.util.List list = (java.util.List)mCachedCACertificates.get(aSubject);
			return list ?? new java.util.ArrayList();
		}

		/// <summary>Keeps a validated CA certificate, under its subject name, as a first issuer candidate.</summary>
		public virtual void addCachedCACertificate(ECertificate aCertificate)
		{
			string subject = aCertificate.getSubject().stringValue();
			java.util.List list = (java.util.List)mCachedCACertificates.get(subject);
			if (list == null)
			{
				list = new java.util.ArrayList();
				mCachedCACertificates.put(subject, list);
			}
			if (!list.contains(aCertificate))
			{
				list.add(aCertificate);
			}
		}

		/// <summary>A system with the same policy, systems and sets, and its own caches.</summary>
		public virtual ValidationSystem clone()
		{
			ValidationSystem copy = (ValidationSystem)MemberwiseClone();
			copy.mCRLValidationCache = new CRLValidationCache();
			copy.mCachedCACertificates = new java.util.HashMap();
			return copy;
		}
	}
}
