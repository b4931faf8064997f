namespace tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.find.certificate
{
	using ECertificate = tr.gov.galrebex.renvevik.raldevia.api.asn.x509.ECertificate;

	/// <summary>Base of the finders of issuer certificates.</summary>
	public abstract class CertificateFinder : Finder
	{
		/// <summary>Certificates that may have issued the given one (ECertificate).</summary>
		protected internal abstract java.util.List _findCertificate(ECertificate aCertificate);

		/// <summary>Every certificate the finder can give.</summary>
		protected internal abstract java.util.List _findCertificate();

		public virtual java.util.List findCertificate(ECertificate aCertificate)
		{
			return _findCertificate(aCertificate);
		}

		public virtual java.util.List findCertificate()
		{
			return _findCertificate();
		}
	}
}
