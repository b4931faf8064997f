namespace tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.check.certificate
{
	using ECertificate = tr.gov.galrebex.renvevik.raldevia.api.asn.x509.ECertificate;
	using CertificateStatus = tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.CertificateStatus;
	using PathValidationRecord = tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.PathValidationRecord;
	using CertificateFinderIteration = tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.find.CertificateFinderIteration;
	using IssuerCheckParameters = tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.check.certificate.issuer.IssuerCheckParameters;
	using RevokeCheckStatus = tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.check.crl.RevokeCheckStatus;

	/// <summary>
	/// Validates a certificate by building its path to a trust anchor:
	/// the self checks run first; a trust anchor is then valid once the trusted certificate checks pass;
	/// otherwise every issuer candidate (validated CA certificates, certificates handed in, trust anchors,
	/// then the certificate finders) that matches is tried in turn: the issuer checks run between the two,
	/// the candidate is validated the same way, and, when it is valid, the revocation checkers decide between
	/// valid, revoked and "revocation could not be checked". Each path tried is recorded in the history.
	/// </summary>
	public class CertificateController : java.lang.Object
	{
		private static readonly org.slf4j.Logger logger = org.slf4j.LoggerFactory.getLogger(ikvm.@internal.ClassLiteral<CertificateController>.Value);

		/// <summary>The longest path tried (certificates from the validated one to the trust anchor).</summary>
		private const int MaxPathLength = 16;

		public virtual CertificateStatusInfo check(ValidationSystem aValidationSystem, ECertificate aCertificate)
		{
			return check(aValidationSystem, aCertificate, true);
		}

		/// <summary>With aCheckRevocation false the revocation of the certificate itself is not asked (its issuers' still is).</summary>
		public virtual CertificateStatusInfo check(ValidationSystem aValidationSystem, ECertificate aCertificate, bool aCheckRevocation)
		{
			return Check(aValidationSystem, aCertificate, aCheckRevocation, new java.util.ArrayList());
		}

		private static bool InPath(java.util.List aPath, ECertificate aCertificate)
		{
			byte[] encoded = aCertificate.getEncoded();
			java.util.Iterator iterator = aPath.iterator();
			while (iterator.hasNext())
			{
				if (java.util.Arrays.equals(encoded, ((ECertificate)iterator.next()).getEncoded()))
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>The certificate, then its issuers as far as their status infos go.</summary>
		private static java.util.List FullPath(CertificateStatusInfo aInfo)
		{
			java.util.ArrayList path = new java.util.ArrayList();
			for (CertificateStatusInfo info = aInfo; info != null; info = info.getSigningCertficateInfo())
			{
				path.add(info.getCertificate());
			}
			return path;
		}

		private CertificateStatusInfo Check(ValidationSystem aValidationSystem, ECertificate aCertificate, bool aCheckRevocation, java.util.List aPathSoFar)
		{
			CheckSystem checkSystem = aValidationSystem.getCheckSystem();
			FindSystem findSystem = aValidationSystem.getFindSystem();
			CertificateStatusInfo info = new CertificateStatusInfo(aCertificate, aValidationSystem.getBaseValidationTime());
			java.util.ArrayList path = new java.util.ArrayList(aPathSoFar);
			path.add(aCertificate);

			if (checkSystem.checkCertificateSelf(info) != PathValidationResult.SUCCESS)
			{
				info.setCertificateStatus(CertificateStatus.CERTIFICATE_SELF_CHECK_FAILURE);
				info.addValidationHistory(new PathValidationRecord(path, PathValidationResult.FAILURE));
				return info;
			}
			if (findSystem.isTrusted(aCertificate))
			{
				if (checkSystem.checkTrustedCertificate(info) != PathValidationResult.SUCCESS)
				{
					info.setCertificateStatus(CertificateStatus.CERTIFICATE_SELF_CHECK_FAILURE);
					info.addValidationHistory(new PathValidationRecord(path, PathValidationResult.FAILURE));
					return info;
				}
				info.setCertificateStatus(CertificateStatus.VALID);
				info.addValidationHistory(new PathValidationRecord(path, PathValidationResult.SUCCESS));
				aValidationSystem.addCachedCACertificate(aCertificate);
				return info;
			}
			if (path.size() >= MaxPathLength)
			{
				info.setCertificateStatus(CertificateStatus.NO_TRUSTED_CERT_FOUND);
				return info;
			}

			CertificateStatus failure = CertificateStatus.NO_TRUSTED_CERT_FOUND;
			CertificateFinderIteration candidates = new CertificateFinderIteration(aCertificate, aValidationSystem);
			while (candidates.nextIteration(aValidationSystem))
			{
				ECertificate issuer = (ECertificate)candidates.getCurrentItem();
				if (InPath(path, issuer))
				{
					continue;
				}
				IssuerCheckParameters parameters = checkSystem.getConstraintCheckParam();
				parameters.setCertificateOrder(path.size() - 1);
				if (checkSystem.checkCertificateIssuer(parameters, issuer, aCertificate, info) != PathValidationResult.SUCCESS)
				{
					java.util.ArrayList tried = new java.util.ArrayList(path);
					tried.add(issuer);
					info.addValidationHistory(new PathValidationRecord(tried, PathValidationResult.FAILURE));
					failure = CertificateStatus.PATH_VALIDATION_FAILURE;
					continue;
				}
				CertificateStatusInfo issuerInfo = Check(aValidationSystem, issuer, true, path);
				info.setSigningCertficateInfo(issuerInfo);
				if (issuerInfo.getCertificateStatus() != CertificateStatus.VALID)
				{
					info.addValidationHistory(new PathValidationRecord(FullPath(info), PathValidationResult.FAILURE));
					failure = CertificateStatus.PATH_VALIDATION_FAILURE;
					continue;
				}
				aValidationSystem.addCachedCACertificate(issuer);
				CertificateStatus status = CertificateStatus.VALID;
				if (aCheckRevocation)
				{
					RevokeCheckStatus revocation = checkSystem.checkRevocation(issuer, info);
					if (revocation == RevokeCheckStatus.REVOKED)
					{
						status = CertificateStatus.REVOKED;
					}
					else if (revocation != RevokeCheckStatus.NOT_REVOKED)
					{
						status = CertificateStatus.REVOCATION_CHECK_FAILURE;
					}
				}
				info.setCertificateStatus(status);
				info.addValidationHistory(new PathValidationRecord(FullPath(info), status == CertificateStatus.VALID ? PathValidationResult.SUCCESS : PathValidationResult.FAILURE));
				logger.debug(aCertificate.getSubject().stringValue() + " : " + status.name());
				return info;
			}
			info.setCertificateStatus(failure);
			return info;
		}
	}
}
