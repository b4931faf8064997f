/*
 * Validates one CMS signer, and then its counter-signers, by running checkers chosen from the
 * signature type and the signer's attributes. The constructor parses the encoded content, and the
 * three setters supply the certificate, CRL and OCSP lists that verify and the signer lookup read.
 * verify finds the signer certificate and builds one parameter map that every checker of that
 * signer shares. It then runs the checkers and folds their results, plus any status already set on
 * the result, into a final signature status. Each counter-signer goes through VerifyCounterSigner,
 * which calls verify again with the parent's map, so deeper counter-signers are handled
 * recursively.
 */
using java.util;
using tr.gov.galrebex.renvevik.raldevia.api.asn.cms;
using tr.gov.galrebex.renvevik.raldevia.api.asn.x509;
using tr.gov.galrebex.renvevik.raldevia.api.cmssignature.attribute;
using tr.gov.galrebex.renvevik.raldevia.api.cmssignature.bundle;
using tr.gov.galrebex.renvevik.raldevia.api.cmssignature.signature;
using tr.gov.galrebex.renvevik.raldevia.api.cmssignature.validation.check;
using tr.gov.galrebex.renvevik.raldevia.api.common.License;
using CertificateStatus = tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.CertificateStatus;
using PathValidationRecord = tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.PathValidationRecord;
using PathValidationResult = tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.check.PathValidationResult;
using CertificateStatusInfo = tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.check.certificate.CertificateStatusInfo;
using OCSPResponseStatusInfo = tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.check.ocsp.OCSPResponseStatusInfo;
using CRLStatusInfo = tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.check.crl.CRLStatusInfo;
using CertificateSearchCriteria = tr.gov.galrebex.renvevik.raldevia.api.signature.certval.CertificateSearchCriteria;
using ValidationInfoResolver = tr.gov.galrebex.renvevik.raldevia.api.signature.certval.ValidationInfoResolver;

namespace tr.gov.galrebex.renvevik.raldevia.api.cmssignature.validation
{
	public class SignatureValidator : java.lang.Object
	{
		private static readonly org.slf4j.Logger Log;
		/// <summary>
		/// Checkers from the latest verify call; reassigned on each call, including the nested
		/// calls made for counter-signers.
		/// </summary>
		private List checkers;
		/// <summary>
		/// Searched for the signer and counter-signer certificates and passed to checkers; empty
		/// until setCertificates replaces it.
		/// </summary>
		private List certificates;
		private List crls;
		private List ocsps;
		private static readonly java.lang.Boolean TrueValue;
		private static readonly java.lang.Long OneDayInSeconds;
		private static readonly java.lang.Boolean FalseValue;
		/// <summary>
		/// Parsed once in the constructor; its inner signed data goes into every checker's
		/// parameter map.
		/// </summary>
		internal BaseSignedData SignedData;
		private byte[] contentInfo;
		/// <summary>
		/// Filled once by the static constructor and read by index, both as parameter-map keys and
		/// as message texts.
		/// </summary>
		internal static readonly string[] Texts;

		/// <summary>
		/// Calling any static member first runs the static constructor, so this empty method makes
		/// Texts, Log and the default values ready.
		/// </summary>
		public static void Touch()
		{
		}

		public SignatureValidator(byte[] aContentInfo)
		{
			checkers = new ArrayList();
			certificates = new ArrayList();
			crls = new ArrayList();
			ocsps = new ArrayList();
			contentInfo = aContentInfo;
			SignedData = new BaseSignedData(aContentInfo);
		}

		/// <summary>
		/// Stores the given list reference itself, so later changes made by the caller are seen by
		/// verify.
		/// </summary>
		public virtual void setCertificates(List aCerts)
		{
			certificates = aCerts;
		}

		public virtual void setCRLs(List aCRLs)
		{
			crls = aCRLs;
		}

		public virtual void setOCSPs(List aOCSPs)
		{
			ocsps = aOCSPs;
		}

