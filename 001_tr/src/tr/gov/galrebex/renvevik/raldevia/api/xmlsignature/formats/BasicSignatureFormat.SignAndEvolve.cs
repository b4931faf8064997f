/*
 * Implements the basic signature level of an XML signature format. Adding key info from a
 * certificate also records a signing-certificate reference in the signed properties. Signing can
 * first check the signer certificate and a signature policy before it hands off to the base
 * signer. The format can create counter signatures and can move up only to the T level, by adding
 * a signature timestamp and returning a FormatBase over the same signature; every other evolution
 * throws.
 */
using SignatureType = tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.definition.SignatureType;
using System;
using System.Collections;
using tr.gov.galrebex.renvevik.raldevia.api.common.crypto;
using tr.gov.galrebex.renvevik.raldevia.api.common.util.bag;
using tr.gov.galrebex.renvevik.raldevia.api.infra.tsclient;
using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.config;
using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades;
using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades.vrefs;
using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.util;
using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.validator;
using tr.gov.galrebex.renvevik.raldevia.api.asn.x509;
using tr.gov.galrebex.renvevik.raldevia.api.asn.cms;

namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.formats
{

    public partial class BasicSignatureFormat : XMLDSig, SignatureFormat { 

        /// <summary>
        /// Builds new certificate and revocation containers holding only the certificates and CRLs
        /// from the inputs that are absent from signedData, from the context's validation data and
        /// from every timestamp validation entry. For example, with input certificates A, B and C,
        /// where A is in signedData and C is in one timestamp entry, only B is collected. The Pair
        /// holds the certificates first and the revocations second.
        /// </summary>
        private Pair CollectCertificateAndRevocationValues(CertificateValues certificateValues, RevocationValues revocationValues, ESignedData signedData)
        {
            CertificateValues collectedCertificates = new CertificateValues(mContext);
            RevocationValues collectedRevocations = new RevocationValues(mContext);
            // The signedData lists are null-checked before use; the validation-data lists are used
            // as returned.
            java.util.List signedDataCertificates = signedData.getCertificates();
            java.util.List validationCertificates = mContext.getValidationData().getCertificates();
            // The timestamp entries are read once and iterated afresh for each certificate and
            // each CRL, so the cost grows with inputs times entries.
            java.util.Collection timeStampValidationData = mContext.getValidationData().getTSValidationData().values();

            for (int index = 0; index < certificateValues.getCertificateCount(); ++index)
            {
                ECertificate certificate = certificateValues.getCertificate(index);
                if (signedDataCertificates != null && signedDataCertificates.contains(certificate))
                {
                    continue;
                }
                if (validationCertificates.contains(certificate))
                {
                    continue;
                }
                // Scans the timestamp entries and stops at the first one whose certificates
                // contain this certificate.
                bool foundInTimeStamp = false;
                java.util.Iterator iterator = timeStampValidationData.iterator();
                while (iterator.hasNext())
                {
                    TimeStampValidationData data = (TimeStampValidationData)iterator.next();
                    if (data.getCertificateValues().getAllCertificates().contains(certificate))
                    {
                        foundInTimeStamp = true;
                        break;
                    }
                }
                if (!foundInTimeStamp)
                {
                    collectedCertificates.addCertificate(certificate);
                }
            }

            java.util.List signedDataCrls = signedData.getCRLs();
            java.util.List validationCrls = mContext.getValidationData().getCrls();
            for (int index = 0; index < revocationValues.getCRLValueCount(); ++index)
            {
                ECRL crl = revocationValues.getCRL(index);
                if (signedDataCrls != null && signedDataCrls.contains(crl))
                {
                    continue;
                }
                if (validationCrls.contains(crl))
                {
                    continue;
                }
                // The same three-source filter applies to CRLs, using each timestamp entry's
                // revocation values.
                bool foundInTimeStamp = false;
                java.util.Iterator iterator = timeStampValidationData.iterator();
                while (iterator.hasNext())
                {
                    TimeStampValidationData data = (TimeStampValidationData)iterator.next();
                    if (data.getRevocationValues().getAllCRLs().contains(crl))
                    {
                        foundInTimeStamp = true;
                        break;
                    }
                }
                if (!foundInTimeStamp)
                {
                    collectedRevocations.addCRL(crl);
                }
            }

            // OCSP values are copied as they are, with no filtering against any source.
            for (int index = 0; index < revocationValues.getOCSPValueCount(); ++index)
            {
                EncapsulatedOCSPValue ocspValue = revocationValues.getOCSPValue(index);
                collectedRevocations.addOCSPValue(ocspValue);
            }

            return new Pair(collectedCertificates, collectedRevocations);
        }

        /// <summary>
        /// Runs the base key-info step first, then builds a CertID for the certificate using the
        /// digest method resolved from this signature's digest algorithm URL. Any failure while
        /// resolving or building it is rethrown as a runtime exception.
        /// </summary>
        public override void addKeyInfo(ECertificate aCertificate)
        {
            base.addKeyInfo(aCertificate);
            SigningCertificate signingCert = new SigningCertificate(mContext);
            try
            {
                DigestMethod dm = DigestMethod.resolveFromName(getDigestAlgorithmUrl());
                signingCert.addCertID(new CertID(mContext, aCertificate, dm));
            }
            catch (Exception ex)
            {
                throw new XMLSignatureRuntimeException(ex, "Certificate serial or issuer could notagreed with issuerserial ");
            }
            // The qualifying properties are created on first use, so this works on a signature
            // that has none yet.
            mSignature.createOrGetQualifyingProperties().getSignedProperties().getSignedSignatureProperties().setSigningCertificate(signingCert);

        }

		/// <summary>
		/// Always throws; this format supports key info only from a certificate.
		/// </summary>
		public override void addKeyInfo(java.security.PublicKey pk)
        {
            throw new XMLSignatureException("This type of SignatureFormats do not support this function");
        }

		/// <summary>
		/// A signature without an extractable certificate gives an incomplete result with a
		/// translated message instead of an exception; otherwise validation goes to the certificate
		/// overload.
		/// </summary>
		public override SignatureValidationResult validateCore()
		{
			ECertificate aCertificate = extractCertificate();
			if (aCertificate == null)
			{
				log.warn("No certificate found in Signature");
				return new SignatureValidationResult(ValidationResultType.IncompleteResult, I18n.translate("validation.singInfo.noSigner", new object[0]), null);
			}
			return validateCore(aCertificate);
		}

		public override XMLSignature sign(BaseSigner aSigner)
		{
			// Certificate validation before signing is optional and set on the context.
			bool validateBeforeSign = mContext.isValidateCertificateBeforeSign();
			ECertificate certificate = extractCertificate();
			if (validateBeforeSign)
			{
				// With validation on, a missing certificate is an error; with it off, the
				// certificate may be null and is still passed to the policy validator below.
				if (certificate == null)
				{
					throw new XMLSignatureRuntimeException("Cannot extract certificate!");
				}
				// Validates at the current time; any status other than the expected one logs the
				// detailed report and stops signing.
				tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.check.certificate.CertificateStatusInfo certificateStatusInfo = _validateCertificate(certificate, java.util.Calendar.getInstance(), true);
				if (certificateStatusInfo.getCertificateStatus() != tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.CertificateStatus.mxy)
				{
					log.info("Certificate did not pass validation with detailed information " + certificateStatusInfo.printDetailedValidationReport());
					throw new XMLSignatureException(I18n.translate("Certificate did not pass validation! ", new object[] { certificateStatusInfo.getDetailedMessage() }));
				}
			}
			// This check creates the qualifying properties if they are absent, even when no policy
			// is set.
			bool hasPolicyIdentifier = mSignature.createOrGetQualifyingProperties().getSignedSignatureProperties().getSignaturePolicyIdentifier() != null;
			if (hasPolicyIdentifier)
			{
				try
				{
					ArrayList validatorTypes = new ArrayList(0);
					// Type.GetType with a namespace-qualified name and no assembly searches only
					// the calling assembly and the core library and returns null if nothing is
					// found; CreateInstance then throws, which the catch below turns into the same
					// error.
					Type type = System.Type.GetType("tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.validator.SignaturePolicyIdProfileValidator");
					validatorTypes.Add(type);
					foreach (Type current in validatorTypes)
					{
						Validator validator = (Validator)Activator.CreateInstance(current);
						ValidationResult validationResult = validator.validate(mSignature, certificate);
						// Any result type other than the expected one rejects signing.
						if (validationResult.getResultType() != tr.gov.galrebex.renvevik.raldevia.api.signature.ValidationResultType.qly)
						{
							throw new XMLSignatureException(I18n.translate("Cannot validate sender certificate!", new object[0]));
						}
					}
				}
				catch (Exception)
				{
					// Every failure in the policy block, including the exception thrown inside the
					// loop, is reported with this one message and the cause is dropped.
					throw new XMLSignatureException(I18n.translate("Cannot validate sender certificate!", new object[0]));
				}
			}
			// Reached only when both optional checks pass or are turned off.
			return base.sign(aSigner);
		}

		public override SignatureValidationResult validateCore(java.security.Key aKey)
        {
            throw new XMLSignatureException("This type of SignatureFormats do not support this function");
        }

		/// <summary>
		/// The counter signature uses the same signature method and has one reference to this
		/// signature's SignatureValue element. It is attached to the unsigned signature properties
		/// and returned for the caller to complete and sign.
		/// </summary>
		public override XMLSignature createCounterSignature()
		{
			XMLSignature counterSignature = new XMLSignature(mContext, false);
			SignatureMethod signatureMethod = mSignature.getSignatureMethod();
			counterSignature.setSignatureMethod(signatureMethod);
			// A SignatureValue id of "SV1" gives the URI "#SV1".
			string uri = "#" + mSignature.getSignatureValueId();
			counterSignature.addDocument(uri, null, null, null, "http://uri.etsi.org/01903/#CountersignedSignature", false);
			QualifyingProperties qualifyingProperties = mSignature.createOrGetQualifyingProperties();
			qualifyingProperties.createOrGetUnsignedProperties().getUnsignedSignatureProperties().addCounterSignature(counterSignature);
			return counterSignature;
		}

		/// <summary>
		/// The canonicalization method, digest method and timestamp settings all come from the
		/// context's timestamp configuration.
		/// </summary>
		public override SignatureFormat evolveToT()
		{
			TimestampConfig timestampConfig = mContext.getConfig().getTimestampConfig();
			TSSettings settings = timestampConfig.getSettings();
			SignatureTimeStamp signatureTimeStamp = new SignatureTimeStamp(mContext, mSignature, timestampConfig.getC14nMethod(), timestampConfig.getDigestMethod(), settings);
			mSignature.createOrGetQualifyingProperties().createOrGetUnsignedProperties().getUnsignedSignatureProperties().addSignatureTimeStamp(signatureTimeStamp);
			// The returned format wraps the same context and signature, so later evolution steps
			// work on the timestamped signature.
			return new FormatBase(mContext, mSignature);
		}

		/// <summary>
		/// Always throws; the array passes signature types to the exception.
		/// </summary>
		public override SignatureFormat evolveToC()
		{
			throw new XMLSignatureException("Bu Signature level için gecerli degil", new object[]
			{
				SignatureType.rge,
				SignatureType.rgh,
				SignatureType.rgg
			});
		}
		
		/// <summary>
		/// Always throws, as evolveToC does.
		/// </summary>
		public override SignatureFormat evolveToX1()
		{
			throw new XMLSignatureException("Bu Signature level için gecerli degil", new object[]
			{
				SignatureType.rge,
				SignatureType.rgi,
				SignatureType.rgg
			});
		}

		/// <summary>
		/// Always throws, with the same arguments as evolveToX1.
		/// </summary>
		public override SignatureFormat evolveToX2()
		{
			throw new XMLSignatureException("Bu Signature level için gecerli degil", new object[]
			{
				SignatureType.rge,
				SignatureType.rgi,
				SignatureType.rgg
			});
		}

		/// <summary>
		/// Always throws; the basic level cannot move to this level directly.
		/// </summary>
		public override SignatureFormat evolveToXL()
		{
			throw new XMLSignatureException("Bu Signature level için gecerli degil", new object[]
			{
				SignatureType.rge,
				SignatureType.rgj,
				SignatureType.rgg
			});
		}

		/// <summary>
		/// Always throws; this level cannot be reached from the basic format.
		/// </summary>
		public override SignatureFormat evolveToA()
		{
			throw new XMLSignatureException("Bu Signature level için gecerli degil", new object[]
			{
				SignatureType.rge,
				SignatureType.rgk,
				SignatureType.rgg
			});
		}

		/// <summary>
		/// Always throws; an archive timestamp cannot be added at the basic level.
		/// </summary>
		public override SignatureFormat addArchiveTimeStamp()
		{
			throw new XMLSignatureException("Baŋlangıc seviye imzaya arsiv zaman damgasi eklenemez.");
		}
		}
	}
