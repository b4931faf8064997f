namespace tr.gov.galrebex.renvevik.raldevia.api.certificate.validation
{
	using ECertificate = tr.gov.galrebex.renvevik.raldevia.api.asn.x509.ECertificate;
	using ECRL = tr.gov.galrebex.renvevik.raldevia.api.asn.x509.ECRL;
	using EOCSPResponse = tr.gov.galrebex.renvevik.raldevia.api.asn.ocsp.EOCSPResponse;
	using PathValidationResult = tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.check.PathValidationResult;
	using CertificateStatusInfo = tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.check.certificate.CertificateStatusInfo;
	using IssuerCheckParameters = tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.check.certificate.issuer.IssuerCheckParameters;
	using IssuerChecker = tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.check.certificate.issuer.IssuerChecker;
	using CertificateSelfChecker = tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.check.certificate.self.CertificateSelfChecker;
	using RevocationChecker = tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.check.certificate.revocation.RevocationChecker;
	using CRLStatusInfo = tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.check.crl.CRLStatusInfo;
	using RevokeCheckStatus = tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.check.crl.RevokeCheckStatus;
	using CRLSelfChecker = tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.check.crl.self.CRLSelfChecker;
	using CRLIssuerChecker = tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.check.crl.issuer.CRLIssuerChecker;
	using OCSPResponseChecker = tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.check.ocsp.OCSPResponseChecker;
	using OCSPResponseStatusInfo = tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.check.ocsp.OCSPResponseStatusInfo;

	/// <summary>
	/// The checkers of a validation system (built from the policy), run in the order the policy lists them. A
	/// group passes when every checker in it passes; every checker runs, so the report has a line for each.
	/// </summary>
	public class CheckSystem : java.lang.Object
	{
		private java.util.List mTrustedCertificateCheckers = new java.util.ArrayList();
		private java.util.List mCertificateSelfCheckers = new java.util.ArrayList();
		private java.util.List mCertificateIssuerCheckers = new java.util.ArrayList();
		private java.util.List mRevocationCheckers = new java.util.ArrayList();
		private java.util.List mCRLSelfCheckers = new java.util.ArrayList();
		private java.util.List mCRLIssuerCheckers = new java.util.ArrayList();
		private java.util.List mOCSPResponseCheckers = new java.util.ArrayList();
		private java.util.List mDeltaCRLCheckers = new java.util.ArrayList();
		private readonly IssuerCheckParameters mConstraintCheckParam = new IssuerCheckParameters();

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

		/// <summary>The state the issuer checks share while a path is walked.</summary>
		public virtual IssuerCheckParameters getConstraintCheckParam() { return mConstraintCheckParam; }

		private static PathValidationResult Combine(PathValidationResult aSoFar, PathValidationResult aNext)
		{
			return aSoFar == PathValidationResult.SUCCESS ? aNext : aSoFar;
		}

		public virtual PathValidationResult checkCertificateSelf(CertificateStatusInfo aCertStatusInfo)
		{
			return RunSelfCheckers(mCertificateSelfCheckers, aCertStatusInfo);
		}

		/// <summary>The checks of a trust anchor.</summary>
		public virtual PathValidationResult checkTrustedCertificate(CertificateStatusInfo aCertStatusInfo)
		{
			return RunSelfCheckers(mTrustedCertificateCheckers, aCertStatusInfo);
		}

		private static PathValidationResult RunSelfCheckers(java.util.List aCheckers, CertificateStatusInfo aCertStatusInfo)
		{
			PathValidationResult result = PathValidationResult.SUCCESS;
			java.util.Iterator iterator = aCheckers.iterator();
			while (iterator.hasNext())
			{
				result = Combine(result, ((CertificateSelfChecker)iterator.next()).check(aCertStatusInfo));
			}
			return result;
		}

		public virtual PathValidationResult checkCertificateIssuer(IssuerCheckParameters aParameters, ECertificate aIssuerCertificate, ECertificate aCertificate, CertificateStatusInfo aCertStatusInfo)
		{
			PathValidationResult result = PathValidationResult.SUCCESS;
			java.util.Iterator iterator = mCertificateIssuerCheckers.iterator();
			while (iterator.hasNext())
			{
				result = Combine(result, ((IssuerChecker)iterator.next()).check(aParameters, aIssuerCertificate, aCertificate, aCertStatusInfo));
			}
			return result;
		}

		/// <summary>
		/// Asks the revocation checkers in turn; the first that can tell (revoked or not) decides. With no
		/// revocation checker in the policy, revocation is not asked for and the certificate counts as not revoked.
		/// </summary>
		public virtual RevokeCheckStatus checkRevocation(ECertificate aIssuerCertificate, CertificateStatusInfo aCertStatusInfo)
		{
			if (mRevocationCheckers.isEmpty())
			{
				return RevokeCheckStatus.NOT_REVOKED;
			}
			java.util.Iterator iterator = mRevocationCheckers.iterator();
			while (iterator.hasNext())
			{
				RevokeCheckStatus status = ((RevocationChecker)iterator.next()).check(aIssuerCertificate, aCertStatusInfo);
				if (status != RevokeCheckStatus.CANT_CHECK)
				{
					return status;
				}
			}
			return RevokeCheckStatus.CANT_CHECK;
		}

		public virtual PathValidationResult checkCRLSelf(ECRL aCRL, CRLStatusInfo aCRLStatusInfo)
		{
			PathValidationResult result = PathValidationResult.SUCCESS;
			java.util.Iterator iterator = mCRLSelfCheckers.iterator();
			while (iterator.hasNext())
			{
				result = Combine(result, ((CRLSelfChecker)iterator.next()).check(aCRL, aCRLStatusInfo));
			}
			return result;
		}

		public virtual PathValidationResult checkCRLIssuer(IssuerCheckParameters aParameters, ECRL aCRL, ECertificate aIssuerCertificate, CRLStatusInfo aCRLStatusInfo)
		{
			PathValidationResult result = PathValidationResult.SUCCESS;
			java.util.Iterator iterator = mCRLIssuerCheckers.iterator();
			while (iterator.hasNext())
			{
				result = Combine(result, ((CRLIssuerChecker)iterator.next()).check(aParameters, aCRL, aIssuerCertificate, aCRLStatusInfo));
			}
			return result;
		}

		public virtual PathValidationResult checkDeltaCRL(ECRL aCRL, CRLStatusInfo aCRLStatusInfo)
		{
			PathValidationResult result = PathValidationResult.SUCCESS;
			java.util.Iterator iterator = mDeltaCRLCheckers.iterator();
			while (iterator.hasNext())
			{
				result = Combine(result, ((CRLSelfChecker)iterator.next()).check(aCRL, aCRLStatusInfo));
			}
			return result;
		}

		public virtual PathValidationResult checkOCSPResponse(OCSPResponseStatusInfo aStatusInfo, EOCSPResponse aResponse)
		{
			PathValidationResult result = PathValidationResult.SUCCESS;
			java.util.Iterator iterator = mOCSPResponseCheckers.iterator();
			while (iterator.hasNext())
			{
				result = Combine(result, ((OCSPResponseChecker)iterator.next()).check(aStatusInfo, aResponse));
			}
			return result;
		}
	}
}