		/// <summary>
		/// Fills aSVR for aSigner and its counter-signers; throws CMSSignatureException when no
		/// signer certificate is found or the signature type is unknown.
		/// </summary>
		public virtual void verify(SignatureValidationResult aSVR, Signer aSigner, bool aIsCounterSigner, Map aParams)
		{
			ESignatureType type = aSigner.getType();
			// Receives the caller's aParams, so a flag that CollectCheckers writes there under
			// Texts[23] reaches the checkers through the putAll below.
			checkers = CollectCheckers(aSigner, aIsCounterSigner, type, aParams);
			ECertificate signerCertificate = FindSignerCertificate(certificates, aSigner.getSignerInfo().getSignerIdentifier(), aParams);
			// Stops before any checker runs, so aSVR gets no checker results in this case.
			if (signerCertificate == null)
			{
				throw new CMSSignatureException(Texts[4]);
			}
			CheckLicense(signerCertificate);
			// Order matters: the base entries go in first, the caller's entries then override
			// them, and defaults fill only missing or mistyped keys.
			HashMap parameters = new HashMap();
			parameters.put(Texts[0], signerCertificate);
			parameters.put(Texts[8], SignedData.getSignedData());
			parameters.put(Texts[5], certificates);
			parameters.put(Texts[10], crls);
			parameters.put(Texts[7], ocsps);
			parameters.put(Texts[9], contentInfo);
			if (aParams != null)
			{
				parameters.putAll(aParams);
			}
			SetDefaultParameters(parameters);
			// Read back from the map, so a certificate that the caller passed under Texts[0] wins
			// over the one found above.
			aSVR.setSignerCertificate((ECertificate)parameters.get(Texts[0]));
			// For the archive type, the three lists are replaced by those collected from the
			// signed data and signer, discarding earlier values, including any the caller
			// supplied.
			if (type == ESignatureType.obo)
			{
				SignedDataValidation validation = new SignedDataValidation();
				validation._fillCertRevocationLists(SignedData.getSignedData(), aSigner, aParams);
				parameters.put(Texts[5], validation.mCerts);
				parameters.put(Texts[10], validation.mCRLs);
				parameters.put(Texts[7], validation.mOCSPs);
				if (aSigner._checkIfSignerIsESAV3())
				{
					ATSHashIndexCollector collector = new ATSHashIndexCollector();
					collector.checkATSHashIndex(aSigner);
					List certs = validation.mCerts;
					List revocationLists = validation.mCRLs;
					List ocspResponses = validation.mOCSPs;
					// Drops items already covered by the archive-timestamp hash index, so checkers
					// see only the remainder; this edits the collected lists in place.
					certs.removeAll((Collection)collector.Certificates);
					revocationLists.removeAll((Collection)collector.Crls);
					ocspResponses.removeAll((Collection)collector.BasicOcspResponses);
					parameters.put(Texts[5], certs);
					parameters.put(Texts[10], revocationLists);
					parameters.put(Texts[7], ocspResponses);
				}
			}
			// Every checker runs even after a failure, so aSVR gets all results; once one fails,
			// allPassed stays false.
			bool allPassed = true;
			Iterator iterator = checkers.iterator();
			while (iterator.hasNext())
			{
				Checker checker = (Checker)iterator.next();
				// All checkers share this one map, so an entry that a checker writes is visible to
				// the checkers after it.
				checker.setParameters(parameters);
				CheckerResult checkerResult = new CheckerResult();
				bool passed = checker.check(aSigner, checkerResult);
				aSVR.addCheckResult(checkerResult);
				if (allPassed)
				{
					allPassed = passed;
				}
			}
			// Read after the checks; a status preset by VerifyCounterSigner from the parent picks
			// one of the first two branches.
			Types.Signature_Status status = aSVR.getSignatureStatus();
			// A preset odi stays odi whatever the checkers report, and an extra ocq result is
			// appended.
			if (status == Types.Signature_Status.odi)
			{
				aSVR.setSignatureStatus(Types.Signature_Status.odi);
				aSVR.setDescription(Texts[6]);
				aSVR.getCheckerResults().add(CreateResult(Types.CheckerResult_Status.ocq));
			}
			else if (status == Types.Signature_Status.odj)
			{
				// A preset odj holds only if every checker passed; otherwise the status drops to
				// odi and ApplyCertificateStatus may derive it again.
				aSVR.getCheckerResults().add(CreateResult(Types.CheckerResult_Status.ocq));
				if (allPassed)
				{
					aSVR.setSignatureStatus(Types.Signature_Status.odj);
					aSVR.setDescription(Texts[6]);
				}
				else
				{
					aSVR.setSignatureStatus(Types.Signature_Status.odi);
					ApplyCertificateStatus(aSVR);
				}
			}
			else if (allPassed)
			{
				// Validation state is set only on the all-passed path, before the status becomes
				// odh.
				DetermineValidationState(aSVR);
				aSVR.setSignatureStatus(Types.Signature_Status.odh);
			}
			else
			{
				aSVR.setSignatureStatus(Types.Signature_Status.odi);
				ApplyCertificateStatus(aSVR);
			}
			// Runs after the parent's status is final, so each counter-signer can inherit it.
			List counterSigners = aSigner.getCounterSigners();
			Iterator counterIterator = counterSigners.iterator();
			while (counterIterator.hasNext())
			{
				Signer counterSigner = (Signer)counterIterator.next();
				VerifyCounterSigner(aSigner, counterSigner, aSVR, parameters);
			}
		}

