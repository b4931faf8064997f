using tr.gov.galrebex.renvevik.raldevia.api.asn.x509;
using tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.check.certificate;
using tr.gov.galrebex.renvevik.raldevia.api.cmssignature.validation.check;

namespace tr.gov.galrebex.renvevik.raldevia.api.cmssignature
{
	/// <summary>
	/// Validates a certificate with the signature's validation parameters (CertificateChecker) and
	/// collects what the validation used: the certificates of the path (the certificate first), the
	/// CRLs and the OCSP responses, as the ES-C references and ES-XL values of a signature carry them.
	/// </summary>
	public class CertRevocationInfoFinder : java.lang.Object
	{
		private readonly bool mIgnoreGrace;

		private readonly java.util.ArrayList mCerts = new java.util.ArrayList();

		private readonly java.util.ArrayList mCRLs = new java.util.ArrayList();

		private readonly java.util.ArrayList mOCSPs = new java.util.ArrayList();

		/// <param name="aIgnoreGrace">passed to CertificateChecker.checkCertificateAtTime</param>
		public CertRevocationInfoFinder(bool aIgnoreGrace)
		{
			mIgnoreGrace = aIgnoreGrace;
		}

		/// <summary>Collects the validation data of an earlier validation.</summary>
		public CertRevocationInfoFinder(CertificateStatusInfo aStatusInfo)
		{
			collect(aStatusInfo);
		}

		/// <summary>Validates aCertificate at aTime; the status info of the validation (never null).</summary>
		public virtual CertificateStatusInfo validateCertificate(ECertificate aCertificate, java.util.Map aParameters, java.util.Calendar aTime)
		{
			CertificateChecker checker = new CertificateChecker();
			checker.setParameters(aParameters ?? new java.util.HashMap());
			CheckerResult result = new CheckerResult();
			checker.checkCertificateAtTime(aCertificate, result, aTime, true, mIgnoreGrace, false);
			CertificateCheckerResultObject resultObject = result.getResultObject() as CertificateCheckerResultObject;
			if (resultObject == null || resultObject.getCertStatusInfo() == null)
			{
				throw new CMSSignatureException(result.toString());
			}
			return resultObject.getCertStatusInfo();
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
