namespace tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.policy
{
	/// <summary>The savers the policy names (lists of PolicyClassInfo).</summary>
	public class SavePolicy : java.lang.Object
	{
		private java.util.List mCertificateSavers = new java.util.ArrayList();
		private java.util.List mCRLSavers = new java.util.ArrayList();
		private java.util.List mOCSPResponseSavers = new java.util.ArrayList();

		public virtual java.util.List getCertificateSavers() { return mCertificateSavers; }
		public virtual void setCertificateSavers(java.util.List aSavers) { mCertificateSavers = aSavers; }
		public virtual java.util.List getCRLSavers() { return mCRLSavers; }
		public virtual void setCRLSavers(java.util.List aSavers) { mCRLSavers = aSavers; }
		public virtual java.util.List getOCSPResponseSavers() { return mOCSPResponseSavers; }
		public virtual void setOCSPResponseSavers(java.util.List aSavers) { mOCSPResponseSavers = aSavers; }
	}
}