		/// <summary>
		/// Each level builds on an earlier list: obk, for example, gives the four basic checkers,
		/// plus SignatureTimeStampAttrChecker, plus the two refs-values match checkers, which makes
		/// 7; obl adds one more for 8.
		/// </summary>
		private ArrayList CreateCheckersForType(ESignatureType type)
		{
			ArrayList basic = new ArrayList();
			basic.add(new CryptoChecker());
			basic.add(new MessageDigestAttrChecker());
			basic.add(new SigningCertificateAttrChecker());
			basic.add(new CertificateChecker());
			if (type == ESignatureType.obd)
			{
				return basic;
			}
			ArrayList explicitPolicy = new ArrayList();
			explicitPolicy.addAll(basic);
			if (type == ESignatureType.obe)
			{
				return explicitPolicy;
			}
			ArrayList timeStamped = new ArrayList();
			timeStamped.addAll(basic);
			timeStamped.add(new SignatureTimeStampAttrChecker());
			if (type == ESignatureType.obf)
			{
				return timeStamped;
			}
			ArrayList complete = new ArrayList();
			complete.addAll(timeStamped);
			if (type == ESignatureType.obg)
			{
				return complete;
			}
			ArrayList extendedType1 = new ArrayList();
			extendedType1.addAll(complete);
			extendedType1.add(new CAdES_C_TimeStampAttrChecker());
			if (type == ESignatureType.obh)
			{
				return extendedType1;
			}
			ArrayList extendedType2 = new ArrayList();
			extendedType2.addAll(complete);
			extendedType2.add(new TimeStampedCertsCrlsRefsAttrChecker());
			if (type == ESignatureType.obi)
			{
				return extendedType2;
			}
			ArrayList extendedLong = new ArrayList();
			extendedLong.addAll(complete);
			extendedLong.add(new RevocationRefsValuesMatchChecker());
			extendedLong.add(new CertificateRefsValuesMatchChecker());
			if (type == ESignatureType.obk)
			{
				return extendedLong;
			}
			ArrayList extendedLongType1 = new ArrayList();
			extendedLongType1.addAll(extendedLong);
			extendedLongType1.add(new CAdES_C_TimeStampAttrChecker());
			if (type == ESignatureType.obl)
			{
				return extendedLongType1;
			}
			ArrayList extendedLongType2 = new ArrayList();
			extendedLongType2.addAll(extendedLong);
			extendedLongType2.add(new TimeStampedCertsCrlsRefsAttrChecker());
			if (type == ESignatureType.obm)
			{
				return extendedLongType2;
			}
			// Starts from the basic list rather than the time-stamped one, and wraps the reference
			// and archive checkers into two CheckAllChecker groups with different flags.
			ArrayList archive = new ArrayList();
			archive.addAll(basic);
			ArrayList referenceCheckers = new ArrayList();
			referenceCheckers.add(new CAdES_C_TimeStampAttrChecker());
			referenceCheckers.add(new TimeStampedCertsCrlsRefsAttrChecker());
			archive.add(new CheckAllChecker(referenceCheckers, false));
			ArrayList archiveCheckers = new ArrayList();
			archiveCheckers.add(new ArchiveTimeStampAttrChecker());
			archiveCheckers.add(new ArchiveTimeStampV2AttrChecker());
			archiveCheckers.add(new ArchiveTimeStampV3AttrChecker());
			archive.add(new CheckAllChecker(archiveCheckers, true));
			if (type == ESignatureType.obo)
			{
				return archive;
			}
			// Any type not matched above ends here.
			throw new CMSSignatureException(Texts[11]);
		}

