namespace tr.gov.galrebex.renvevik.raldevia.api.infra.certstore.ops
{
	using ECertificate = tr.gov.galrebex.renvevik.raldevia.api.asn.x509.ECertificate;
	using EBasicOCSPResponse = tr.gov.galrebex.renvevik.raldevia.api.asn.ocsp.EBasicOCSPResponse;
	using EOCSPResponse = tr.gov.galrebex.renvevik.raldevia.api.asn.ocsp.EOCSPResponse;
	using DepoVEN = tr.gov.galrebex.renvevik.raldevia.api.infra.certstore.db.DepoVEN;
	using DepoVTKatmani = tr.gov.galrebex.renvevik.raldevia.api.infra.certstore.db.DepoVTKatmani;
	using JDBCUtil = tr.gov.galrebex.renvevik.raldevia.api.infra.certstore.db.JDBCUtil;
	using OzneTipi = tr.gov.galrebex.renvevik.raldevia.api.infra.certstore.db.cekirdek.yardimci.OzneTipi;
	using DepoOCSPToWrite = tr.gov.galrebex.renvevik.raldevia.api.infra.certstore.model.DepoOCSPToWrite;
	using DepoSertifika = tr.gov.galrebex.renvevik.raldevia.api.infra.certstore.model.DepoSertifika;
	using OCSPSearchTemplate = tr.gov.galrebex.renvevik.raldevia.api.infra.certstore.template.OCSPSearchTemplate;

	/// <summary>The OCSP responses of a store: finds the latest that matches a template and writes a response with the certificate it is about.</summary>
	public class CertStoreOCSPOps : java.lang.Object
	{
		private readonly CertStore mDepo;

		public CertStoreOCSPOps(CertStore aDepo)
		{
			mDepo = aDepo;
		}

		/// <summary>The basic response of the latest stored OCSP response that matches the template, or null.</summary>
		public virtual EBasicOCSPResponse listOCSPResponses(OCSPSearchTemplate aTemplate)
		{
			DepoVEN ven = DepoVTKatmani.yeniDepoVEN(mDepo.getConn());
			DepoOCSPToWrite entry = ven.ocspBul(aTemplate ?? new OCSPSearchTemplate());
			if (entry == null || entry.getOCSPResponse() == null)
			{
				return null;
			}
			try
			{
				return new EBasicOCSPResponse(entry.getOCSPResponse());
			}
			catch (tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException ex)
			{
				throw new CertStoreException(ex);
			}
		}

		/// <summary>Writes the response's basic response with its digests, tied to the certificate it is about, and commits.</summary>
		public virtual void writeOCSPResponseAndCertificate(EOCSPResponse aResponse, ECertificate aCertificate)
		{
			try
			{
				DepoOCSPToWrite entry = new DepoOCSPToWrite();
				entry.setOCSPResponse(aResponse.getBasicOCSPResponse().getEncoded());
				DepoSertifika certificate = new DepoSertifika();
				certificate.setValue(aCertificate.getEncoded());
				DepoVEN ven = DepoVTKatmani.yeniDepoVEN(mDepo.getConn());
				ven.ocspYaz(entry, tr.gov.galrebex.renvevik.raldevia.api.infra.certstore.CertStoreUtil.convertToDepoOzet(entry.getOCSPResponse(), OzneTipi.OCSP), certificate);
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
