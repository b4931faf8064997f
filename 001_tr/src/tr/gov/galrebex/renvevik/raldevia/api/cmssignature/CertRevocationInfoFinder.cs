using tr.gov.galrebex.renvevik.raldevia.api.asn.x509;
using tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.check.certificate;

namespace tr.gov.galrebex.renvevik.raldevia.api.cmssignature
{
	/// <summary>
	/// Validates a certificate with the signature's validation parameters and collects what the validation used: the certificates of the path (the certificate first), the
	/// CRLs and the OCSP responses, as the ES-C references and ES-XL values of a signature carry them.
	/// </summary>
	public class CertRevocationInfoFinder : java.lang.Object
	{
		private readonly bool mCheckFinalRevocation;

		private readonly java.util.ArrayList mCerts = new java.util.ArrayList();

		private readonly java.util.ArrayList mCRLs = new java.util.ArrayList();

		private readonly java.util.ArrayList mOCSPs = new java.util.ArrayList();

		/// <param name="aCheckFinalRevocation">false leaves the certificate's own revocation unasked (its issuers' still is)</param>
		public CertRevocationInfoFinder(bool aCheckFinalRevocation)
		{
			mCheckFinalRevocation = aCheckFinalRevocation;
		}

		/// <summary>Collects the validation data of an earlier validation.</summary>
		public CertRevocationInfoFinder(CertificateStatusInfo aStatusInfo)
		{
			collect(aStatusInfo);
		}

		/// <summary>
		/// Validates aCertificate at aTime with the validation policy the parameters name for it
		/// (CMSSigProviderUtil's certificate validation policies), the signed-data's certificates and
		/// the validation data the parameters carry as initial sets; the status info (never null).
		/// </summary>
		public virtual CertificateStatusInfo validateCertificate(ECertificate aCertificate, java.util.Map aParameters, java.util.Calendar aTime)
		{
			java.util.Map parameters = aParameters ?? new java.util.HashMap();
			tr.gov.galrebex.renvevik.raldevia.api.signature.certval.CertValidationPolicies policies = parameters.get(tr.gov.galrebex.renvevik.raldevia.api.cmssignature.provider.CMSSigProviderUtil.keys[2]) as tr.gov.galrebex.renvevik.raldevia.api.signature.certval.CertValidationPolicies;
			if (policies == null)
			{
				throw new NullParameterException(tr.gov.galrebex.renvevik.raldevia.api.cmssignature.bundle.CMSSignatureI18n.getMsg(tr.gov.galrebex.renvevik.raldevia.api.cmssignature.bundle.E_KEYS.SIGNER_CERTIFICATE_NOT_VALID, new string[0]));
			}
			try
			{
				tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.ValidationSystem system = tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.CertificateValidation.createValidationSystem(policies.getPolicyFor(aCertificate));
				system.setBaseValidationTime(aTime ?? java.util.Calendar.getInstance());
				tr.gov.galrebex.renvevik.raldevia.api.signature.certval.ValidationInfoResolver resolver = parameters.get(tr.gov.galrebex.renvevik.raldevia.api.cmssignature.provider.CMSSigProviderUtil.keys[8]) as tr.gov.galrebex.renvevik.raldevia.api.signature.certval.ValidationInfoResolver;
				if (resolver != null)
				{
					system.setUserInitialCertificateSet(new java.util.ArrayList(resolver.getInitialCertificates()));
					system.setUserInitialCRLSet(new java.util.ArrayList(resolver.getInitialCRLs()));
					system.setUserInitialOCSPResponseSet(new java.util.ArrayList(resolver.getInitialOCSPResponses()));
				}
				CertificateStatusInfo info = tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.CertificateValidation.validateCertificate(system, aCertificate, mCheckFinalRevocation);
				if (info == null)
				{
					throw new CMSSignatureException(tr.gov.galrebex.renvevik.raldevia.api.cmssignature.bundle.CMSSignatureI18n.getMsg(tr.gov.galrebex.renvevik.raldevia.api.cmssignature.bundle.E_KEYS.SIGNER_CERTIFICATE_NOT_VALID, new string[0]));
				}
				return info;
			}
			catch (tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException ex)
			{
				throw new CMSSignatureException(ex);
			}
		}

		/// <summary>The certificates, CRLs and OCSP responses of a validation, in one list.</summary>
		public virtual java.util.List getCertRevRefs(CertificateStatusInfo aStatusInfo)
		{
			mCerts.clear();
			mCRLs.clear();
			mOCSPs.clear();
			collect(aStatusInfo);
			java.util.ArrayList all = new java.util.ArrayList();
			all.addAll(mCerts);
			all.addAll(mCRLs);
			all.addAll(mOCSPs);
			return all;
		}

		private void collect(CertificateStatusInfo aStatusInfo)
		{
			for (CertificateStatusInfo info = aStatusInfo; info != null; info = info.getSigningCertficateInfo())
			{
				if (info.getCertificate() != null && !mCerts.contains(info.getCertificate()))
				{
					mCerts.add(info.getCertificate());
				}
				java.util.Iterator it = info.getCRLInfoList().iterator();
				while (it.hasNext())
				{
					object crl = ((tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.check.crl.CRLStatusInfo)it.next()).getCRL();
					if (crl != null && !mCRLs.contains(crl))
					{
						mCRLs.add(crl);
					}
				}
				it = info.getOCSPResponseInfoList().iterator();
				while (it.hasNext())
				{
					object ocsp = ((tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.check.ocsp.OCSPResponseStatusInfo)it.next()).getOCSPResponse();
					if (ocsp != null && !mOCSPs.contains(ocsp))
					{
						mOCSPs.add(ocsp);
					}
				}
			}
		}

		public virtual java.util.List getCertificates()
		{
			return mCerts;
		}

		public virtual java.util.List getCRLs()
		{
			return mCRLs;
		}

		public virtual java.util.List getOCSPs()
		{
			return mOCSPs;
		}
	}
}