		/// <summary>
		/// Extends the type's checker list using the signer's own attributes and the caller's
		/// parameters, which may be null.
		/// </summary>
		internal virtual List CollectCheckers(Signer signer, bool isCounterSigner, ESignatureType type, Map parameters)
		{
			ArrayList result = CreateCheckersForType(type);
			// The content-type attribute is checked only for a top-level signer, never for a
			// counter-signer.
			if (!isCounterSigner)
			{
				result.add(new ContentTypeAttrChecker());
			}
			if (signer.getType() == ESignatureType.obo)
			{
				if (signer._checkIfSignerIsESAV2())
				{
					result.add(new SignatureTimeStampAttrChecker());
					result.add(new RevocationRefsValuesMatchChecker());
					result.add(new CertificateRefsValuesMatchChecker());
				}
				else
				{
					// For a non-ESAv2 archive signer, the timestamp checker is added only when nov
					// is present, and the match pair only when both nos and nou are present.
					if (signer.getUnsignedAttribute(AttributeOIDs.nov).size() > 0)
					{
						result.add(new SignatureTimeStampAttrChecker());
					}
					if (signer.getUnsignedAttribute(AttributeOIDs.nos).size() > 0 && signer.getUnsignedAttribute(AttributeOIDs.nou).size() > 0)
					{
						result.add(new RevocationRefsValuesMatchChecker());
						result.add(new CertificateRefsValuesMatchChecker());
					}
					else if (signer.getUnsignedAttribute(AttributeOIDs.noo).size() == 0 && signer.getUnsignedAttribute(AttributeOIDs.nop).size() == 0)
					{
						// When neither noo nor nop is present, Texts[23] is set to true in the
						// caller's map; with a null map nothing is recorded.
						if (parameters != null)
						{
							parameters.put(Texts[23], java.lang.Boolean.valueOf(true));
						}
					}
				}
			}
			if (signer.getSignedAttribute(AttributeOIDs.npf).size() > 0)
			{
				result.add(new SignaturePolicyChecker());
			}
			if (signer.isTurkishprofile())
			{
				// Skipped only when Texts[24] maps to Boolean TRUE; a null map or any other value
				// keeps the checker.
				if (parameters == null || !java.lang.Boolean.TRUE.equals(parameters.get(Texts[24])))
				{
					result.add(new TurkishProfileAttributesChecker());
				}
			}
			if (signer.getSignedAttribute(AttributeOIDs.npj).size() > 0)
			{
				result.add(new ContentTimeStampAttrChecker());
			}
			return result;
		}

		/// <summary>
		/// Returns the first certificate in certs that matches the identifier; otherwise falls back
		/// to ResolveSignerCertificate, which may return null.
		/// </summary>
		private ECertificate FindSignerCertificate(List certs, ESignerIdentifier identifier, Map parameters)
		{
			Iterator iterator = certs.iterator();
			while (iterator.hasNext())
			{
				ECertificate certificate = (ECertificate)iterator.next();
				if (identifier.isEqual(certificate))
				{
					return certificate;
				}
			}
			return ResolveSignerCertificate(identifier, parameters);
		}

