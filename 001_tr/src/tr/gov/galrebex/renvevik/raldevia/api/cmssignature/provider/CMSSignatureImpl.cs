using tr.gov.galrebex.renvevik.raldevia.api.asn.cms;
using tr.gov.galrebex.renvevik.raldevia.api.asn.x509;
using tr.gov.galrebex.renvevik.raldevia.api.cmssignature.attribute;
using tr.gov.galrebex.renvevik.raldevia.api.cmssignature.signature;
using tr.gov.galrebex.renvevik.raldevia.api.common.crypto;
using tr.gov.galrebex.renvevik.raldevia.api.signature;

namespace tr.gov.galrebex.renvevik.raldevia.api.cmssignature.provider
{
	/// <summary>
	/// One CAdES signature of a CMSContainer: before signing it keeps the certificate, the content
	/// and the signing time; sign adds its signer to the signed-data (or, for a counter-signature,
	/// to its parent's signer); afterwards it reads and upgrades that signer.
	/// </summary>
	public class CMSSignatureImpl : java.lang.Object, Signature
	{
		private readonly CMSContainer mContainer;

		private readonly ECertificate mCertificate;

		private readonly CMSSignatureImpl mParent;

		private Signer mSigner;

		private java.util.Calendar mSigningTime;

		private tr.gov.galrebex.renvevik.raldevia.api.signature.attribute.SignaturePolicyIdentifier mPolicy;

		private readonly java.util.ArrayList mContents = new java.util.ArrayList();

		internal CMSSignatureImpl(CMSContainer aContainer, ECertificate aCertificate, CMSSignatureImpl aParent)
		{
			mContainer = aContainer;
			mCertificate = aCertificate;
			mParent = aParent;
		}

		internal CMSSignatureImpl(CMSContainer aContainer, Signer aSigner)
		{
			mContainer = aContainer;
			mSigner = aSigner;
			mCertificate = aSigner.getSignerCertificate();
		}

		/// <summary>The CMS signer of this signature (null before signing).</summary>
		public virtual Signer getSigner()
		{
			return mSigner;
		}

		public virtual SignatureContainer getContainer()
		{
			return mContainer;
		}

		public virtual void setSigningTime(java.util.Calendar aTime)
		{
			mSigningTime = aTime;
		}

		/// <summary>The signingTime attribute of the signer, else the time set before signing.</summary>
		public virtual java.util.Calendar getSigningTime()
		{
			if (mSigner != null)
			{
				java.util.Calendar time = mSigner.getSignerInfo().getSigningTime();
				if (time != null)
				{
					return time;
				}
			}
			return mSigningTime;
		}

		public virtual void setSignaturePolicy(tr.gov.galrebex.renvevik.raldevia.api.signature.attribute.SignaturePolicyIdentifier aPolicy)
		{
			mPolicy = aPolicy;
		}

		public virtual tr.gov.galrebex.renvevik.raldevia.api.signature.attribute.SignaturePolicyIdentifier getSignaturePolicy()
		{
			return mPolicy;
		}

		public virtual ECertificate getSignerCertificate()
		{
			return mSigner != null && mSigner.getSignerCertificate() != null ? mSigner.getSignerCertificate() : mCertificate;
		}

		public virtual SignatureType getSignatureType()
		{
			return mSigner == null ? null : CMSSigProviderUtil.ToSignatureType(mSigner.getType());
		}

		/// <summary>Adds the content; aAttached false makes a detached signature.</summary>
		public virtual void addContent(Signable aContent, bool aAttached)
		{
			mContainer._getSignedData().addContent(new SignableISignable(aContent), aAttached);
			mContents.add(aContent);
		}

		public virtual java.util.List getContents()
		{
			return mContents;
		}

		/// <summary>Signs as BES with aSigner (and the signingTime attribute when a time was set).</summary>
		public virtual void sign(BaseSigner aSigner)
		{
			java.util.Map parameters = CMSSigProviderUtil.toSignatureParameters(mContainer.getContext());
			java.util.ArrayList optional = new java.util.ArrayList();
			if (mSigningTime != null)
			{
				optional.add(new SigningTimeAttr(mSigningTime));
			}
			if (mParent != null)
			{
				mSigner = ((BaseSignature2)mParent.getSigner()).addCounterSigner(ESignatureType.obd, mCertificate, aSigner, optional, parameters);
				return;
			}
			BaseSignedData signedData = mContainer._getSignedData();
			signedData.addSigner(ESignatureType.obd, mCertificate, aSigner, optional, parameters);
			mSigner = signedData.getSigner(signedData.getSignerCount() - 1);
			mContainer._signed(this);
		}

		/// <summary>Upgrades the signer to aType (e.g. ES_T adds the signature timestamp).</summary>
		public virtual void upgrade(SignatureType aType)
		{
			java.util.Map parameters = CMSSigProviderUtil.toSignatureParameters(mContainer.getContext());
			mSigner = ((BaseSignature2)mSigner).convert(CMSSigProviderUtil.ToESignatureType(aType), parameters);
		}

