namespace tr.gov.galrebex.renvevik.raldevia.api.infra.certstore.ops
{
	using ECertificate = tr.gov.galrebex.renvevik.raldevia.api.asn.x509.ECertificate;
	using ItemSource = tr.gov.galrebex.renvevik.raldevia.api.common.util.ItemSource;
	using DepoVEN = tr.gov.galrebex.renvevik.raldevia.api.infra.certstore.db.DepoVEN;
	using DepoVTKatmani = tr.gov.galrebex.renvevik.raldevia.api.infra.certstore.db.DepoVTKatmani;
	using JDBCUtil = tr.gov.galrebex.renvevik.raldevia.api.infra.certstore.db.JDBCUtil;
	using OzneTipi = tr.gov.galrebex.renvevik.raldevia.api.infra.certstore.db.cekirdek.yardimci.OzneTipi;
	using DepoSertifika = tr.gov.galrebex.renvevik.raldevia.api.infra.certstore.model.DepoSertifika;
	using CertificateSearchTemplate = tr.gov.galrebex.renvevik.raldevia.api.infra.certstore.template.CertificateSearchTemplate;

	/// <summary>The certificates of a store: lists them by a search template and writes new ones into a directory of the store.</summary>
	public class CertStoreCertificateOps : java.lang.Object
	{
		private readonly CertStore mDepo;

		public CertStoreCertificateOps(CertStore aDepo)
		{
			mDepo = aDepo;
		}

		/// <summary>The store's certificate entries (DepoSertifika) that match the template.</summary>
		public virtual ItemSource listStoreCertificate(CertificateSearchTemplate aTemplate)
		{
			DepoVEN ven = DepoVTKatmani.yeniDepoVEN(mDepo.getConn());
			return ven.sertifikaListele(aTemplate ?? new CertificateSearchTemplate());
		}

		/// <summary>The certificates (ECertificate) that match the template; entries that do not decode are left out.</summary>
		public virtual java.util.List listCertificates(CertificateSearchTemplate aTemplate)
		{
			java.util.ArrayList list = new java.util.ArrayList();
			ItemSource items = listStoreCertificate(aTemplate);
			try
			{
				for (DepoSertifika entry = (DepoSertifika)items.nextItem(); entry != null; entry = (DepoSertifika)items.nextItem())
				{
					try
					{
						list.add(new ECertificate(entry.getValue()));
					}
					catch (tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException)
					{
					}
				}
			}
			catch (tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException ex)
			{
				throw new CertStoreException(ex);
			}
			finally
			{
				items.close();
			}
			return list;
		}

		/// <summary>Writes the certificate with its digests into the directory of the number, and commits.</summary>
		public virtual void writeCertificate(ECertificate aCertificate, long aDizinNo)
		{
			try
			{
				DepoSertifika entry = new DepoSertifika();
				entry.setValue(aCertificate.getEncoded());
				DepoVEN ven = DepoVTKatmani.yeniDepoVEN(mDepo.getConn());
				ven.sertifikaYaz(entry, tr.gov.galrebex.renvevik.raldevia.api.infra.certstore.CertStoreUtil.convertToDepoOzet(entry.getValue(), OzneTipi.SERTIFIKA), java.lang.Long.valueOf(aDizinNo));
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
