namespace tr.gov.galrebex.renvevik.raldevia.api.infra.certstore.ops
{
	using DepoVEN = tr.gov.galrebex.renvevik.raldevia.api.infra.certstore.db.DepoVEN;
	using DepoVTKatmani = tr.gov.galrebex.renvevik.raldevia.api.infra.certstore.db.DepoVTKatmani;
	using GuvenlikSeviyesi = tr.gov.galrebex.renvevik.raldevia.api.infra.certstore.db.cekirdek.yardimci.GuvenlikSeviyesi;
	using SertifikaTipi = tr.gov.galrebex.renvevik.raldevia.api.infra.certstore.db.cekirdek.yardimci.SertifikaTipi;
	using CertificateSearchTemplate = tr.gov.galrebex.renvevik.raldevia.api.infra.certstore.template.CertificateSearchTemplate;

	/// <summary>The root (trusted) certificates of a store.</summary>
	public class CertStoreRootCertificateOps : java.lang.Object
	{
		private readonly CertStore mDepo;

		public CertStoreRootCertificateOps(CertStore aDepo)
		{
			mDepo = aDepo;
		}

		/// <summary>The root entries (DepoKokSertifika) that match the template (null: all) and are of one of the types and levels (null: any).</summary>
		public virtual java.util.List listStoreRootCertificates(CertificateSearchTemplate aTemplate, SertifikaTipi[] aTipler, GuvenlikSeviyesi[] aSeviyeler)
		{
			DepoVEN ven = DepoVTKatmani.yeniDepoVEN(mDepo.getConn());
			return ((tr.gov.galrebex.renvevik.raldevia.api.infra.certstore.util.RsItemSource)ven.kokSertifikaListele(aTemplate, aTipler, aSeviyeler)).toList();
		}

		/// <summary>
		/// Adds the roots of a signed root certificate file. The file's format and the key that checks its
		/// signature are not in the tree, so no file can be taken in.
		/// </summary>
		public virtual void addSignedRootCertificates(byte[] aSignedRootCertificates)
		{
			throw new CertStoreException("The format of signed root certificate files is not in the source");
		}
	}
}
