namespace tr.gov.galrebex.renvevik.raldevia.api.certificate.validation
{
	using ECertificate = tr.gov.galrebex.renvevik.raldevia.api.asn.x509.ECertificate;
	using ECRL = tr.gov.galrebex.renvevik.raldevia.api.asn.x509.ECRL;
	using EOCSPResponse = tr.gov.galrebex.renvevik.raldevia.api.asn.ocsp.EOCSPResponse;
	using CertificateStatusInfo = tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.check.certificate.CertificateStatusInfo;
	using CertificateController = tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.check.certificate.CertificateController;
	using CRLController = tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.check.crl.CRLController;
	using CRLStatus = tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.check.crl.CRLStatus;
	using CRLStatusInfo = tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.check.crl.CRLStatusInfo;
	using TrustedCertificateFinder = tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.find.certificate.trusted.TrustedCertificateFinder;
	using DeltaCRLFinder = tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.find.crl.delta.DeltaCRLFinder;

	/// <summary>
	/// The finders of a validation system (built from the policy) and the searches the checks make with them:
	/// trust anchors, the issuer of a CRL, an OCSP answer among those handed in, delta CRLs.
	/// </summary>
	public class FindSystem : java.lang.Object
	{
		private java.util.List mCertificateFinders = new java.util.ArrayList();
		private java.util.List mTrustedCertificateFinders = new java.util.ArrayList();
		private java.util.List mCRLFinders = new java.util.ArrayList();
		private java.util.List mOCSPResponseFinders = new java.util.ArrayList();
		private java.util.List mDeltaCRLFinders = new java.util.ArrayList();
		private java.util.List mTrustedCertificates;

		public virtual java.util.List getCertificateFinders() { return mCertificateFinders; }

		public virtual void setCertificateFinders(java.util.List aFinders) { mCertificateFinders = aFinders; }

		public virtual java.util.List getTrustedCertificateFinders() { return mTrustedCertificateFinders; }

		public virtual void setTrustedCertificateFinders(java.util.List aFinders)
		{
			mTrustedCertificateFinders = aFinders;
			mTrustedCertificates = null;
		}

		public virtual java.util.List getCRLFinders() { return mCRLFinders; }

		public virtual void setCRLFinders(java.util.List aFinders) { mCRLFinders = aFinders; }

		public virtual java.util.List getOCSPResponseFinders() { return mOCSPResponseFinders; }

		public virtual void setOCSPResponseFinders(java.util.List aFinders) { mOCSPResponseFinders = aFinders; }

		public virtual java.util.List getDeltaCRLFinders() { return mDeltaCRLFinders; }

		public virtual void setDeltaCRLFinders(java.util.List aFinders) { mDeltaCRLFinders = aFinders; }

		/// <summary>Asks the trusted certificate finders once; later calls keep the first answer.</summary>
		public virtual void findTrustedCertificates()
		{
			if (mTrustedCertificates != null)
			{
				return;
			}
			java.util.ArrayList trusted = new java.util.ArrayList();
			java.util.Iterator iterator = mTrustedCertificateFinders.iterator();
			while (iterator.hasNext())
			{
				java.util.List found = ((TrustedCertificateFinder)iterator.next()).findTrustedCertificate();
				if (found != null)
				{
					trusted.addAll(found);
				}
			}
			mTrustedCertificates = trusted;
		}

		/// <summary>The trust anchors (ECertificate); asks the finders first if nobody has.</summary>
		public virtual java.util.List getTrustedCertificates()
		{
			findTrustedCertificates();
			return mTrustedCertificates;
		}

		/// <summary>Whether the certificate is one of the trust anchors (same encoding).</summary>
		public virtual bool isTrusted(ECertificate aCertificate)
		{
			byte[] encoded = aCertificate.getEncoded();
			java.util.Iterator iterator = getTrustedCertificates().iterator();
			while (iterator.hasNext())
			{
				if (java.util.Arrays.equals(encoded, ((ECertificate)iterator.next()).getEncoded()))
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// The certificate that signed the CRL: among the CA certificates validated so far, the trust anchors
		/// and the certificates handed in, one whose subject is the CRL issuer and whose key verifies the CRL.
		/// A candidate neither validated nor trusted is validated first. Its status info is kept in the CRL's.
		/// </summary>
		public virtual ECertificate findCRLIssuerCertificate(ValidationSystem aValidationSystem, CRLStatusInfo aCRLStatusInfo)
		{
			ECRL crl = aCRLStatusInfo.getCRL();
			string issuer = crl.getIssuer().stringValue();
			java.util.ArrayList candidates = new java.util.ArrayList();
			candidates.addAll(aValidationSystem.getCachedCACertificates(issuer));
			candidates.addAll(getTrustedCertificates());
			candidates.addAll(aValidationSystem.getUserInitialCertificateSet());
			java.util.List validated = aValidationSystem.getCachedCACertificates(issuer);
			java.util.Iterator iterator = candidates.iterator();
			while (iterator.hasNext())
			{
				ECertificate candidate = (ECertificate)iterator.next();
				if (!candidate.getSubject().equals(crl.getIssuer()) || !BouncyCastleBridge.verifies(crl, candidate))
				{
					continue;
				}
				if (validated.contains(candidate) || isTrusted(candidate))
				{
					return candidate;
				}
				CertificateStatusInfo info = new CertificateController().check(aValidationSystem, candidate);
				aCRLStatusInfo.setSigningCertficateInfo(info);
				if (info.getCertificateStatus() == CertificateStatus.VALID)
				{
					return candidate;
				}
			}
			return null;
		}

		/// <summary>Checks the CRL (once per validation system) and records the result in the certificate's status info; true when it is valid.</summary>
		public virtual bool checkCRL(ValidationSystem aValidationSystem, CertificateStatusInfo aCertStatusInfo, ECRL aCRL)
		{
			CRLStatusInfo info = new CRLController().check(aValidationSystem, aCRL);
			aCertStatusInfo.addCRLInfo(info);
			return info.getCRLStatus() == CRLStatus.VALID;
		}

		/// <summary>The answer about the certificate among the OCSP answers handed in, or null.</summary>
		public virtual EOCSPResponse findOCSPResponseFromInitial(ValidationSystem aValidationSystem, ECertificate aIssuerCertificate, CertificateStatusInfo aCertStatusInfo)
		{
			java.util.Iterator iterator = aValidationSystem.getUserInitialOCSPResponseSet().iterator();
			while (iterator.hasNext())
			{
				EOCSPResponse response = (EOCSPResponse)iterator.next();
				if (BouncyCastleBridge.answersFor(response, aCertStatusInfo.getCertificate(), aIssuerCertificate))
				{
					return response;
				}
			}
			return null;
		}

		/// <summary>A delta CRL of the base CRL from the delta CRL finders, or null.</summary>
		public virtual ECRL findDeltaCRL(ValidationSystem aValidationSystem, ECRL aBaseCRL, CertificateStatusInfo aCertStatusInfo)
		{
			java.util.Iterator iterator = mDeltaCRLFinders.iterator();
			while (iterator.hasNext())
			{
				java.util.List found = ((DeltaCRLFinder)iterator.next()).findDeltaCRL(aBaseCRL);
				if (found != null && !found.isEmpty())
				{
					return (ECRL)found.get(0);
				}
			}
			return null;
		}
	}
}
