namespace tr.gov.galrebex.renvevik.raldevia.api.certificate.validation
{
	using ECertificate = tr.gov.galrebex.renvevik.raldevia.api.asn.x509.ECertificate;
	using ECRL = tr.gov.galrebex.renvevik.raldevia.api.asn.x509.ECRL;
	using CertificateMatcher = tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.match.certificate.CertificateMatcher;
	using CRLMatcher = tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.match.crl.CRLMatcher;

	/// <summary>
	/// The matchers of a validation system. An issuer candidate must pass every certificate matcher and a CRL
	/// every CRL matcher; with no matcher configured, the names decide (the candidate's subject, or the CRL's
	/// issuer, must equal the certificate's issuer).
	/// </summary>
	public class MatchSystem : java.lang.Object
	{
		private java.util.List mCertificateMatchers = new java.util.ArrayList();
		private java.util.List mCRLMatchers = new java.util.ArrayList();

		public virtual java.util.List getCertificateMatchers() { return mCertificateMatchers; }

		public virtual void setCertificateMatchers(java.util.List aMatchers) { mCertificateMatchers = aMatchers; }

		public virtual java.util.List getCRLMatchers() { return mCRLMatchers; }

		public virtual void setCRLMatchers(java.util.List aMatchers) { mCRLMatchers = aMatchers; }

		public virtual bool matchCertificate(ECertificate aCertificate, ECertificate aIssuerCertificate)
		{
			if (mCertificateMatchers.isEmpty())
			{
				return aIssuerCertificate.getSubject().equals(aCertificate.getIssuer());
			}
			java.util.Iterator iterator = mCertificateMatchers.iterator();
			while (iterator.hasNext())
			{
				if (!((CertificateMatcher)iterator.next()).matchCertificate(aCertificate, aIssuerCertificate))
				{
					return false;
				}
			}
			return true;
		}

		public virtual bool matchCRL(ECertificate aCertificate, ECRL aCRL)
		{
			if (mCRLMatchers.isEmpty())
			{
				return aCRL.getIssuer().equals(aCertificate.getIssuer());
			}
			java.util.Iterator iterator = mCRLMatchers.iterator();
			while (iterator.hasNext())
			{
				if (!((CRLMatcher)iterator.next()).matchCRL(aCertificate, aCRL))
				{
					return false;
				}
			}
			return true;
		}
	}
}
