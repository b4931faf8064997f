namespace tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.find.certificate.trusted
{
	/// <summary>Base of the finders of trust anchors.</summary>
	public abstract class TrustedCertificateFinder : Finder
	{
		/// <summary>Runs the static initialisation of the class.</summary>
		public static void InitializeStatics()
		{
		}

		/// <summary>The trusted certificates (ECertificate) this finder gives.</summary>
		protected internal abstract java.util.List _findTrustedCertificate();

		public virtual java.util.List findTrustedCertificate()
		{
			return _findTrustedCertificate();
		}

		/// <summary>
		/// The trust levels (GuvenlikSeviyesi) of the roots this finder accepts from a store: every level (the
		/// policy parameter that narrows them is not known).
		/// </summary>
		public virtual java.util.List getGuvenlikSeviyesi()
		{
			return java.util.Arrays.asList((object[])tr.gov.galrebex.renvevik.raldevia.api.infra.certstore.db.cekirdek.yardimci.GuvenlikSeviyesi.values());
		}
	}
}
