namespace tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.check.crl
{
	using ECRL = tr.gov.galrebex.renvevik.raldevia.api.asn.x509.ECRL;
	using CheckResult = tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.CheckResult;
	using CertificateStatusInfo = tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.check.certificate.CertificateStatusInfo;

	/// <summary>The result of validating one CRL: its status, the report of its checks, and the status info of its issuer.</summary>
	[System.Serializable]
	public class CRLStatusInfo : java.lang.Object
	{
		private readonly ECRL mCRL;
		private CRLStatus mCRLStatus = CRLStatus.NOT_CHECKED;
		private java.util.List mDetails = new java.util.ArrayList();
		private CertificateStatusInfo mSigningCertificateInfo;

		public CRLStatusInfo(ECRL aCRL)
		{
			mCRL = aCRL;
		}

		public virtual ECRL getCRL() { return mCRL; }

		public virtual CRLStatus getCRLStatus() { return mCRLStatus; }

		public virtual void setCRLStatus(CRLStatus aStatus) { mCRLStatus = aStatus; }

		public virtual void addDetail(Checker aChecker, CheckStatus aStatus, bool aSuccessful)
		{
			mDetails.add(new CheckResult(aChecker.getCheckText(), aStatus.getText(), aStatus, aSuccessful));
		}

		public virtual java.util.List getDetails() { return mDetails; }

		/// <summary>The status info of the CRL issuer's certificate.</summary>
		public virtual CertificateStatusInfo getSigningCertficateInfo() { return mSigningCertificateInfo; }

		public virtual void setSigningCertficateInfo(CertificateStatusInfo aInfo) { mSigningCertificateInfo = aInfo; }

		/// <summary>A copy with its own report list (the CRL and the issuer info are shared).</summary>
		public virtual CRLStatusInfo clone()
		{
			CRLStatusInfo copy = new CRLStatusInfo(mCRL);
			copy.mCRLStatus = mCRLStatus;
			copy.mDetails = new java.util.ArrayList(mDetails);
			copy.mSigningCertificateInfo = mSigningCertificateInfo;
			return copy;
		}

		public override string toString()
		{
			return mCRLStatus.name() + " " + mDetails;
		}
	}
}
