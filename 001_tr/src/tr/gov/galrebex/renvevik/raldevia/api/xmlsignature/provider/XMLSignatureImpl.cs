using tr.gov.galrebex.renvevik.raldevia.api.asn.x509;
using tr.gov.galrebex.renvevik.raldevia.api.common.crypto;
using tr.gov.galrebex.renvevik.raldevia.api.signature;
using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades;
using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades.timestamp;
using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.resolver;

namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.provider
{
	/// <summary>
	/// One XAdES signature of an XMLContainer, over one XMLSignature: before signing it keeps the
	/// certificate, the contents and the signing time; sign makes it XAdES (its qualifying
	/// properties), puts the certificate into KeyInfo and signs; afterwards it reads, verifies and
	/// upgrades that XMLSignature.
	/// </summary>
	public class XMLSignatureImpl : java.lang.Object, Signature
	{
		private readonly XMLContainer mContainer;

		private readonly ECertificate mCertificate;

		private readonly XMLSignature mSignature;

		private readonly XMLSignatureImpl mParent;

		private java.util.Calendar mSigningTime;

		private tr.gov.galrebex.renvevik.raldevia.api.signature.attribute.SignaturePolicyIdentifier mPolicy;

		private readonly java.util.ArrayList mContents = new java.util.ArrayList();

		internal XMLSignatureImpl(XMLContainer aContainer, ECertificate aCertificate, XMLSignature aSignature, XMLSignatureImpl aParent)
		{
			mContainer = aContainer;
			mCertificate = aCertificate;
			mSignature = aSignature;
			mParent = aParent;
		}

		public virtual SignatureContainer getContainer()
		{
			return mContainer;
		}

		public virtual void setSigningTime(java.util.Calendar aTime)
		{
			mSigningTime = aTime;
		}

		/// <summary>The SigningTime property of the signature, else the time set before signing.</summary>
		public virtual java.util.Calendar getSigningTime()
		{
			QualifyingProperties properties = mSignature.getQualifyingProperties();
			if (properties != null && properties.getSignedSignatureProperties() != null && properties.getSignedSignatureProperties().getSigningTime() != null)
			{
				return properties.getSignedSignatureProperties().getSigningTime().toGregorianCalendar();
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

		/// <summary>The certificate in the signature's KeyInfo, else the one it was made with.</summary>
		public virtual ECertificate getSignerCertificate()
		{
			try
			{
				ECertificate certificate = mSignature.getKeyInfo() == null ? null : mSignature.getKeyInfo().resolveCertificate();
				return certificate ?? mCertificate;
			}
			catch (XMLSignatureException ex)
			{
				throw new SignatureRuntimeException(ex);
			}
		}

		public virtual SignatureType getSignatureType()
		{
			return mSignature.getSignatureValue() == null ? null : XMLProviderUtil.convert(mSignature.getSignatureType(), mSignature);
		}

		/// <summary>
		/// Adds a reference to the content (resolved through a DocumentSignable); aAttached true
		/// puts the content into a ds:Object of the signature, false makes a detached reference.
		/// </summary>
		public virtual void addContent(Signable aContent, bool aAttached)
		{
			tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.document.Document document = aContent is SignableDocument ? ((SignableDocument)aContent).WrappedDocument : new DocumentSignable(aContent);
			Context context = mSignature.getContext();
			context.addExternalResolver(new DocumentResolver(document));
			mSignature.addDocument(document.getURI(), document.getMIMEType(), null, context.getConfig().getAlgorithmsConfig().getDigestMethod(), aAttached);
			mContents.add(aContent);
		}

		public virtual java.util.List getContents()
		{
			return mContents;
		}

		/// <summary>
		/// Signs as XAdES-BES with aSigner: the qualifying properties, the certificate in KeyInfo
		/// (and SigningCertificate), the signing time when one was set, then the signature value.
		/// </summary>
		public virtual void sign(BaseSigner aSigner)
		{
			QualifyingProperties properties = mSignature.createOrGetQualifyingProperties();
			mSignature.addKeyInfo(mCertificate);
			if (mSigningTime != null)
			{
				properties.getSignedSignatureProperties().setSigningTime(mSigningTime);
			}
			mSignature.sign(aSigner);
			if (mParent == null)
			{
				mContainer._signed(this);
			}
		}

		/// <summary>Upgrades the signature to aType (ES_T adds the signature timestamp).</summary>
		public virtual void upgrade(SignatureType aType)
		{
			if (aType == SignatureType.ES_T)
			{
				mSignature.upgradeToXAdES_T();
			}
			else if (aType == SignatureType.ES_C)
			{
				mSignature.upgradeToXAdES_C();
			}
			else if (aType == SignatureType.ES_X_Type1)
			{
				mSignature.upgradeToXAdES_X1();
			}
			else if (aType == SignatureType.ES_X_Type2)
			{
				mSignature.upgradeToXAdES_X2();
			}
			else if (aType == SignatureType.ES_XL || aType == SignatureType.ES_XL_Type1 || aType == SignatureType.ES_XL_Type2)
			{
				mSignature.upgradeToXAdES_X_L();
			}
			else if (aType == SignatureType.ES_A)
			{
				mSignature.upgradeToXAdES_A();
			}
			else
			{
				throw new tr.gov.galrebex.renvevik.raldevia.api.signature.NotSupportedException(aType.name());
			}
		}

		/// <summary>A counter signature over this signature's SignatureValue, signed by its sign.</summary>
		public virtual Signature createCounterSignature(ECertificate aCertificate)
		{
			try
			{
				return new XMLSignatureImpl(mContainer, aCertificate, mSignature.createCounterSignature(), this);
			}
			catch (XMLSignatureException ex)
			{
				throw new SignatureRuntimeException(ex);
			}
		}

		public virtual java.util.List getCounterSignatures()
		{
			java.util.ArrayList result = new java.util.ArrayList();
			java.util.Iterator it = mSignature.getAllCounterSignatures().iterator();
			while (it.hasNext())
			{
				result.add(new XMLSignatureImpl(mContainer, null, (XMLSignature)it.next(), this));
			}
			return result;
		}

		/// <summary>Validates the signature by its format (XML-DSig: the references and the signature value with the KeyInfo key).</summary>
		public virtual tr.gov.galrebex.renvevik.raldevia.api.signature.SignatureValidationResult verify()
		{
			try
			{
				return new ValidationResult(mSignature.verify());
			}
			catch (XMLSignatureException ex)
			{
				throw new SignatureRuntimeException(ex);
			}
		}

		/// <summary>The signature's timestamps (data object, signature, SigAndRefs, RefsOnly and archive timestamps).</summary>
		public virtual java.util.List getAllTimestampInfos()
		{
			java.util.ArrayList result = new java.util.ArrayList();
			QualifyingProperties properties = mSignature.getQualifyingProperties();
			if (properties == null)
			{
				return result;
			}
			SignedDataObjectProperties signed = properties.getSignedDataObjectProperties();
			if (signed != null)
			{
				for (int i = 0; i < signed.getAllDataObjectsTimeStampCount(); i++)
				{
					addTimestamps(result, signed.getAllDataObjectsTimeStamp(i));
				}
				for (int i = 0; i < signed.getIndividualDataObjectsTimeStampCount(); i++)
				{
					addTimestamps(result, signed.getIndividualDataObjectsTimeStamp(i));
				}
			}
			UnsignedSignatureProperties unsigned = properties.getUnsignedSignatureProperties();
			if (unsigned != null)
			{
				for (int i = 0; i < unsigned.getSignatureTimeStampCount(); i++)
				{
					addTimestamps(result, unsigned.getSignatureTimeStamp(i));
				}
				for (int i = 0; i < unsigned.getSigAndRefsTimeStampCount(); i++)
				{
					addTimestamps(result, unsigned.getSigAndRefsTimeStamp(i));
				}
				for (int i = 0; i < unsigned.getRefsOnlyTimeStampCount(); i++)
				{
					addTimestamps(result, unsigned.getRefsOnlyTimeStamp(i));
				}
				for (int i = 0; i < unsigned.getArchiveTimeStampCount(); i++)
				{
					addTimestamps(result, unsigned.getArchiveTimeStamp(i));
				}
			}
			return result;
		}

		private static void addTimestamps(java.util.List aResult, XAdESTimeStamp aTimestamp)
		{
			for (int i = 0; i < aTimestamp.getEncapsulatedTimeStampCount(); i++)
			{
				aResult.add(new TimestampInfoImpl(aTimestamp.getType(), aTimestamp.getEncapsulatedTimeStamp(i)));
			}
		}

		/// <summary>The XMLSignature of this signature.</summary>
		public virtual object getUnderlyingObject()
		{
			return mSignature;
		}

		/// <summary>Resolves the URI of one added content to its document.</summary>
		private sealed class DocumentResolver : java.lang.Object, IResolver
		{
			private readonly tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.document.Document mDocument;

			internal DocumentResolver(tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.document.Document aDocument)
			{
				mDocument = aDocument;
			}

			public bool isResolvable(string aURI, Context aContext)
			{
				return aURI != null && aURI.Equals(mDocument.getURI());
			}

			public tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.document.Document resolve(string aURI, Context aContext)
			{
				return mDocument;
			}
		}

		/// <summary>An XML signature validation result (or one of its checks) seen through the format-independent interfaces.</summary>
		private sealed class ValidationResult : java.lang.Object, tr.gov.galrebex.renvevik.raldevia.api.signature.SignatureValidationResult, ValidationResultDetail
		{
			private readonly tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.validator.ValidationResult mResult;

			internal ValidationResult(tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.validator.ValidationResult aResult)
			{
				mResult = aResult;
			}

			public tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.check.certificate.CertificateStatusInfo getCertificateStatusInfo()
			{
				return mResult is tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.validator.SignatureValidationResult ? ((tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.validator.SignatureValidationResult)mResult).getCertificateStatusInfo() : null;
			}

			public tr.gov.galrebex.renvevik.raldevia.api.signature.ValidationResultType getResultType()
			{
				return XMLProviderUtil.convert(mResult.getType());
			}

			public java.lang.Class getValidatorClass()
			{
				return mResult.getVerifierClass();
			}

			public string getCheckMessage()
			{
				return mResult.getCheckMessage();
			}

			public string getCheckResult()
			{
				return mResult.getMessage();
			}

			public java.util.List getDetails()
			{
				java.util.ArrayList result = new java.util.ArrayList();
				if (mResult is tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.validator.SignatureValidationResult)
				{
					java.util.Iterator it = ((tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.validator.SignatureValidationResult)mResult).getItems().iterator();
					while (it.hasNext())
					{
						result.add(new ValidationResult((tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.validator.ValidationResult)it.next()));
					}
				}
				return result;
			}

			public java.util.List getCounterSignatureValidationResults()
			{
				return new java.util.ArrayList();
			}
		}
	}
}
