namespace tr.gov.galrebex.renvevik.raldevia.api.signature.config
{
	/// <summary>Switches of signing and validation that belong to no other part of the configuration.</summary>
	public class Parameters : BaseConfigElement
	{
		private bool mForceStrictReferenceUse;
		private bool mTrustSigningTime;
		private bool mValidateTimestampWhileSigning;
		private bool mWriteReferencedValidationDataToFileOnUpgrade;
		private bool mCheckPolicyUri;

		public Parameters()
		{
		}

		public virtual bool isForceStrictReferenceUse() { return this.mForceStrictReferenceUse; }
		public virtual void setForceStrictReferenceUse(bool aValue) { this.mForceStrictReferenceUse = aValue; }
		public virtual bool isTrustSigningTime() { return this.mTrustSigningTime; }
		public virtual void setTrustSigningTime(bool aValue) { this.mTrustSigningTime = aValue; }
		public virtual bool isValidateTimestampWhileSigning() { return this.mValidateTimestampWhileSigning; }
		public virtual void setValidateTimestampWhileSigning(bool aValue) { this.mValidateTimestampWhileSigning = aValue; }
		public virtual bool isWriteReferencedValidationDataToFileOnUpgrade() { return this.mWriteReferencedValidationDataToFileOnUpgrade; }
		public virtual void setWriteReferencedValidationDataToFileOnUpgrade(bool aValue) { this.mWriteReferencedValidationDataToFileOnUpgrade = aValue; }
		public virtual bool isCheckPolicyUri() { return this.mCheckPolicyUri; }
		public virtual void setCheckPolicyUri(bool aValue) { this.mCheckPolicyUri = aValue; }
	}
}