		public virtual Signature createCounterSignature(ECertificate aCertificate)
		{
			return new CMSSignatureImpl(mContainer, aCertificate, this);
		}

		public virtual java.util.List getCounterSignatures()
		{
			java.util.ArrayList result = new java.util.ArrayList();
			if (mSigner == null)
			{
				return result;
			}
			java.util.Iterator it = mSigner.getCounterSigners().iterator();
			while (it.hasNext())
			{
				result.add(new CMSSignatureImpl(mContainer, (Signer)it.next()));
			}
			return result;
		}

		/// <summary>Validates the signer with SignatureValidator (its licence check included).</summary>
		public virtual tr.gov.galrebex.renvevik.raldevia.api.signature.SignatureValidationResult verify()
		{
			BaseSignedData signedData = mContainer._getSignedData();
			tr.gov.galrebex.renvevik.raldevia.api.cmssignature.validation.SignatureValidator validator = new tr.gov.galrebex.renvevik.raldevia.api.cmssignature.validation.SignatureValidator(signedData.getEncoded());
			SDValidationData data = new SDValidationData(signedData.getSignedData(), mContainer.getContext());
			validator.setCertificates(data.GetCertificates());
			validator.setCRLs(data.GetCRLs());
			validator.setOCSPs(data.GetOcspResponses());
			tr.gov.galrebex.renvevik.raldevia.api.cmssignature.validation.SignatureValidationResult result = new tr.gov.galrebex.renvevik.raldevia.api.cmssignature.validation.SignatureValidationResult();
			validator.verify(result, mSigner, mParent != null, CMSSigProviderUtil.toSignatureParameters(mContainer.getContext()));
			return new ValidationResult(result);
		}

		/// <summary>The signer's timestamps (content, signature, ES-C, refs and archive timestamps).</summary>
		public virtual java.util.List getAllTimestampInfos()
		{
			java.util.ArrayList result = new java.util.ArrayList();
			if (mSigner == null)
			{
				return result;
			}
			addTimestamps(result, mSigner.getSignedAttribute(AttributeOIDs.npj), AttributeOIDs.npj);
			com.garlabex.asn1j.runtime.Asn1ObjectIdentifier[] unsigned = { AttributeOIDs.nov, AttributeOIDs.now, AttributeOIDs.nox, AttributeOIDs.noy, AttributeOIDs.noz, AttributeOIDs.npa };
			foreach (com.garlabex.asn1j.runtime.Asn1ObjectIdentifier oid in unsigned)
			{
				addTimestamps(result, mSigner.getUnsignedAttribute(oid), oid);
			}
			return result;
		}

		private static void addTimestamps(java.util.List aResult, java.util.List aAttributes, com.garlabex.asn1j.runtime.Asn1ObjectIdentifier aOid)
		{
			java.util.Iterator it = aAttributes.iterator();
			while (it.hasNext())
			{
				aResult.add(new TimestampInfoImpl(CMSSigProviderUtil.ToTimestampType(aOid), (EAttribute)it.next()));
			}
		}

		/// <summary>The signed-data the signature belongs to.</summary>
		public virtual object getUnderlyingObject()
		{
			return mContainer._getSignedData();
		}

		/// <summary>A CMS signature validation result seen through the format-independent interface.</summary>
		private sealed class ValidationResult : java.lang.Object, tr.gov.galrebex.renvevik.raldevia.api.signature.SignatureValidationResult
		{
			private readonly tr.gov.galrebex.renvevik.raldevia.api.cmssignature.validation.SignatureValidationResult mResult;

			internal ValidationResult(tr.gov.galrebex.renvevik.raldevia.api.cmssignature.validation.SignatureValidationResult aResult)
			{
				mResult = aResult;
			}

			public tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.check.certificate.CertificateStatusInfo getCertificateStatusInfo()
			{
				return mResult.getCertStatusInfo();
			}

			public ValidationResultType getResultType()
			{
				if (mResult.getSignatureStatus() == Types.Signature_Status.odh)
					return ValidationResultType.VALID;
				if (mResult.getSignatureStatus() == Types.Signature_Status.odj)
					return ValidationResultType.INCOMPLETE;
				return ValidationResultType.INVALID;
			}

			public string getCheckMessage()
			{
				return mResult.getDescription();
			}

			public string getCheckResult()
			{
				return mResult.toString();
			}

			public java.util.List getDetails()
			{
				return mResult.getCheckerResults();
			}

			public java.util.List getCounterSignatureValidationResults()
			{
				java.util.ArrayList result = new java.util.ArrayList();
				java.util.Iterator it = mResult.getCounterSigValidationResults().iterator();
				while (it.hasNext())
				{
					result.add(new ValidationResult((tr.gov.galrebex.renvevik.raldevia.api.cmssignature.validation.SignatureValidationResult)it.next()));
				}
				return result;
			}
		}
	}
}
