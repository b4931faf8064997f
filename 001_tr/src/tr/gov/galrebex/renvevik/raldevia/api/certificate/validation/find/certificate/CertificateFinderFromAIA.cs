namespace tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.find.certificate
{
	using ECertificate = tr.gov.galrebex.renvevik.raldevia.api.asn.x509.ECertificate;

	/// <summary>Base of the finders that fetch the issuer certificate from the addresses in the certificate's authority information access extension.</summary>
	public abstract class CertificateFinderFromAIA : CertificateFinder
	{
		/// <summary>The addresses this finder can read (string), or null.</summary>
		protected internal abstract java.util.List _getAddresses(ECertificate aCertificate);

		/// <summary>The certificate at the address, or null.</summary>
		protected internal abstract ECertificate _getCertificate(string aAddress);

		protected internal override java.util.List _findCertificate(ECertificate aCertificate)
		{
			java.util.ArrayList found = new java.util.ArrayList();
			if (aCertificate == null)
			{
				return found;
			}
			java.util.List addresses = _getAddresses(aCertificate);
			if (addresses == null)
			{
				return found;
			}
			java.util.Iterator iterator = addresses.iterator();
			while (iterator.hasNext())
			{
				ECertificate certificate = _getCertificate((string)iterator.next());
				if (certificate != null)
				{
					found.add(certificate);
				}
			}
			return found;
		}

		/// <summary>Without a certificate there is no address to read.</summary>
		protected internal override java.util.List _findCertificate()
		{
			return new java.util.ArrayList();
		}
	}
}
