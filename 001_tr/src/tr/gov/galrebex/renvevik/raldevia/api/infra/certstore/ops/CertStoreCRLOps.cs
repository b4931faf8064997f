namespace tr.gov.galrebex.renvevik.raldevia.api.infra.certstore.ops
{
	using ECRL = tr.gov.galrebex.renvevik.raldevia.api.asn.x509.ECRL;
	using ItemSource = tr.gov.galrebex.renvevik.raldevia.api.common.util.ItemSource;
	using DepoVEN = tr.gov.galrebex.renvevik.raldevia.api.infra.certstore.db.DepoVEN;
	using DepoVTKatmani = tr.gov.galrebex.renvevik.raldevia.api.infra.certstore.db.DepoVTKatmani;
	using JDBCUtil = tr.gov.galrebex.renvevik.raldevia.api.infra.certstore.db.JDBCUtil;
	using OzneTipi = tr.gov.galrebex.renvevik.raldevia.api.infra.certstore.db.cekirdek.yardimci.OzneTipi;
	using SILTipi = tr.gov.galrebex.renvevik.raldevia.api.infra.certstore.db.cekirdek.yardimci.SILTipi;
	using DepoSIL = tr.gov.galrebex.renvevik.raldevia.api.infra.certstore.model.DepoSIL;
	using CRLSearchTemplate = tr.gov.galrebex.renvevik.raldevia.api.infra.certstore.template.CRLSearchTemplate;

	/// <summary>The CRLs of a store: lists them by a search template and kind, and writes new ones into a directory of the store.</summary>
	public class CertStoreCRLOps : java.lang.Object
	{
		private readonly CertStore mDepo;

		public CertStoreCRLOps(CertStore aDepo)
		{
			mDepo = aDepo;
		}

		/// <summary>The store's CRL entries (DepoSIL) of the kinds (null: any) that match the template.</summary>
		public virtual ItemSource listStoreCRL(CRLSearchTemplate aTemplate, SILTipi[] aTipler)
		{
			DepoVEN ven = DepoVTKatmani.yeniDepoVEN(mDepo.getConn());
			return ven.silListele(aTemplate ?? new CRLSearchTemplate(), aTipler);
		}

		/// <summary>Writes the CRL with its digests into the directory of the number, and commits.</summary>
		public virtual void writeCRL(ECRL aCRL, java.lang.Long aDizinNo)
		{
			try
			{
				DepoSIL entry = new DepoSIL();
				entry.setValue(aCRL.getEncoded());
				DepoVEN ven = DepoVTKatmani.yeniDepoVEN(mDepo.getConn());
				ven.silYaz(entry, tr.gov.galrebex.renvevik.raldevia.api.infra.certstore.CertStoreUtil.convertToDepoOzet(entry.getValue(), OzneTipi.SIL), aDizinNo);
				mDepo.getConn().commit();
			}
			catch (System.Exception ex)
			{
				JDBCUtil.rollback(mDepo.getConn());
				throw ex as CertStoreException ?? new CertStoreException(ex);
			}
		}
	}
}