		/// <summary>
		/// When the license reports isTL for Product14, the signer's lowercased common name must
		/// contain Texts[12], or a RuntimeException is thrown.
		/// </summary>
		private void CheckLicense(ECertificate certificate)
		{
			try
			{
				if (LicenseInfo.getInstance().isTL(LicenseInfo.Urunler.Product14))
				{
					string commonName = java.lang.String.instancehelper_toLowerCase(certificate.getSubject().getCommonNameAttribute());
					if (!commonName.Contains(Texts[12]))
					{
						throw new java.lang.RuntimeException(Texts[14]);
					}
				}
			}
			catch (LicenseException ex)
			{
				// A LicenseException is rethrown as a RuntimeException whose message is Texts[13]
				// followed by the original message.
				throw new java.lang.RuntimeException(Texts[13] + java.lang.Throwable.instancehelper_getMessage(ex));
			}
		}

		/// <summary>
		/// For each of three keys, a missing or mistyped value is replaced by a default: Texts[19]
		/// gets true, Texts[18] gets 86400, Texts[17] gets false. For example, a string under
		/// Texts[18] becomes 86400, while a Long 3600 is kept.
		/// </summary>
		private void SetDefaultParameters(Map parameters)
		{
			if (!parameters.containsKey(Texts[19]))
			{
				parameters.put(Texts[19], TrueValue);
				if (Log.isDebugEnabled())
				{
					Log.debug(Texts[22]);
				}
			}
			else if (!(parameters.get(Texts[19]) is java.lang.Boolean))
			{
				parameters.put(Texts[19], TrueValue);
				Log.debug(Texts[15]);
			}
			if (!parameters.containsKey(Texts[18]))
			{
				parameters.put(Texts[18], OneDayInSeconds);
				if (Log.isDebugEnabled())
				{
					Log.debug(Texts[16] + OneDayInSeconds + ".");
				}
			}
			else if (!(parameters.get(Texts[18]) is java.lang.Long))
			{
				parameters.put(Texts[18], OneDayInSeconds);
				Log.debug(Texts[20] + OneDayInSeconds + ".");
			}
			if (!parameters.containsKey(Texts[17]))
			{
				parameters.put(Texts[17], FalseValue);
				if (Log.isDebugEnabled())
				{
					Log.debug(Texts[16] + OneDayInSeconds + ".");
				}
			}
			else if (!(parameters.get(Texts[17]) is java.lang.Boolean))
			{
				parameters.put(Texts[17], FalseValue);
				Log.debug(Texts[21] + FalseValue + ".");
			}
		}

		/// <summary>
		/// Builds a synthetic result attributed to CheckResultHolder; verify passes only ocq, so
		/// its results carry the nxu message.
		/// </summary>
		private CheckerResult CreateResult(Types.CheckerResult_Status status)
		{
			CheckerResult result = new CheckerResult();
			result.setCheckerName(CMSSignatureI18n.getMsg(E_KEYS.nzh, new string[0]), ikvm.@internal.ClassLiteral<CheckResultHolder>.Value);
			result.setResultStatus(status);
			if (status == Types.CheckerResult_Status.ocp)
			{
				result.addMessage(new ValidationMessage(CMSSignatureI18n.getMsg(E_KEYS.nxv, new string[0])));
			}
			else
			{
				result.addMessage(new ValidationMessage(CMSSignatureI18n.getMsg(E_KEYS.nxu, new string[0])));
			}
			return result;
		}

