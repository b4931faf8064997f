namespace tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.check.certificate
{
	using ECertificate = tr.gov.galrebex.renvevik.raldevia.api.asn.x509.ECertificate;
	using CheckResult = tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.CheckResult;
	using CertificateStatus = tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.CertificateStatus;
	using PathValidationRecord = tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.PathValidationRecord;
	using CRLStatusInfo = tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.check.crl.CRLStatusInfo;
	using RevokeCheckStatus = tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.check.crl.RevokeCheckStatus;
	using OCSPResponseStatusInfo = tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.check.ocsp.OCSPResponseStatusInfo;
	using RevocationChecker = tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.check.certificate.revocation.RevocationChecker;
	using RevocationCheckResult = tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.check.certificate.revocation.RevocationCheckResult;
	using RevocationStatusInfo = tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.check.certificate.revocation.RevocationStatusInfo;

	/// <summary>
	/// The result of validating one certificate: its status, the report of every check that ran on it (self,
	/// issuer and revocation checks), the CRLs and OCSP answers used, the paths tried, and the status info of
	/// the issuer certificate it was validated against (getSigningCertficateInfo, up to the trust anchor).
	/// </summary>
	[System.Serializable]
	public class CertificateStatusInfo : java.lang.Object
	{
		private readonly ECertificate mCertificate;
		private readonly java.util.Calendar mValidationTime;
		private CertificateStatus mCertificateStatus = CertificateStatus.NOT_CHECKED;
		private java.util.List mDetails = new java.util.ArrayList();
		private java.util.List mRevocationCheckDetails = new java.util.ArrayList();
		private java.util.List mValidationHistory = new java.util.ArrayList();
		private java.util.List mCRLInfoList = new java.util.ArrayList();
		private java.util.List mDeltaCRLInfoList = new java.util.ArrayList();
		private java.util.List mOCSPResponseInfoList = new java.util.ArrayList();
		private java.util.List mTrustedCertificates;
		private RevocationStatusInfo mRevocationInfo;
		private CertificateStatusInfo mSigningCertificateInfo;

		public CertificateStatusInfo(ECertificate aCertificate, java.util.Calendar aValidationTime)
		{
			mCertificate = aCertificate;
			mValidationTime = aValidationTime;
		}

		public virtual ECertificate getCertificate() { return mCertificate; }

		/// <summary>The time the certificate was validated for.</summary>
		public virtual java.util.Calendar getValidationTime() { return mValidationTime; }

		public virtual CertificateStatus getCertificateStatus() { return mCertificateStatus; }

		public virtual void setCertificateStatus(CertificateStatus aStatus) { mCertificateStatus = aStatus; }

		/// <summary>Adds a report line for a check of the certificate.</summary>
		public virtual void addDetail(Checker aChecker, CheckStatus aStatus, bool aSuccessful)
		{
			mDetails.add(new CheckResult(aChecker.getCheckText(), aStatus.getText(), aStatus, aSuccessful));
		}

		/// <summary>The report lines (CheckResult) of the self and issuer checks.</summary>
		public virtual java.util.List getDetails() { return mDetails; }

		public virtual void addRevocationCheckDetail(RevocationCheckResult aResult)
		{
			mRevocationCheckDetails.add(aResult);
		}

		public virtual void addRevocationCheckDetail(RevocationChecker aChecker, CheckStatus aStatus, RevokeCheckStatus aRevokeStatus)
		{
			mRevocationCheckDetails.add(new RevocationCheckResult(aChecker.getCheckText(), aStatus.getText(), aStatus, aRevokeStatus));
		}

		/// <summary>The report lines (RevocationCheckResult) of the revocation checks.</summary>
		public virtual java.util.List getRevocationCheckDetails() { return mRevocationCheckDetails; }

		public virtual RevocationStatusInfo getRevocationInfo() { return mRevocationInfo; }

		public virtual void setRevocationInfo(RevocationStatusInfo aInfo) { mRevocationInfo = aInfo; }

		/// <summary>The paths tried (PathValidationRecord), in order.</summary>
		public virtual java.util.List getValidationHistory() { return mValidationHistory; }

		public virtual void addValidationHistory(PathValidationRecord aRecord) { mValidationHistory.add(aRecord); }

		public virtual java.util.List getCRLInfoList() { return mCRLInfoList; }

		public virtual void addCRLInfo(CRLStatusInfo aInfo) { mCRLInfoList.add(aInfo); }

		public virtual java.util.List getDeltaCRLInfoList() { return mDeltaCRLInfoList; }

		public virtual void addDeltaCRLInfo(CRLStatusInfo aInfo) { mDeltaCRLInfoList.add(aInfo); }

		public virtual java.util.List getOCSPResponseInfoList() { return mOCSPResponseInfoList; }

		public virtual void addOCSPResponseInfo(OCSPResponseStatusInfo aInfo) { mOCSPResponseInfoList.add(aInfo); }

		/// <summary>The status info of the issuer certificate this one was validated against (null for a trust anchor).</summary>
		public virtual CertificateStatusInfo getSigningCertficateInfo() { return mSigningCertificateInfo; }

		public virtual void setSigningCertficateInfo(CertificateStatusInfo aInfo) { mSigningCertificateInfo = aInfo; }

		public virtual java.util.List getTrustedCertificates() { return mTrustedCertificates; }

		public virtual void setTrustedCertificates(java.util.List aCertificates) { mTrustedCertificates = aCertificates; }

		/// <summary>The status, then every failed check, of this certificate and of its issuers.</summary>
		public virtual string getDetailedMessage()
		{
			java.lang.StringBuilder text = new java.lang.StringBuilder();
			CertificateStatusInfo info = this;
			while (info != null)
			{
				if (info.mCertificate != null)
				{
					text.append(info.mCertificate.getSubject().stringValue()).append(" : ");
				}
				text.append(info.mCertificateStatus.name()).append('\n');
				AppendFailures(text, info.mDetails);
				AppendFailures(text, info.mRevocationCheckDetails);
				info = info.mSigningCertificateInfo;
			}
			return text.toString();
		}

		private static void AppendFailures(java.lang.StringBuilder aText, java.util.List aResults)
		{
			java.util.Iterator iterator = aResults.iterator();
			while (iterator.hasNext())
			{
				CheckResult result = (CheckResult)iterator.next();
				if (!result.isSuccessful())
				{
					aText.append("  ").append(result.toString()).append('\n');
				}
			}
		}

		/// <summary>Every report line of this certificate and of its issuers.</summary>
		public virtual string printDetailedValidationReport()
		{
			java.lang.StringBuilder text = new java.lang.StringBuilder();
			CertificateStatusInfo info = this;
			while (info != null)
			{
				if (info.mCertificate != null)
				{
					text.append(info.mCertificate.getSubject().stringValue()).append(" : ");
				}
				text.append(info.mCertificateStatus.name()).append('\n');
				AppendAll(text, info.mDetails);
				AppendAll(text, info.mRevocationCheckDetails);
				info = info.mSigningCertificateInfo;
			}
			return text.toString();
		}

		private static void AppendAll(java.lang.StringBuilder aText, java.util.List aResults)
		{
			java.util.Iterator iterator = aResults.iterator();
			while (iterator.hasNext())
			{
				aText.append("  ").append(iterator.next().ToString()).append('\n');
			}
		}

		public override string toString()
		{
			return getDetailedMessage();
		}
	}
}
