using IKVM.Attributes;
using tr.gov.galrebex.renvevik.raldevia.api.asn.x509;
using tr.gov.galrebex.renvevik.raldevia.api.certificate.validation;
using tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.check.certificate;
using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.core;
using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades;
using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades.timestamp;

namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.formats
{
	/// <summary>
	/// XAdES-T: a BES/EPES signature with a signature timestamp. It evolves to XAdES-C by adding the references of the
	/// signer's validation data, and through C to the higher levels.
	/// </summary>
	public class FormatBase : BasicSignatureFormat
	{
		public FormatBase(Context aContext, XMLSignature aSignature) : base(aContext, aSignature)
		{
		}

		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException" })]
		public override SignatureFormat evolveToT()
		{
			throw new XMLSignatureException("format.notSupported", "XAdES-T");
		}

		/// <summary>Adds xades:CompleteCertificateRefs and xades:CompleteRevocationRefs for the signer's certificate path.</summary>
		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException" })]
		public override SignatureFormat evolveToC()
		{
			CertificateStatusInfo certificateStatusInfo = this.mContext.getValidationResult();
			if (certificateStatusInfo == null)
			{
				ECertificate certificate = this.extractCertificate();
				if (certificate == null)
				{
					throw new XMLSignatureException("validation.signature.noCertificate");
				}
				new ValidationDataCollector().collect(this.mSignature, true);
				certificateStatusInfo = this._validateCertificate(certificate, this.mContext.getValidationTime(), true);
				this.mContext.setValidationResult(certificateStatusInfo);
			}
			if (certificateStatusInfo.getCertificateStatus() != CertificateStatus.VALID)
			{
				throw new XMLSignatureException("validation.certificate.notValid");
			}
			this.addReferences(certificateStatusInfo);
			return new XadesCFormat(this.mContext, this.mSignature);
		}

		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException" })]
		public override SignatureFormat evolveToX1()
		{
			return this.evolveToC().evolveToX1();
		}

		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException" })]
		public override SignatureFormat evolveToX2()
		{
			return this.evolveToC().evolveToX2();
		}

		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException" })]
		public override SignatureFormat evolveToXL()
		{
			return this.evolveToX1().evolveToXL();
		}

		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException" })]
		public override SignatureFormat evolveToA()
		{
			return this.evolveToXL().evolveToA();
		}

		/// <summary>Adds the validation data of each signature timestamp.</summary>
		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException" })]
		protected internal virtual void addTimestampValidationDataForSignatureTS()
		{
			UnsignedSignatureProperties usp = this.mSignature.getQualifyingProperties().getUnsignedSignatureProperties();
			for (int i = 0; usp != null && i < usp.getSignatureTimeStampCount(); i++)
			{
				this.addTimestampValidationData(usp.getSignatureTimeStamp(i), java.util.Calendar.getInstance());
			}
		}

		/// <summary>Adds the validation data of each timestamp over all data objects.</summary>
		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException" })]
		protected internal virtual void addTimestampValidationDataForAllDataObjectsTS()
		{
			SignedDataObjectProperties sdop = this.mSignature.getQualifyingProperties().getSignedDataObjectProperties();
			for (int i = 0; sdop != null && i < sdop.getAllDataObjectsTimeStampCount(); i++)
			{
				this.addTimestampValidationData(sdop.getAllDataObjectsTimeStamp(i), java.util.Calendar.getInstance());
			}
		}

		/// <summary>Adds the validation data of each timestamp over individual data objects.</summary>
		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException" })]
		protected internal virtual void addTimestampValidationDataForIndividualDataObjectsTS()
		{
			SignedDataObjectProperties sdop = this.mSignature.getQualifyingProperties().getSignedDataObjectProperties();
			for (int i = 0; sdop != null && i < sdop.getIndividualDataObjectsTimeStampCount(); i++)
			{
				this.addTimestampValidationData(sdop.getIndividualDataObjectsTimeStamp(i), java.util.Calendar.getInstance());
			}
		}
	}
}