		/// <summary>
		/// Any non-ocp result from a checker other than CertificateChecker sets odi at once, so
		/// only failures limited to CertificateChecker reach the certificate-status analysis below.
		/// </summary>
		private void ApplyCertificateStatus(SignatureValidationResult result)
		{
			Iterator iterator = result.getCheckerResults().iterator();
			while (iterator.hasNext())
			{
				CheckerResult checkerResult = (CheckerResult)iterator.next();
				if (checkerResult.getResultStatus() == Types.CheckerResult_Status.ocp)
				{
					continue;
				}
				if (checkerResult.getCheckerClass().equals(ikvm.@internal.ClassLiteral<CertificateChecker>.Value))
				{
					continue;
				}
				result.setSignatureStatus(Types.Signature_Status.odi);
				result.setDescription(Texts[6]);
				return;
			}
			CertificateStatusInfo statusInfo = result.getCertStatusInfo();
			// Without status info or validation history, there is nothing to judge, so the result
			// is odi.
			if (statusInfo == null || statusInfo.getValidationHistory() == null || statusInfo.getValidationHistory().size() == 0)
			{
				result.setSignatureStatus(Types.Signature_Status.odi);
				result.setDescription(Texts[6]);
				return;
			}
			// Only certificate status myc can give odj, depending on the path-validation history;
			// any other status gives odi.
			if (statusInfo.getCertificateStatus() == CertificateStatus.myc)
			{
				List history = statusInfo.getValidationHistory();
				bool valid = true;
				Iterator historyIterator = history.iterator();
				while (historyIterator.hasNext())
				{
					PathValidationRecord record = (PathValidationRecord)historyIterator.next();
					if (record.getResultCode() == PathValidationResult.mzx)
					{
						valid = true;
						continue;
					}
					valid = false;
				}
				if (valid)
				{
					result.setSignatureStatus(Types.Signature_Status.odj);
					result.setDescription(Texts[6]);
				}
				else
				{
					result.setSignatureStatus(Types.Signature_Status.odi);
					result.setDescription(Texts[6]);
				}
			}
			else
			{
				result.setSignatureStatus(Types.Signature_Status.odi);
				result.setDescription(Texts[6]);
			}
		}

		/// <summary>
		/// OCSP takes precedence over CRLs; with neither, the validation state is left unchanged.
		/// </summary>
		private void DetermineValidationState(SignatureValidationResult result)
		{
			CertificateStatusInfo statusInfo = result.getCertStatusInfo();
			Calendar signingTime = result.getSigningTime();
			List ocspInfos = statusInfo.getOCSPResponseInfoList();
			List crlInfos = statusInfo.getCRLInfoList();
			if (ocspInfos.size() != 0)
			{
				// Picks the response with the latest producedAt. For example, responses produced
				// at 10:00 and 12:00 give 12:00; against signing time 11:00 that is Mature.
				// Because after is strict, an equal time is Premature.
				OCSPResponseStatusInfo latestOcsp = (OCSPResponseStatusInfo)ocspInfos.get(0);
				for (int index = 1; index < ocspInfos.size(); index++)
				{
					if (((OCSPResponseStatusInfo)ocspInfos.get(index)).getOCSPResponse().getBasicOCSPResponse().getProducedAt().after(latestOcsp.getOCSPResponse().getBasicOCSPResponse().getProducedAt()))
					{
						latestOcsp = (OCSPResponseStatusInfo)ocspInfos.get(index);
					}
				}
				if (latestOcsp.getOCSPResponse().getBasicOCSPResponse().getProducedAt().after(signingTime))
				{
					result.setValidationState(ValidationState.MatureValue);
				}
				else
				{
					result.setValidationState(ValidationState.PrematureValue);
				}
				return;
			}
			if (crlInfos.size() == 0)
			{
				return;
			}
			// CRLs are judged the same way, by their latest thisUpdate compared with the signing
			// time.
			CRLStatusInfo latestCrl = (CRLStatusInfo)crlInfos.get(0);
			for (int index = 1; index < crlInfos.size(); index++)
			{
				if (((CRLStatusInfo)crlInfos.get(index)).getCRL().getThisUpdate().after(latestCrl.getCRL().getThisUpdate()))
				{
					latestCrl = (CRLStatusInfo)crlInfos.get(index);
				}
			}
			if (latestCrl.getCRL().getThisUpdate().after(signingTime))
			{
				result.setValidationState(ValidationState.MatureValue);
			}
			else
			{
				result.setValidationState(ValidationState.PrematureValue);
			}
		}

