namespace tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.find.ocsp
{
	using ECertificate = tr.gov.galrebex.renvevik.raldevia.api.asn.x509.ECertificate;
	using EOCSPResponse = tr.gov.galrebex.renvevik.raldevia.api.asn.ocsp.EOCSPResponse;

	/// <summary>Base of the finders of OCSP answers about a certificate.</summary>
	public abstract class OCSPResponseFinder : Finder
	{
		protected internal abstract EOCSPResponse _findOCSPResponse(ECertificate aCertificate, ECertificate aIssuerCert);

		public virtual EOCSPResponse findOCSPResponse(ECertificate aCertificate, ECertificate aIssuerCert)
		{
			return _findOCSPResponse(aCertificate, aIssuerCert);
		}
	}
}
