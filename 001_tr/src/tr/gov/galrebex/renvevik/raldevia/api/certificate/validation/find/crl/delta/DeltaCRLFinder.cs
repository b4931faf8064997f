namespace tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.find.crl.delta
{
	using ECertificate = tr.gov.galrebex.renvevik.raldevia.api.asn.x509.ECertificate;
	using ECRL = tr.gov.galrebex.renvevik.raldevia.api.asn.x509.ECRL;

	/// <summary>Base of the finders of delta CRLs.</summary>
	public abstract class DeltaCRLFinder : Finder
	{
		/// <summary>Delta CRLs (ECRL) of the base CRL.</summary>
		protected internal abstract java.util.List _findDeltaCRL(ECRL aBaseCRL);

		/// <summary>Delta CRLs (ECRL) that may list the certificate.</summary>
		protected internal abstract java.util.List _findDeltaCRL(ECertificate aCertificate);

		public virtual java.util.List findDeltaCRL(ECRL aBaseCRL)
		{
			return _findDeltaCRL(aBaseCRL);
		}

		public virtual java.util.List findDeltaCRL(ECertificate aCertificate)
		{
			return _findDeltaCRL(aCertificate);
		}
	}
}
