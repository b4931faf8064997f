namespace tr.gov.galrebex.renvevik.raldevia.api.infra.certstore.db
{
	using ItemSource = tr.gov.galrebex.renvevik.raldevia.api.common.util.ItemSource;
	using DepoDizin = tr.gov.galrebex.renvevik.raldevia.api.infra.certstore.model.DepoDizin;
	using DepoKokSertifika = tr.gov.galrebex.renvevik.raldevia.api.infra.certstore.model.DepoKokSertifika;
	using DepoOCSPToWrite = tr.gov.galrebex.renvevik.raldevia.api.infra.certstore.model.DepoOCSPToWrite;
	using DepoSertifika = tr.gov.galrebex.renvevik.raldevia.api.infra.certstore.model.DepoSertifika;
	using DepoSIL = tr.gov.galrebex.renvevik.raldevia.api.infra.certstore.model.DepoSIL;
	using DepoSistemParametresi = tr.gov.galrebex.renvevik.raldevia.api.infra.certstore.model.DepoSistemParametresi;
	using CertificateSearchTemplate = tr.gov.galrebex.renvevik.raldevia.api.infra.certstore.template.CertificateSearchTemplate;
	using CRLSearchTemplate = tr.gov.galrebex.renvevik.raldevia.api.infra.certstore.template.CRLSearchTemplate;
	using OCSPSearchTemplate = tr.gov.galrebex.renvevik.raldevia.api.infra.certstore.template.OCSPSearchTemplate;
	using GuvenlikSeviyesi = tr.gov.galrebex.renvevik.raldevia.api.infra.certstore.db.cekirdek.yardimci.GuvenlikSeviyesi;
	using SertifikaTipi = tr.gov.galrebex.renvevik.raldevia.api.infra.certstore.db.cekirdek.yardimci.SertifikaTipi;
	using SILTipi = tr.gov.galrebex.renvevik.raldevia.api.infra.certstore.db.cekirdek.yardimci.SILTipi;

	/// <summary>
	/// The JDBC data access of a store. Statements handed in (the schema, which CertStore holds) run as given.
	/// The store's own queries are lost: they named the tables and columns of that schema, which exist only in
	/// CertStore's hidden strings, and the table helpers that held them (DepoIslemleri's Yardimci classes) are
	/// not in the tree. Every query therefore fails with a CertStoreException.
	/// </summary>
	public class JDepoVEN : java.lang.Object, DepoVEN
	{
		private const string Lost = "The certificate store's queries are not in the source";

		private readonly java.sql.Connection mOturum;

		public JDepoVEN(java.sql.Connection aOturum)
		{
			mOturum = aOturum;
		}

		public virtual void sorguCalistir(string aSorgu)
		{
			java.sql.Statement statement = null;
			try
			{
				statement = mOturum.createStatement();
				statement.execute(aSorgu);
			}
			catch (java.sql.SQLException ex)
			{
				throw new CertStoreException(ex.getMessage(), ex);
			}
			finally
			{
				if (statement != null)
				{
					try { statement.close(); } catch (java.sql.SQLException) { }
				}
			}
		}

		public virtual void dizinYaz(DepoDizin aDizin) { throw new CertStoreException(Lost); }

		public virtual ItemSource kokSertifikaListele() { throw new CertStoreException(Lost); }

		public virtual ItemSource kokSertifikaListele(CertificateSearchTemplate aTemplate, SertifikaTipi[] aTipler, GuvenlikSeviyesi[] aSeviyeler) { throw new CertStoreException(Lost); }

		public virtual ItemSource silinecekKokSertifikaListele() { throw new CertStoreException(Lost); }

		public virtual DepoKokSertifika kokSertifikaHasheGoreBul(byte[] aHash) { throw new CertStoreException(Lost); }

		public virtual DepoKokSertifika kokSertifikaValueYaGoreBul(byte[] aValue) { throw new CertStoreException(Lost); }

		public virtual void kokSertifikaYaz(DepoKokSertifika aKokSertifika, java.util.List aOzetler) { throw new CertStoreException(Lost); }

		public virtual void kokSertifikaSil(long aKokSertifikaNo) { throw new CertStoreException(Lost); }

		public virtual DepoSistemParametresi sistemParametresiOku(string aParamAdi) { throw new CertStoreException(Lost); }

		public virtual void sistemParametresiUpdate(string aParamAdi, object aParamDegeri) { throw new CertStoreException(Lost); }

		public virtual ItemSource ozelAnahtarliSertifikalariListele() { throw new CertStoreException(Lost); }

		public virtual void sertifikaYaz(DepoSertifika aSertifika, bool aYeni) { throw new CertStoreException(Lost); }

		public virtual void sertifikaYaz(DepoSertifika aSertifika, java.util.List aOzetler, java.lang.Long aDizinNo) { throw new CertStoreException(Lost); }

		public virtual ItemSource sertifikaListele(CertificateSearchTemplate aTemplate) { throw new CertStoreException(Lost); }

		public virtual void silYaz(DepoSIL aSIL, java.util.List aOzetler, java.lang.Long aDizinNo) { throw new CertStoreException(Lost); }

		public virtual ItemSource silListele(CRLSearchTemplate aTemplate, SILTipi[] aTipler) { throw new CertStoreException(Lost); }

		public virtual void ocspYaz(DepoOCSPToWrite aOCSP, java.util.List aOzetler, DepoSertifika aSertifika) { throw new CertStoreException(Lost); }

		public virtual DepoOCSPToWrite ocspBul(OCSPSearchTemplate aTemplate) { throw new CertStoreException(Lost); }
	}
}
