namespace tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.find.crl
{
	using ECertificate = tr.gov.galrebex.renvevik.raldevia.api.asn.x509.ECertificate;

	/// <summary>Base of the finders of CRLs that may cover a certificate.</summary>
	public abstract class CRLFinder : Finder
	{
		/// <summary>CRLs (ECRL) that may list the certificate.</summary>
		protected internal abstract java.util.List _findCRL(ECertificate aCertificate);

		public virtual java.util.List findCRL(ECertificate aCertificate)
		{
			return _findCRL(aCertificate);
		}
	}
}