		/// <summary>
		/// Verifies one counter-signer against the parent's shared map and attaches its result to
		/// the parent's result.
		/// </summary>
		private void VerifyCounterSigner(Signer parentSigner, Signer counterSigner, SignatureValidationResult parentResult, Map parameters)
		{
			// The parent SignerInfo and the counter-signer certificate stay in the map after
			// return; the next counter-signer overwrites them.
			parameters.put(Texts[1], parentSigner.getSignerInfo());
			ECertificate certificate = FindSignerCertificate(certificates, counterSigner.getSignerInfo().getSignerIdentifier(), parameters);
			if (certificate == null)
			{
				throw new CMSSignatureException(Texts[4]);
			}
			parameters.put(Texts[0], certificate);
			try
			{
				// A caller-supplied archive time is kept; otherwise the ESAv2 time is preferred,
				// then the ESAv3 time. If both are null, no key is added.
				if (!parameters.containsKey(Texts[3]))
				{
					Calendar archiveTime = counterSigner.getESAv2Time();
					if (archiveTime == null)
					{
						archiveTime = counterSigner.getESAv3Time();
					}
					if (archiveTime != null)
					{
						parameters.put(Texts[3], archiveTime);
					}
				}
			}
			catch (tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException)
			{
				throw new CMSSignatureException(Texts[2]);
			}
			SignatureValidationResult counterResult = new SignatureValidationResult();
			// A non-odh parent status is preset, so a failed parent forces the counter result to
			// odi through verify's first branch.
			if (parentResult.getSignatureStatus() != Types.Signature_Status.odh)
			{
				counterResult.setSignatureStatus(parentResult.getSignatureStatus());
			}
			// verify copies this map into its own map, but CollectCheckers may still write
			// Texts[23] into this one.
			verify(counterResult, counterSigner, true, parameters);
			counterResult.setSignerCertificate(certificate);
			parentResult.addCounterSigValidationResult(counterResult);
			// Removed so that the next sibling counter-signer computes its own archive time.
			parameters.remove(Texts[3]);
		}

		/// <summary>
		/// Issuer and serial number take priority over the subject key identifier; an identifier
		/// with neither gives null without searching.
		/// </summary>
		private ECertificate ResolveSignerCertificate(ESignerIdentifier identifier, Map parameters)
		{
			CertificateSearchCriteria criteria = null;
			if (identifier.getIssuerAndSerialNumber() != null)
			{
				criteria = new CertificateSearchCriteria(identifier.getIssuerAndSerialNumber().getIssuer().stringValue(), identifier.getIssuerAndSerialNumber().getSerialNumber());
			}
			else if (identifier.getSubjectKeyIdentifier() != null)
			{
				criteria = new CertificateSearchCriteria(identifier.getSubjectKeyIdentifier());
			}
			if (criteria == null)
			{
				return null;
			}
			// Searches the certificates field rather than a passed-in list, and returns the first
			// hit or null.
			ValidationInfoResolver resolver = new ValidationInfoResolver();
			resolver.addCertificates(certificates);
			List found = resolver.resolve(criteria);
			if (found == null || found.size() == 0)
			{
				return null;
			}
			return (ECertificate)found.get(0);
		}

		/// <summary>
		/// XORs each character with a mask picked by index mod 5; index 7, for example, gives 7 mod
		/// 5 = 2, so mask 15. Applying it twice restores the input, and the result is interned.
		/// </summary>
		private static string Decode(string encoded)
		{
			char[] chars = encoded.ToCharArray();
			for (int index = 0; index < chars.Length; index++)
			{
				int mask;
				switch (index % 5)
				{
					case 0:
						mask = 117;
						break;
					case 1:
						mask = 54;
						break;
					case 2:
						mask = 15;
						break;
					case 3:
						mask = 5;
						break;
					default:
						mask = 15;
						break;
				}
				chars[index] = (char)(chars[index] ^ mask);
			}
			return string.Intern(new string(chars));
		}

