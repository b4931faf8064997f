/*
 * Validates an XML signature against a signer certificate in stages, returning at the first
 * failing stage. The certificate's public key is decoded and checked by the base class, and only a
 * valid result continues. If the context enables certificate checks, validation data are collected
 * and the certificate status is checked, with strictness set by signature type and configuration.
 * Context validators, then profile validators, then every counter-signature run in order, and
 * their results gather on one result object.
 */
using SignatureType = tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.definition.SignatureType;
using java.security;
using java.util;
using ikvm.extensions;
using tr.gov.galrebex.renvevik.raldevia.api.asn.x509;
using tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions;
using tr.gov.galrebex.renvevik.raldevia.api.crypto.util;
using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.core;
using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades;
using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.validator;

namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.formats
{
	public partial class BasicSignatureFormat : XMLDSig, SignatureFormat
	{
		public override SignatureValidationResult validateCore(ECertificate aCertificate)
		{
			// The licence check runs before the key is decoded.
			this.CheckTrustListLicense(aCertificate);
			PublicKey publicKey;
			try
			{
				publicKey = KeyUtil.decodePublicKey(aCertificate.getSubjectPublicKeyInfo());
			}
			catch (CryptoException ex)
			{
				// A key that cannot be decoded raises an XMLSignatureException wrapping the crypto
				// error rather than returning an invalid result.
				throw new XMLSignatureException(ex, messages[20], new object[]
				{
					messages[18]
				});
			}
			SignatureValidationResult signatureValidationResult = base.validateCore(publicKey);
			if (!signatureValidationResult.getType().equals(ValidationResultType.ValidResult))
			{
				return signatureValidationResult;
			}
			ValidationResult validationResult;
			if (this.mContext.isValidateCertificates())
			{
				bool flag = true;
				SignatureType signatureType = this.mSignature.getSignatureType();
				if (signatureType == SignatureType.ES_X_L || signatureType == SignatureType.ES_A)
				{
					// For ES_X_L and ES_A, this flag for the collector is true unless strict
					// references are forced; every other type keeps it true.
					flag = !this.mContext.getConfig().getValidationConfig().isForceStrictReferences();
				}
				bool flag2 = true;
				if (signatureType == SignatureType.ES_C || signatureType == SignatureType.ES_X || signatureType == SignatureType.ES_X_L || signatureType == SignatureType.ES_A)
				{
					// The same rule covers ES_C, ES_X, ES_X_L and ES_A. For example, ES_C with
					// strict references forced gives flag true and flag2 false.
					flag2 = !this.mContext.getConfig().getValidationConfig().isForceStrictReferences();
				}
				ValidationDataCollector validationDataCollector = new ValidationDataCollector();
				validationResult = validationDataCollector.collect(this.mSignature, flag);
				// A null collector result counts as passing.
				if (validationResult != null && validationResult.getType() != ValidationResultType.ValidResult)
				{
					signatureValidationResult.setStatus(validationResult.getType(), validationResult.getMessage());
					return signatureValidationResult;
				}
				ValidationResult validationResult2 = this.ValidateCertificateStatus(aCertificate, flag2, signatureValidationResult);
				if (validationResult2.getType() != ValidationResultType.ValidResult)
				{
					signatureValidationResult.setStatus(validationResult2.getType(), validationResult2.getMessage());
					return signatureValidationResult;
				}
			}
			List list = this.mContext.getConfig().getValidationConfig().getProfile(this.mSignature.getSignatureType()).createValidators();
			// Context validators are copied first, so they run before the profile's validators,
			// and addAll does not change the context's own list.
			ArrayList arrayList = new ArrayList(this.mContext.getValidators());
			arrayList.addAll(list);
			Iterator iterator = arrayList.iterator();
			while (iterator.hasNext())
			{
				Validator validator = (Validator)iterator.next();
				validationResult = validator.validate(this.mSignature, aCertificate);
				// A null result adds nothing. Only InvalidResult or IncompleteResult ends the
				// loop, and any other result is recorded.
				if (validationResult != null)
				{
					validationResult.setVerifierClass(validator.getClass());
					signatureValidationResult.addItem(validationResult);
					if (validationResult.getType() == ValidationResultType.InvalidResult || validationResult.getType() == ValidationResultType.IncompleteResult)
					{
						signatureValidationResult.setStatus(validationResult.getType(), validationResult.getMessage());
						return signatureValidationResult;
					}
				}
			}
			iterator = this.mSignature.getAllCounterSignatures().iterator();
			while (iterator.hasNext())
			{
				XMLSignature xmlsignature = (XMLSignature)iterator.next();
				// Each counter-signature result is recorded, and the first invalid or incomplete
				// one becomes the overall status.
				validationResult = xmlsignature.verify();
				signatureValidationResult.addItem(validationResult);
				if (validationResult.getType() == ValidationResultType.InvalidResult || validationResult.getType() == ValidationResultType.IncompleteResult)
				{
					signatureValidationResult.setStatus(validationResult.getType(), validationResult.getMessage());
					return signatureValidationResult;
				}
			}
			log.info(messages[19]);
			return signatureValidationResult;
		}

		/// <summary>
		/// An empty list makes get(0) throw.
		/// </summary>
		private CertID GetFirstCertId(List list)
		{
			return (CertID)list.get(0);
		}
	}
}
