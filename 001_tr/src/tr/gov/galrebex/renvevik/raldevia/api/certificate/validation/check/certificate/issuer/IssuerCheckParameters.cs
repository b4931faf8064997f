namespace tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.check.certificate.issuer
{
	/// <summary>
	/// State the issuer checks share while a path is walked: the position of the certificate being checked in
	/// the path (0 for the certificate validated, growing towards the trust anchor; -1 while a CRL issuer is
	/// looked for).
	/// </summary>
	[System.Serializable]
	public class IssuerCheckParameters : java.lang.Object
	{
		private long mCertificateOrder;

		public virtual long getCertificateOrder() { return mCertificateOrder; }

		public virtual void setCertificateOrder(long aOrder) { mCertificateOrder = aOrder; }
	}
}
