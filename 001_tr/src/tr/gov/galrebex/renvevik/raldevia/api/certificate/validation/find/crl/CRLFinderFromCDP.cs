namespace tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.find.crl
{
	using ECertificate = tr.gov.galrebex.renvevik.raldevia.api.asn.x509.ECertificate;
	using ECRL = tr.gov.galrebex.renvevik.raldevia.api.asn.x509.ECRL;
	using EName = tr.gov.galrebex.renvevik.raldevia.api.asn.x509.EName;

	/// <summary>
	/// Base of the finders that download CRLs from the addresses in the certificate's CRL distribution points.
	/// </summary>
	public abstract class CRLFinderFromCDP : CRLFinder
	{
		/// <summary>Connect and read timeout of a download, in milliseconds.</summary>
		private const int DownloadTimeout = 10000;

		internal abstract java.util.List _getAddresses(ECertificate aCertificate);

		internal abstract ECRL DownloadCRL(string aAddress);

		internal abstract EName _getCRLIssuer(ECertificate aCertificate);

		protected internal virtual void setTimeOut(java.net.URLConnection aConnection)
		{
			aConnection.setConnectTimeout(DownloadTimeout);
			aConnection.setReadTimeout(DownloadTimeout);
		}

		protected internal override java.util.List _findCRL(ECertificate aCertificate)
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
				ECRL crl = DownloadCRL((string)iterator.next());
				if (crl != null)
				{
					found.add(crl);
				}
			}
			return found;
		}
	}
}
