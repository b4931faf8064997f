namespace tr.gov.galrebex.renvevik.raldevia.api.webservice.mssclient.wrapper.find
{
	/// <summary>
	/// Certificates of the other issuer EMobilCertFinderFactory knows. No download address for
	/// it is named anywhere, so only the certificates already handed over by the MSSP (kept in
	/// EMSSPHanderCertCache by serial) are found; an unknown serial gives null.
	/// </summary>
	public class EGuvenCertificateFinder : global::java.lang.Object, ICertificateFinder
	{
		public EGuvenCertificateFinder()
		{
		}

		public virtual byte[] find(string certSerial)
		{
			return global::tr.gov.galrebex.renvevik.raldevia.api.webservice.mssclient.wrapper.EMSSPHanderCertCache.getInstance().getCert(certSerial);
		}
	}
}
