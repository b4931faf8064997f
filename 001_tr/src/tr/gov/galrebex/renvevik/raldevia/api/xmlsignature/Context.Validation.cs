using IKVM.Attributes;
using tr.gov.galrebex.renvevik.raldevia.api.asn.x509;
using tr.gov.galrebex.renvevik.raldevia.api.certificate.validation;
using tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.check.certificate;

namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature
{
	/// <summary>The state of a validation run: collected validation data, validation time, the signer's certificate status and extra validators.</summary>
	public partial class Context
	{
		private CertValidationData mValidationData = new CertValidationData();
		private java.util.Calendar mValidationTime;
		private java.util.Calendar mSignatureTimestampTime;
		private CertificateStatusInfo mValidationResult;
		private string mOutputDir;
		[Signature("Ljava/util/List<Ltr/gov/galrebex/renvevik/raldevia/api/cmssignature/validation/SignedDataValidationResult;>;")]
		private java.util.List mTimestampValidationResults = new java.util.ArrayList();
		[Signature("Ljava/util/List<Ltr/gov/galrebex/renvevik/raldevia/api/xmlsignature/validator/Validator;>;")]
		private java.util.List mValidators = new java.util.ArrayList();

		partial void cloneValidationState(Context aSource)
		{
			this.mValidationData = new CertValidationData();
			this.mValidationResult = null;
			this.mTimestampValidationResults = new java.util.ArrayList();
			this.mValidators = new java.util.ArrayList(aSource.mValidators);
		}

		public virtual CertValidationData getValidationData() { return this.mValidationData; }

		/// <summary>The time certificates are validated at: the one set, else the signature timestamp's time, else now.</summary>
		public virtual java.util.Calendar getValidationTime()
		{
			if (this.mValidationTime != null)
			{
				return this.mValidationTime;
			}
			return this.mSignatureTimestampTime ?? java.util.Calendar.getInstance();
		}

		public virtual void setValidationTime(java.util.Calendar aTime) { this.mValidationTime = aTime; }

		public virtual java.util.Calendar getSignatureTimestampTime() { return this.mSignatureTimestampTime; }

		public virtual void setSignatureTimestampTime(java.util.Calendar aTime) { this.mSignatureTimestampTime = aTime; }

		/// <summary>The status of the signer's certificate, once validated in this run.</summary>
		public virtual CertificateStatusInfo getValidationResult() { return this.mValidationResult; }

		public virtual void setValidationResult(CertificateStatusInfo aResult) { this.mValidationResult = aResult; }

		/// <summary>The validation results of the timestamps validated in this run.</summary>
		public virtual java.util.List getTimestampValidationResults() { return this.mTimestampValidationResults; }

		public virtual void addTimestampValidationResult(tr.gov.galrebex.renvevik.raldevia.api.cmssignature.validation.SignedDataValidationResult aResult) { this.mTimestampValidationResults.add(aResult); }

		/// <summary>Where upgrades write referenced validation data (the base directory when not set).</summary>
		public virtual string getOutputDir() { return this.mOutputDir ?? this.mBaseURIStr; }

		public virtual void setOutputDir(string aDir) { this.mOutputDir = aDir; }

		/// <summary>Validators run on every signature besides those of its level.</summary>
		public virtual java.util.List getValidators() { return this.mValidators; }

		public virtual void addValidator(tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.validator.Validator aValidator) { this.mValidators.add(aValidator); }

		/// <summary>
		/// The certificate validation system of the configured policy for a certificate; without external resources the
		/// revocation finders and all but the trusted certificate finders are removed.
		/// </summary>
		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException" })]
		public virtual ValidationSystem getCertValidationSystem(ECertificate aCertificate, bool aUseExternalResources)
		{
			tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.policy.ValidationPolicy policy = this.mConfig.getValidationConfig().getCertValidationPolicies().getPolicyFor(aCertificate);
			ValidationSystem validationSystem;
			try
			{
				validationSystem = CertificateValidation.createValidationSystem(policy);
			}
			catch (System.Exception ex)
			{
				throw new XMLSignatureException(ex, "validation.certificate.system");
			}
			if (!aUseExternalResources)
			{
				validationSystem = (ValidationSystem)validationSystem.clone();
				java.util.Iterator it = validationSystem.getCheckSystem().getRevocationCheckers().iterator();
				while (it.hasNext())
				{
					tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.check.certificate.revocation.RevocationChecker checker = (tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.check.certificate.revocation.RevocationChecker)it.next();
					checker.setParentSystem(validationSystem);
					checker.getFinders().clear();
				}
				FindSystem findSystem = new FindSystem();
				findSystem.setTrustedCertificateFinders(validationSystem.getFindSystem().getTrustedCertificateFinders());
				validationSystem.setFindSystem(findSystem);
			}
			validationSystem.setBaseValidationTime(this.getValidationTime());
			return validationSystem;
		}
	}
}
