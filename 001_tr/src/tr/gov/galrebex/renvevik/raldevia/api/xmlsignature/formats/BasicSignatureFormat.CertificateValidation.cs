/*
 * Checks a certificate for an XML signature and turns the outcome into validation results and
 * stored validation data. _validateCertificate builds a validation system from the context and
 * seeds it with the context's certificates, CRLs and OCSP responses. It can set the OCSP digest
 * algorithm on AIA-based finders and can narrow the revocation time window before validating.
 * ValidateCertificateStatus stores that status info in the context and in the signature result,
 * then adds a matching result item. extractValidationData and addValidationData move the traced
 * certificates and revocation data into the unsigned signature properties.
 */
using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.validator;
using IKVM.Runtime;
using java.io;
using java.lang;
using java.util;
using tr.gov.galrebex.renvevik.raldevia.api.asn.ocsp;
using tr.gov.galrebex.renvevik.raldevia.api.asn.x509;
using tr.gov.galrebex.renvevik.raldevia.api.certificate.validation;
using tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.check.certificate;
using tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.check.certificate.revocation;
using tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.find;
using tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.find.ocsp;
using tr.gov.galrebex.renvevik.raldevia.api.common.License;
using tr.gov.galrebex.renvevik.raldevia.api.common.util.bag;
using tr.gov.galrebex.renvevik.raldevia.api.crypto.alg;
using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.config;
using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades;
using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades.vrefs;
using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.util;

namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.formats
{
	public partial class BasicSignatureFormat : XMLDSig, SignatureFormat
	{
		protected internal virtual CertificateStatusInfo _validateCertificate(ECertificate aCertificate, Calendar aValidationTime, bool useExternalResources)
		{
			bool flag = useExternalResources;
			CertValidationData validationData = mContext.getValidationData();
			ValidationConfig validationConfig = mContext.getConfig().getValidationConfig();
			ValidationSystem certValidationSystem = mContext.getCertValidationSystem(aCertificate, flag);
			certValidationSystem.setUserInitialCertificateSet(validationData.getCertificates());
			certValidationSystem.setUserInitialCRLSet(validationData.getCrls());
			certValidationSystem.setUserInitialOCSPResponseSet(validationData.getOcspResponses());
			DigestAlg digestAlgForOCSP = mContext.getConfig().getAlgorithmsConfig().getDigestAlgForOCSP();
			// When no OCSP digest algorithm is configured, the finders are left as they are.
			// Otherwise each OCSPResponseFinderFromAIA under every RevocationFromOCSPChecker
			// receives it.
			if (digestAlgForOCSP != null)
			{
				List revocationCheckers = certValidationSystem.getCheckSystem().getRevocationCheckers();
				Iterator iterator = revocationCheckers.iterator();
				while (iterator.hasNext())
				{
					RevocationChecker revocationChecker = (RevocationChecker)iterator.next();
					if (revocationChecker is RevocationFromOCSPChecker)
					{
						Iterator iterator2 = revocationChecker.getFinders().iterator();
						while (iterator2.hasNext())
						{
							Finder finder = (Finder)iterator2.next();
							if (finder is OCSPResponseFinderFromAIA)
							{
								((OCSPResponseFinderFromAIA)finder).setDigestAlgForOcspFinder(digestAlgForOCSP);
							}
						}
					}
				}
			}
			// The time window is changed only when validation time plus grace period lies before
			// now. For example, with validation time T, a grace of 3600 s and now at T+2h, T+1h is
			// before now. So the base time becomes T and the last revocation time becomes T plus
			// the last-revocation period.
			Calendar instance = Calendar.getInstance();
			Calendar calendar = (Calendar)aValidationTime.clone();
			calendar.add(Calendar.SECOND, validationConfig.getGracePeriodInSeconds());
			if (calendar.before(instance))
			{
				Calendar calendar2 = (Calendar)aValidationTime.clone();
				calendar2.add(Calendar.SECOND, validationConfig.getLastRevocationPeriodInSeconds());
				// If T plus the last-revocation period passes the certificate's notAfter, the
				// later of notAfter and T plus grace is used instead. For example, with notAfter
				// at T+30min and grace ending at T+1h, the result is T+1h.
				if (calendar2.after(aCertificate.getNotAfter()))
				{
					calendar2 = LaterOf(aCertificate.getNotAfter(), calendar);
				}
				certValidationSystem.setBaseValidationTime(aValidationTime);
				certValidationSystem.setLastRevocationTime(calendar2);
			}
			try
			{
				// The config decides whether validation data published after the signature's
				// creation may be used.
				return CertificateValidation.validateCertificate(certValidationSystem, aCertificate, validationConfig.isUseValidationDataPublishedAfterCreation());
			}
			catch (System.Exception x)
			{
				Exception ex = ByteCodeHelper.MapException<Exception>(x, ByteCodeHelper.MapFlags.None);
				if (ex == null)
				{
					// Exceptions that do not map to java.lang.Exception are rethrown; mapped ones
					// are logged and then rethrown.
					throw;
				}
				log.warn(ex.getMessage());
				throw;
			}
			// Not reached; every failure above is rethrown.
			return null;
		}

		/// <summary>
		/// This check applies only when the license reports the trust-list flag for Product16. Then
		/// the lower-cased subject common name must contain messages[5], or a RuntimeException with
		/// messages[6] is thrown. A LicenseException is logged and rethrown wrapped in a
		/// RuntimeException.
		/// </summary>
		private void CheckTrustListLicense(ECertificate aCertificate)
		{
			try
			{
				if (LicenseInfo.getInstance().isTL(LicenseInfo.Urunler.Product16))
				{
					string commonName = String.instancehelper_toLowerCase(aCertificate.getSubject().getCommonNameAttribute());
					if (!String.instancehelper_contains(commonName, CharSequence.Cast(messages[5])))
					{
						throw new RuntimeException(messages[6]);
					}
				}
			}
			catch (LicenseException ex)
			{
				log.error(messages[4]);
				throw new RuntimeException(messages[4], ex);
			}
		}

		/// <summary>
		/// The check runs at the context's validation time. Only a Valid status gives a
		/// ValidResult; every other status gives an InvalidResult whose text adds the subject and
		/// the status info's detailed message.
		/// </summary>
		private ValidationResult ValidateCertificateStatus(ECertificate aCertificate, bool useExternalResources, SignatureValidationResult aSignatureValidationResult)
		{
			bool flag = useExternalResources;
			CertificateStatusInfo certificateStatusInfo;
			try
			{
				certificateStatusInfo = _validateCertificate(aCertificate, mContext.getValidationTime(), flag);
				mContext.setValidationResult(certificateStatusInfo);
				ValidationResult validationResult;
				// A failure in _validateCertificate, or a null status info, is reported through
				// the catch below as an incomplete result.
				if (certificateStatusInfo.getCertificateStatus() == CertificateStatus.Valid)
				{
					validationResult = new ValidationResult(ValidationResultType.ValidResult, I18n.translate(messages[21]), I18n.translate(messages[23]), XmlSignUtil.verificationInfo(certificateStatusInfo), ikvm.@internal.ClassLiteral<XMLSignature>.Value);
				}
				else
				{
					validationResult = new ValidationResult(ValidationResultType.InvalidResult, I18n.translate(messages[21]), I18n.translate(messages[7], new object[]
					{
						aCertificate.getSubject().stringValue()
					}) + "\n" + certificateStatusInfo.getDetailedMessage(), XmlSignUtil.verificationInfo(certificateStatusInfo), ikvm.@internal.ClassLiteral<XMLSignature>.Value);
				}
				aSignatureValidationResult.setCertificateStatusInfo(certificateStatusInfo);
				aSignatureValidationResult.addItem(validationResult);
				return validationResult;
			}
			catch (System.Exception x)
			{
				Exception ex = ByteCodeHelper.MapException<Exception>(x, ByteCodeHelper.MapFlags.None);
				if (ex == null)
				{
					throw;
				}
				Exception ex2 = ex;
				log.warn(ex2.getMessage());
				// The incomplete result carries the subject, serial number and exception message
				// and has no verification info. Unlike the other results, it is returned without
				// being stored in aSignatureValidationResult.
				return new ValidationResult(ValidationResultType.IncompleteResult, I18n.translate(messages[21]), messages[22] + aCertificate.getSubject().stringValue() + "," + aCertificate.getSerialNumber() + " " + ex2.getMessage(), null, ikvm.@internal.ClassLiteral<XMLSignature>.Value);
			}
		}

		/// <summary>
		/// Returns b whenever a is not after b, so equal times yield b.
		/// </summary>
		private Calendar LaterOf(Calendar a, Calendar b)
		{
			return (!a.after(b)) ? b : a;
		}

		/// <summary>
		/// Each match of the messages[2] pattern in aFileName is replaced with an underscore, and
		/// messages[1] is appended. The file is written into the context's output directory, and
		/// the name without the directory is returned.
		/// </summary>
		private string WriteSignatureFile(byte[] aData, string aFileName)
		{
			string text = null;
			try
			{
				string outputDir = mContext.getOutputDir();
				text = String.instancehelper_replaceAll(aFileName, messages[2], "_");
				text += messages[1];
				FileOutputStream fileOutputStream = new FileOutputStream(outputDir + File.separator + text);
				try
				{
					fileOutputStream.write(aData);
				}
				finally
				{
					// The stream is closed even when the write fails. A failing close is also
					// caught below.
					fileOutputStream.close();
				}
			}
			catch (System.Exception x)
			{
				Exception ex = ByteCodeHelper.MapException<Exception>(x, ByteCodeHelper.MapFlags.None);
				if (ex == null)
				{
					throw;
				}
				Exception ex2 = ex;
				ex2.printStackTrace();
				// Mapped failures are printed and become an XMLSignatureException naming the file.
				// If the failure comes before the name is built, for example in getOutputDir, text
				// is still null.
				throw new XMLSignatureException(messages[3] + text);
			}
			return text;
		}

		/// <summary>
		/// Takes the certificate and revocation values built by extractValidationData and sets them
		/// on the unsigned signature properties of the signature's qualifying properties.
		/// </summary>
		protected internal virtual void addValidationData(CertificateStatusInfo csi)
		{
			Pair pair = extractValidationData(csi);
			QualifyingProperties qualifyingProperties = mSignature.createOrGetQualifyingProperties();
			UnsignedProperties unsignedProperties = qualifyingProperties.createOrGetUnsignedProperties();
			UnsignedSignatureProperties unsignedSignatureProperties = unsignedProperties.getUnsignedSignatureProperties();
			unsignedSignatureProperties.setCertificateValues((CertificateValues)pair.getObject1());
			unsignedSignatureProperties.setRevocationValues((RevocationValues)pair.getObject2());
		}

		protected internal virtual Pair extractValidationData(CertificateStatusInfo csi)
		{
			CertificateValues certificateValues = new CertificateValues(mContext);
			RevocationValues revocationValues = new RevocationValues(mContext);
			UniqueCertRevInfo uniqueCertRevInfo = revInfoExtractor.trace(csi);
			// num skips the first traced certificate, and every later one goes into
			// CertificateValues. For example, a traced list [c0, c1, c2] yields [c1, c2].
			int num = 0;
			Iterator iterator = uniqueCertRevInfo.getCertificates().iterator();
			while (iterator.hasNext())
			{
				ECertificate certificate = (ECertificate)iterator.next();
				if (num != 0)
				{
					certificateValues.addCertificate(certificate);
				}
				num++;
			}
			// All traced CRLs and OCSP responses are added, in the order the iterators give them.
			iterator = uniqueCertRevInfo.getCrls().iterator();
			while (iterator.hasNext())
			{
				ECRL crl = (ECRL)iterator.next();
				revocationValues.addCRL(crl);
			}
			iterator = uniqueCertRevInfo.getOcspResponses().iterator();
			while (iterator.hasNext())
			{
				EOCSPResponse ocspResponse = (EOCSPResponse)iterator.next();
				revocationValues.addOCSPResponse(ocspResponse);
			}
			return new Pair(certificateValues, revocationValues);
		}
	}
}
