/*
 * Finds the signer's certificate for an XML signature and attaches validation data for one of its
 * timestamps, using the signature (mSignature) and context (mContext) held by the XMLDSig base.
 * extractCertificate walks the qualifying properties down to the signing certificate and resolves
 * the URI of its first CertID through Resolver. If that path yields no certificate, it falls back
 * to the signature's KeyInfo. addTimestampValidationData verifies the timestamp's CMS signed data
 * against the validation config and the context's collected certificates, CRLs and OCSP responses.
 * It then gathers the certificate and revocation values that the check produced and records them
 * both in the context and in the unsigned signature properties.
 */
using IKVM.Attributes;
using java.lang;
using java.util;
using org.slf4j;
using tr.gov.galrebex.renvevik.raldevia.api.asn.cms;
using tr.gov.galrebex.renvevik.raldevia.api.asn.x509;
using tr.gov.galrebex.renvevik.raldevia.api.certificate.validation;
using tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.check.certificate;
using tr.gov.galrebex.renvevik.raldevia.api.cmssignature.attribute;
using tr.gov.galrebex.renvevik.raldevia.api.cmssignature.validation;
using tr.gov.galrebex.renvevik.raldevia.api.common.util.bag;
using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature;
using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.config;
using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.document;
using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model;
using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades;
using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades.timestamp;
using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades.vrefs;
using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.resolver;
using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.util;

namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.formats
{
	[Implements(new string[]
	{
		"tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.formats.SignatureFormat"
	})]
	public partial class BasicSignatureFormat : XMLDSig, SignatureFormat
	{
		[Modifiers(Modifiers.Static | Modifiers.Private | Modifiers.Final)]
		private static Logger log;

		// Built once in the constructor for each instance.
		private readonly CertRevInfoExtractor revInfoExtractor;

		[Modifiers(Modifiers.Static | Modifiers.Private | Modifiers.Final)]
		private static string[] messages;

		[ThrowsAttribute(new string[]
		{
			"tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException"
		})]
		public virtual ECertificate extractCertificate()
		{
			ECertificate eCertificate = null;
			QualifyingProperties qualifyingProperties = this.mSignature.getQualifyingProperties();
			if (qualifyingProperties != null)
			{
				SignedProperties signedProperties = qualifyingProperties.getSignedProperties();
				if (signedProperties != null)
				{
					SignedSignatureProperties signedSignatureProperties = signedProperties.getSignedSignatureProperties();
					if (signedSignatureProperties != null)
					{
						SigningCertificate signingCertificate = signedSignatureProperties.getSigningCertificate();
						if (signingCertificate != null)
						{
							// Only the first CertID from a copy of the list is used; a non-empty
							// URI on it names where the certificate bytes can be resolved.
							CertID certID = this.GetFirstCertId(signingCertificate.getCertIDListCopy());
							string text = certID.getURI();
							if (text != null && text.Length > 0)
							{
								log.info(messages[29] + text + messages[31]);
								// A failure while resolving or parsing is logged as a warning and
								// swallowed, so the KeyInfo fallback below still runs.
								try
								{
									Document document = Resolver.resolve(text, this.mContext);
									eCertificate = new ECertificate(document.getBytes());
								}
								catch (java.lang.Exception)
								{
									log.warn(I18n.translate(messages[30], new object[0]));
								}
							}
						}
					}
				}
			}
			// Reached when any level of the property chain is missing, when the URI is null or
			// empty, or when resolution failed.
			if (eCertificate == null)
			{
				eCertificate = this.mSignature.getKeyInfo().resolveCertificate();
			}
			return eCertificate;
		}

		[ThrowsAttribute(new string[]
		{
			"tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException"
		})]
		public virtual void addTimestampValidationData(XAdESTimeStamp aXAdESTimeStamp, Calendar aValidationTime)
		{
			ValidationConfig validationConfig = this.mContext.getConfig().getValidationConfig();
			// Only the first encapsulated timestamp, at index 0, is verified.
			EncapsulatedTimeStamp encapsulatedTimeStamp = aXAdESTimeStamp.getEncapsulatedTimeStamp(0);
			byte[] encoded = encapsulatedTimeStamp.getContentInfo().getEncoded();
			SignedDataValidation signedDataValidation = new SignedDataValidation();
			// Parameter table for SignedDataValidation. It carries the policies, the validation
			// time, the grace and last-revocation periods converted to Long, and the context's
			// existing certificates, CRLs and OCSP responses, so verification can reuse data
			// already gathered.
			Hashtable hashtable = new Hashtable();
			SignedDataValidationResult signedDataValidationResult;
			try
			{
				hashtable.put(EParameters.nrq, validationConfig.getCertValidationPolicies());
				hashtable.put(EParameters.nsa, aValidationTime);
				hashtable.put(EParameters.nsc, Long.valueOf((long)validationConfig.getGracePeriodInSeconds()));
				hashtable.put(EParameters.nsj, Boolean.valueOf(true));
				hashtable.put(EParameters.nsd, Long.valueOf((long)validationConfig.getLastRevocationPeriodInSeconds()));
				CertValidationData validationData = this.mContext.getValidationData();
				hashtable.put(EParameters.nrw, validationData.getCertificates());
				hashtable.put(EParameters.nrx, validationData.getCrls());
				hashtable.put(EParameters.nry, validationData.getOcspResponses());
				log.debug(messages[27] + aXAdESTimeStamp.getLocalName());
				signedDataValidationResult = signedDataValidation.verify(encoded, hashtable);
				log.debug(signedDataValidationResult.toString());
				// Any status other than ALL_VALID counts as failure. Exceptions raised in this
				// block are printed and rethrown as XMLSignatureException with the same message
				// entry.
				if (signedDataValidationResult.getSDStatus() != SignedData_Status.ALL_VALID)
				{
					throw new XMLSignatureException(messages[24]);
				}
			}
			catch (java.lang.Exception ex)
			{
				ex.printStackTrace();
				throw new XMLSignatureException(messages[24], new object[]
				{
					ex
				});
			}
			ESignedData signedData = encapsulatedTimeStamp.getSignedData();
			List certificates = signedData.getCertificates();
			// A timestamp whose signed data embeds no certificates is rejected, naming the
			// timestamp element.
			if (certificates == null || certificates.size() == 0)
			{
				throw new XMLSignatureException(messages[26], new object[]
				{
					aXAdESTimeStamp.getLocalName()
				});
			}
			// Only the first signer result of the timestamp is inspected; its certificate status
			// must equal CertificateStatus.mxy to go on.
			SignatureValidationResult signatureValidationResult = (SignatureValidationResult)signedDataValidationResult.getSDValidationResults().get(0);
			CertificateStatusInfo certStatusInfo = signatureValidationResult.getCertStatusInfo();
			if (certStatusInfo.getCertificateStatus() != CertificateStatus.mxy)
			{
				log.warn(messages[25]);
				log.info(XmlSignUtil.verificationInfo(certStatusInfo));
				throw new XMLSignatureException(messages[26]);
			}
			// The pair holds CertificateValues as object1 and RevocationValues as object2, as the
			// casts show. The values are then merged with what the timestamp's own signed data
			// carries.
			Pair pair = extractValidationData(certStatusInfo);
			pair = this.CollectCertificateAndRevocationValues((CertificateValues)pair.getObject1(), (RevocationValues)pair.getObject2(), signedData);
			TimeStampValidationData timeStampValidationData = new TimeStampValidationData(this.mContext, (CertificateValues)pair.getObject1(), (RevocationValues)pair.getObject2());
			// Validation data is stored only if at least one certificate, OCSP response or CRL was
			// collected; otherwise the method returns without changes.
			if (timeStampValidationData.getCertificateValues().getAllCertificates().size() != 0
				|| timeStampValidationData.getRevocationValues().getAllOCSPResponses().size() != 0
				|| timeStampValidationData.getRevocationValues().getAllCRLs().size() != 0)
			{
				this.mContext.getValidationData().addTSValidationData(aXAdESTimeStamp, timeStampValidationData);
				// The unsigned properties are created if absent, so the timestamp validation data
				// gets written into the signature's XML.
				UnsignedSignatureProperties unsignedSignatureProperties = this.mSignature.getQualifyingProperties().createOrGetUnsignedProperties().getUnsignedSignatureProperties();
				unsignedSignatureProperties.addTimeStampValidationData(timeStampValidationData, aXAdESTimeStamp);
			}
		}

		public BasicSignatureFormat(Context aContext, XMLSignature aSignature) : base(aContext, aSignature)
		{
			this.revInfoExtractor = new CertRevInfoExtractor();
		}
	}
}