		/// <summary>
		/// Decodes all 25 texts before creating the logger and the boxed defaults.
		/// </summary>
		static SignatureValidator()
		{
			string[] array = new string[25];
			array[0] = Decode("%i\\LH;\u007FABP6s]QF3\u007FLD[0");
			array[1] = Decode("%i_D]0x[Z\\<qA@]*\u007FAC@");
			array[2] = Decode("0D}j}UYlfz\u0007Sk%x\u001D_c`/\u0016^jfd\u001CXh%{\u001D_|%|\u001CQa`}UF}j{\u0010U{`kUTv%n\u001BO/D[&\u0016y6/\u001AD/k`\u0001");
			array[3] = Decode("%i_D]0x[ZJ&wPQF8s");
			array[4] = Decode("&_hkj\u0007\u0016L`}\u0001_ill\u0014Bj%l\u0014X{%m\u0010\u0016ijz\u001BR!");
			array[5] = Decode("%iNIC*uJW[<pFFN!s\\");
			array[6] = Decode("<[ud/1Yhwz\u0019Wadb\u0014Rf");
			array[7] = Decode("%iNIC*tNVF6i@F\\%i]@\\%yAVJ&");
			array[8] = Decode("%i\\LH;sKZK4bN");
			array[9] = Decode("%iLJA!sAQP<xIJP7o[@\\");
			array[10] = Decode("%iNIC*u]I\\");
			array[11] = Decode(" XDk`\u0002X/Vf\u0012Xnqz\u0007S/Qv\u0005S");
			array[12] = Decode("\u0001S|q");
			array[13] = Decode("9_|da\u0006\u0016dja\u0001D`izUTnvn\u0007_|lu[\u0016");
			array[14] = Decode(",Yz%g\u0014@j%{\u0010E{%c\u001CUjk|\u0010\u001A/|`\0\u0016ldaUYaivUC|`/\u0016S}qf\u0013_ld{\u0010E/qg\u0014B/f`\u001BBnla\u0006\u0016-qj\u0006B-%|\u0001DfkhU_a%l\u001A[bjaUXnhjUYi%l\u0010D{li\u001CUnqj");
			array[15] = Decode("%i[WZ&bPVF2xFKH!\u007FB@N!b]%\u007F\u0014Dnhj\u0001S}%g\u0014E/r}\u001AXh%{\u000CFj+_*b]P\\!i\\LH;\u007FAB[<{JD[!d/l|UEjq/\u0001Y/q}\0S!");
			array[16] = Decode("%iHWN6sPUJ'\u007F@A/\u0005W}db\u0010Bjw/\u001CE/k`\u0001\u0016|`{UTv%z\u0006S}+_*q]DL0i_@]<yK%f\u0006\u0016|`{UB`%");
			array[17] = Decode("%iFBA:dJZH'wL@");
			array[18] = Decode("%iHWN6sPUJ'\u007F@A");
			array[19] = Decode("%i[WZ&bPVF2xFKH!\u007FB@N!b]");
			array[20] = Decode("1sIDZ9bPB]4uJZ_0dFJKUFnwn\u0018S{`}U^nv/\u0002D`khUrJCN z[ZH'wL@P%s]L@1\u0016fv/\u0006S{%{\u001A\u0016");
			array[21] = Decode("1sIDZ9bPLH;y]@P2dNFJUFnwn\u0018S{`}U^nv/\u0002D`khUrJCN z[ZF2x@WJ*q]DL0\u0016fv/\u0006S{%{\u001A\u0016");
			array[22] = Decode("%i[WZ&bPVF2xFKH!\u007FB@N!b]%\u007F\u0014Dnhj\u0001S}%f\u0006\u0016aj{UEjq/\u0017O/p|\u0010D!UP!dZV[*eFBA<xHQF8sNQ['\u0016fv/\u0006S{%{\u001A\u0016{wz\u0010\u0018");
			array[23] = Decode("%iJVN#\u0005PDM:`JZJ&b");
			array[24] = Decode("%i_DK0ePVF2xNQZ's");
			Texts = array;
			Log = org.slf4j.LoggerFactory.getLogger(ikvm.@internal.ClassLiteral<SignatureValidator>.Value);
			TrueValue = java.lang.Boolean.valueOf(true);
			// 86400 seconds is 24 × 60 × 60, one day.
			OneDayInSeconds = java.lang.Long.valueOf(86400L);
			FalseValue = java.lang.Boolean.valueOf(false);
		}
	}
}
