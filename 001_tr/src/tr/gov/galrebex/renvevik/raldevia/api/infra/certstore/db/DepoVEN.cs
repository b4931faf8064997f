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
	/// The data access of a certificate store, on one connection (DepoVTKatmani.yeniDepoVEN gives it). Lookups
	/// that find no row throw NotFoundException; lists come as item sources. Changes are committed by the caller.
	/// </summary>
	public interface DepoVEN
	{
		/// <summary>Runs one statement as given (the store's schema statements).</summary>
		void sorguCalistir(string aSorgu);

		void dizinYaz(DepoDizin aDizin);

		/// <summary>The root certificates (DepoKokSertifika), as an RsItemSource.</summary>
		ItemSource kokSertifikaListele();

		/// <summary>The root certificates that match the template and are of one of the types and levels (null: any).</summary>
		ItemSource kokSertifikaListele(CertificateSearchTemplate aTemplate, SertifikaTipi[] aTipler, GuvenlikSeviyesi[] aSeviyeler);

		/// <summary>The root certificates marked for deletion (DepoSilinecekKokSertifika), as an RsItemSource.</summary>
		ItemSource silinecekKokSertifikaListele();

		DepoKokSertifika kokSertifikaHasheGoreBul(byte[] aHash);

		DepoKokSertifika kokSertifikaValueYaGoreBul(byte[] aValue);

		/// <summary>Writes a root certificate with its digests (DepoOzet).</summary>
		void kokSertifikaYaz(DepoKokSertifika aKokSertifika, java.util.List aOzetler);

		void kokSertifikaSil(long aKokSertifikaNo);

		DepoSistemParametresi sistemParametresiOku(string aParamAdi);

		void sistemParametresiUpdate(string aParamAdi, object aParamDegeri);

		/// <summary>The certificates (DepoSertifika) that carry a private key.</summary>
		ItemSource ozelAnahtarliSertifikalariListele();

		/// <summary>Rewrites a certificate entry (aYeni false) or writes a new one.</summary>
		void sertifikaYaz(DepoSertifika aSertifika, bool aYeni);

		/// <summary>Writes a certificate with its digests into a directory of the store.</summary>
		void sertifikaYaz(DepoSertifika aSertifika, java.util.List aOzetler, java.lang.Long aDizinNo);

		/// <summary>The certificates (DepoSertifika) that match the template.</summary>
		ItemSource sertifikaListele(CertificateSearchTemplate aTemplate);

		/// <summary>Writes a CRL with its digests into a directory of the store.</summary>
		void silYaz(DepoSIL aSIL, java.util.List aOzetler, java.lang.Long aDizinNo);

		/// <summary>The CRLs (DepoSIL) of the types that match the template.</summary>
		ItemSource silListele(CRLSearchTemplate aTemplate, SILTipi[] aTipler);

		/// <summary>Writes an OCSP response (its basic response) with its digests, tied to the certificate entry it is about.</summary>
		void ocspYaz(DepoOCSPToWrite aOCSP, java.util.List aOzetler, DepoSertifika aSertifika);

		/// <summary>The latest OCSP response (DepoOCSPToWrite, holding the basic response) that matches the template, or null.</summary>
		DepoOCSPToWrite ocspBul(OCSPSearchTemplate aTemplate);
	}
}
