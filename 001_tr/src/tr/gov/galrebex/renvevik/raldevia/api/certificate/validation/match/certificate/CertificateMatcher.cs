namespace tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.match.certificate
{
	using ECertificate = tr.gov.galrebex.renvevik.raldevia.api.asn.x509.ECertificate;

	/// <summary>Base of the matchers that decide whether a certificate may be the issuer of another.</summary>
	public abstract class CertificateMatcher : Matcher
	{
		protected internal abstract bool _matchCertificate(ECertificate aCertificate, ECertificate aIssuerCertificate);

		public virtual bool matchCertificate(ECertificate aCertificate, ECertificate aIssuerCertificate)
		{
			return _matchCertificate(aCertificate, aIssuerCertificate);
		}
	}
}
