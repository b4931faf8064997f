using tr.gov.galrebex.renvevik.raldevia.api.cmssignature.validation.check;

namespace tr.gov.galrebex.renvevik.raldevia.api.cmssignature.validation
{
	/// <summary>
	/// The outcome of validating one CMS signer: its status and description, the checker results,
	/// the signer's certificate, the validation state and the results of its counter-signers.
	/// </summary>
	[System.Serializable]
	public class SignatureValidationResult : java.lang.Object, IValidationResult
	{
		private Types.Signature_Status mSignatureStatus;
		private string mDescription;
		private tr.gov.galrebex.renvevik.raldevia.api.asn.x509.ECertificate mSignerCertificate;
		private ValidationState mValidationState;
		[IKVM.Attributes.Signature("Ljava/util/List<Ltr/gov/galrebex/renvevik/raldevia/api/cmssignature/validation/check/CheckerResult;>;")]
		private java.util.List mCheckerResults = new java.util.ArrayList();
		[IKVM.Attributes.Signature("Ljava/util/List<Ltr/gov/galrebex/renvevik/raldevia/api/cmssignature/validation/SignatureValidationResult;>;")]
		private java.util.List mCounterSigResults = new java.util.ArrayList();

		public virtual void setSignatureStatus(Types.Signature_Status aStatus) { mSignatureStatus = aStatus; }

		public virtual Types.Signature_Status getSignatureStatus() { return mSignatureStatus; }

		public virtual void setDescription(string aDescription) { mDescription = aDescription; }

		public virtual string getDescription() { return mDescription; }

		public virtual void setSignerCertificate(tr.gov.galrebex.renvevik.raldevia.api.asn.x509.ECertificate aCertificate) { mSignerCertificate = aCertificate; }

		public virtual tr.gov.galrebex.renvevik.raldevia.api.asn.x509.ECertificate getSignerCertificate() { return mSignerCertificate; }

		public virtual void setValidationState(ValidationState aState) { mValidationState = aState; }

		public virtual ValidationState getValidationState() { return mValidationState; }

		public virtual void addCheckResult(CheckerResult aResult) { mCheckerResults.add(aResult); }

		public virtual java.util.List getCheckerResults() { return mCheckerResults; }

		public virtual void addCounterSigValidationResult(SignatureValidationResult aResult) { mCounterSigResults.add(aResult); }

		public virtual java.util.List getCounterSigValidationResults() { return mCounterSigResults; }

		/// <summary>The result object of the first checker result that carries a certificate check.</summary>
		private CertificateCheckerResultObject findCertificateResult()
		{
			java.util.Iterator it = mCheckerResults.iterator();
			while (it.hasNext())
			{
				CertificateCheckerResultObject o = ((CheckerResult)it.next()).getResultObject() as CertificateCheckerResultObject;
				if (o != null)
					return o;
			}
			return null;
		}

		public virtual tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.check.certificate.CertificateStatusInfo getCertStatusInfo()
		{
			CertificateCheckerResultObject o = findCertificateResult();
			return o == null ? null : o.getCertStatusInfo();
		}

		public virtual java.util.Calendar getSigningTime()
		{
			CertificateCheckerResultObject o = findCertificateResult();
			return o == null ? null : o.getSigningTime();
		}

		public override string toString()
		{
			java.lang.StringBuilder sb = new java.lang.StringBuilder();
			sb.append(mSignatureStatus == null ? null : mSignatureStatus.name()).append(" ").append(mDescription).append("\n");
			java.util.Iterator it = mCheckerResults.iterator();
			while (it.hasNext())
				sb.append(java.lang.String.valueOf(it.next()));
			it = mCounterSigResults.iterator();
			while (it.hasNext())
				sb.append(java.lang.String.valueOf(it.next()));
			return sb.toString();
		}

		public virtual void printDetails()
		{
			java.lang.System.@out.println(toString());
		}
	}
}
