using IKVM.Attributes;
using tr.gov.galrebex.renvevik.raldevia.api.asn.ocsp;
using tr.gov.galrebex.renvevik.raldevia.api.asn.x509;

namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature
{
	/// <summary>
	/// The certificates, CRLs and OCSP responses a validation run has collected from the signature (KeyInfo, values
	/// properties), and the validation data of each timestamp; certificate validation starts from these.
	/// </summary>
	public class CertValidationData : java.lang.Object
	{
		[Signature("Ljava/util/List<Ltr/gov/galrebex/renvevik/raldevia/api/asn/x509/ECertificate;>;")]
		private readonly java.util.List mCertificates = new java.util.ArrayList();

		[Signature("Ljava/util/List<Ltr/gov/galrebex/renvevik/raldevia/api/asn/x509/ECRL;>;")]
		private readonly java.util.List mCrls = new java.util.ArrayList();

		[Signature("Ljava/util/List<Ltr/gov/galrebex/renvevik/raldevia/api/asn/ocsp/EOCSPResponse;>;")]
		private readonly java.util.List mOcspResponses = new java.util.ArrayList();

		private java.util.Map mTSValidationData = new java.util.HashMap();

		/// <summary>Adds a certificate unless an equal one is already there.</summary>
		public virtual void addCertificate(ECertificate aCertificate)
		{
			if (aCertificate != null && !this.mCertificates.contains(aCertificate))
			{
				this.mCertificates.add(aCertificate);
			}
		}

		public virtual void addCRL(ECRL aCRL)
		{
			if (aCRL != null && !this.mCrls.contains(aCRL))
			{
				this.mCrls.add(aCRL);
			}
		}

		public virtual void addOCSPResponse(EOCSPResponse aResponse)
		{
			if (aResponse != null && !this.mOcspResponses.contains(aResponse))
			{
				this.mOcspResponses.add(aResponse);
			}
		}

		public virtual java.util.List getCertificates() { return this.mCertificates; }

		public virtual java.util.List getCrls() { return this.mCrls; }

		public virtual java.util.List getOcspResponses() { return this.mOcspResponses; }

		/// <summary>Timestamp validation data by the timestamp it belongs to.</summary>
		public virtual java.util.Map getTSValidationData() { return this.mTSValidationData; }

		public virtual void setTSValidationData(java.util.Map aData) { this.mTSValidationData = aData ?? new java.util.HashMap(); }

		public virtual void addTSValidationData(object aTimeStamp, tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades.vrefs.TimeStampValidationData aData)
		{
			this.mTSValidationData.put(aTimeStamp, aData);
		}
	}
}
