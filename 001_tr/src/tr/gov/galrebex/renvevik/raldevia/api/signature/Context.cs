using IKVM.Attributes;
using tr.gov.galrebex.renvevik.raldevia.api.signature.certval;

namespace tr.gov.galrebex.renvevik.raldevia.api.signature
{
	/// <summary>
	/// What one signing or validation run shares, for every format: the base URI relative references resolve against,
	/// the configuration, the signed data of a detached signature, extra validation data, and the validation time.
	/// </summary>
	public class Context : java.lang.Object, java.lang.Cloneable.__Interface
	{
		private java.net.URI mBaseURI;
		private tr.gov.galrebex.renvevik.raldevia.api.signature.config.Config mConfig;
		private Signable mData;
		private ValidationInfoResolver mValidationInfoResolver;
		private java.util.Calendar mValidationTime;
		private bool mValidationTimeSigningTime;
		private bool mPAdES;

		public Context() : this(null, null)
		{
		}

		public Context(java.net.URI aBaseURI) : this(aBaseURI, null)
		{
		}

		/// <summary>A null configuration means the default settings.</summary>
		public Context(java.net.URI aBaseURI, tr.gov.galrebex.renvevik.raldevia.api.signature.config.Config aConfig)
		{
			this.mBaseURI = aBaseURI;
			this.mConfig = aConfig;
		}

		public virtual java.net.URI getBaseURI() { return this.mBaseURI; }
		public virtual void setBaseURI(java.net.URI aBaseURI) { this.mBaseURI = aBaseURI; }

		public virtual tr.gov.galrebex.renvevik.raldevia.api.signature.config.Config getConfig()
		{
			if (this.mConfig == null)
			{
				this.mConfig = new tr.gov.galrebex.renvevik.raldevia.api.signature.config.Config();
			}
			return this.mConfig;
		}

		public virtual void setConfig(tr.gov.galrebex.renvevik.raldevia.api.signature.config.Config aConfig) { this.mConfig = aConfig; }

		/// <summary>The signed data of a detached signature.</summary>
		public virtual Signable getData() { return this.mData; }
		public virtual void setData(Signable aData) { this.mData = aData; }

		public virtual ValidationInfoResolver getValidationInfoResolver() { return this.mValidationInfoResolver; }
		public virtual void setValidationInfoResolver(ValidationInfoResolver aResolver) { this.mValidationInfoResolver = aResolver; }

		/// <summary>The time certificates are validated at; null: now.</summary>
		public virtual java.util.Calendar getValidationTime() { return this.mValidationTime; }
		public virtual void setValidationTime(java.util.Calendar aTime) { this.mValidationTime = aTime; }

		/// <summary>Whether the validation time is the (untrusted) signing time of the signature rather than a timestamp's time.</summary>
		public virtual bool isValidationTimeSigningTime() { return this.mValidationTimeSigningTime; }
		public virtual void setValidationTimeSigningTime(bool aValue) { this.mValidationTimeSigningTime = aValue; }

		/// <summary>Whether the signature sits in a PDF (PAdES rules apply to the CAdES signature inside).</summary>
		public virtual bool isPAdES() { return this.mPAdES; }
		public virtual void setPAdES(bool aValue) { this.mPAdES = aValue; }

		/// <summary>A shallow copy: the copy shares the configuration, and its own settings can be changed apart.</summary>
		public virtual Context clone()
		{
			return (Context)this.MemberwiseClone();
		}
	}
}
