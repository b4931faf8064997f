namespace tr.gov.galrebex.renvevik.raldevia.api.signature.config
{
	/// <summary>How signer certificates are validated: the policy files (by key, "" being the default), the grace period after
	/// the signature time, and which validation data may be used.</summary>
	public class CertificateValidationConfig : BaseConfigElement
	{
		private readonly java.util.Map mPolicyFiles = new java.util.LinkedHashMap();
		private long mGracePeriodInSeconds;
		private long mLastRevocationPeriodInSeconds;
		private bool mUseValidationDataPublishedAfterCreation = true;
		private bool mValidateCertificateBeforeSigning = true;
		private bool mValidateWithResourcesWithinSignature;

		public CertificateValidationConfig()
		{
		}

		/// <summary>Policy file paths by key.</summary>
		public virtual java.util.Map getCertificateValidationPolicyFile() { return this.mPolicyFiles; }
		public virtual long getGracePeriodInSeconds() { return this.mGracePeriodInSeconds; }
		public virtual void setGracePeriodInSeconds(long aValue) { this.mGracePeriodInSeconds = aValue; }
		public virtual long getLastRevocationPeriodInSeconds() { return this.mLastRevocationPeriodInSeconds; }
		public virtual void setLastRevocationPeriodInSeconds(long aValue) { this.mLastRevocationPeriodInSeconds = aValue; }
		public virtual bool isUseValidationDataPublishedAfterCreation() { return this.mUseValidationDataPublishedAfterCreation; }
		public virtual void setUseValidationDataPublishedAfterCreation(bool aValue) { this.mUseValidationDataPublishedAfterCreation = aValue; }
		public virtual bool isValidateCertificateBeforeSigning() { return this.mValidateCertificateBeforeSigning; }
		public virtual void setValidateCertificateBeforeSigning(bool aValue) { this.mValidateCertificateBeforeSigning = aValue; }
		public virtual bool isValidateWithResourcesWithinSignature() { return this.mValidateWithResourcesWithinSignature; }
		public virtual void setValidateWithResourcesWithinSignature(bool aValue) { this.mValidateWithResourcesWithinSignature = aValue; }
	}
}
