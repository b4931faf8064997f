/*
 * Checks an encapsulated time stamp by running its encoded CMS content through
 * SignedDataValidation with a parameter table built from the context's validation config and all
 * the certificates, CRLs and OCSP responses the context holds. When a validation time is given it
 * is tried first; if that does not give ALL_VALID, the check is repeated at the time stamp's own
 * time. The outcome is mapped to a ValidationResult, and a fully valid result is also recorded in
 * the context.
 */
namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.validator
{
	using ikvm.extensions;
	using CertValidationData = tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.CertValidationData;
	using TimeStampValidationData = tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades.vrefs.TimeStampValidationData;
	using EParameters = tr.gov.galrebex.renvevik.raldevia.api.cmssignature.attribute.EParameters;
	using AllEParameters = tr.gov.galrebex.renvevik.raldevia.api.cmssignature.attribute.AllEParameters;
	using SignedDataValidation = tr.gov.galrebex.renvevik.raldevia.api.cmssignature.validation.SignedDataValidation;
	using SignedDataValidationResult = tr.gov.galrebex.renvevik.raldevia.api.cmssignature.validation.SignedDataValidationResult;
	using SignedData_Status = tr.gov.galrebex.renvevik.raldevia.api.cmssignature.validation.SignedData_Status;
	using CmsSignatureValidationResult = tr.gov.galrebex.renvevik.raldevia.api.cmssignature.validation.SignatureValidationResult;
	using CertificateStatus = tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.CertificateStatus;
	using CertificateStatusInfo = tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.check.certificate.CertificateStatusInfo;
	using EncapsulatedTimeStamp = tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades.timestamp.EncapsulatedTimeStamp;
	using ValidationConfig = tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.config.ValidationConfig;
	using Context = tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.Context;
	using I18n = tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.util.I18n;
	using LoggerFactory = org.slf4j.LoggerFactory;
	using Exception = java.lang.Exception;
	using Object = java.lang.Object;
	using ArrayList = java.util.ArrayList;
	using Calendar = java.util.Calendar;
	using Hashtable = java.util.Hashtable;
	using Iterator = java.util.Iterator;
	using List = java.util.List;

	public class EncapsulatedTimeStampValidator : Object
	{
		private const string VerifyErrorMessage = "Verify error";
		private const string RevalidatingOnTimeStampTimeMessage = "sigValResultWithoutSigningTime is not valid or null";
		private const string VerifyErrorDetailKey = "";
		private const string ValidMessageKey = "";
		private const string VerifierTitleKey = "dss.verifier.title";
		private const string ValidOnTimeStampTimeMessage = "";
		private const string TimeStampValidMessage = "";

		/// <summary>
		/// Created once in the static constructor and shared by all instances.
		/// </summary>
		private static org.slf4j.Logger logger;

		static EncapsulatedTimeStampValidator()
		{
			logger = LoggerFactory.getLogger(ikvm.runtime.Util.getClassFromTypeHandle(typeof(EncapsulatedTimeStampValidator).TypeHandle));
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void InitializeStatics()
		{
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public EncapsulatedTimeStampValidator()
		{
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual ValidationResult verify(EncapsulatedTimeStamp aTimeStamp, Calendar validationTime)
		{
			ValidationResult vr = new ValidationResult(this.getClass());
			// These calls sit outside the try block, so an exception from encoding or config
			// lookup reaches the caller instead of becoming an IncompleteResult.
			byte[] timeStampData = aTimeStamp.getContentInfo().getEncoded();
			bool isValidationTimeNull = validationTime == null;
			Hashtable parameters = new Hashtable();
			ValidationConfig config = aTimeStamp.getContext().getConfig().getValidationConfig();
			try
			{
				parameters.put(EParameters.nrq, config.getCertValidationPolicies());
				SignedDataValidation sigVal = new SignedDataValidation();
				Context ctx = aTimeStamp.getContext();
				// Fresh lists are used so that the time stamp's own validation data can be
				// appended without changing the lists held by the context.
				List providedCerts = new ArrayList();
				List providedCRLs = new ArrayList();
				List providedOCSPs = new ArrayList();
				CertValidationData cvd = ctx.getValidationData();
				providedCerts.addAll(cvd.getCertificates());
				providedCRLs.addAll(cvd.getCrls());
				providedOCSPs.addAll(cvd.getOcspResponses());
				// Each TimeStampValidationData entry adds its certificates and revocation values;
				// an entry whose certificate or revocation values are null adds nothing for that
				// part.
				Iterator it = cvd.getTSValidationData().values().iterator();
				while (it.hasNext())
				{
					TimeStampValidationData tsVD = (TimeStampValidationData)it.next();
					if (tsVD.getCertificateValues() != null)
					{
						providedCerts.addAll(tsVD.getCertificateValues().getAllCertificates());
					}
					if (tsVD.getRevocationValues() != null)
					{
						providedCRLs.addAll(tsVD.getRevocationValues().getAllCRLs());
						providedOCSPs.addAll(tsVD.getRevocationValues().getAllOCSPResponses());
					}
				}
				parameters.put(EParameters.nrw, providedCerts);
				parameters.put(EParameters.nrx, providedCRLs);
				parameters.put(EParameters.nry, providedOCSPs);
				parameters.put(EParameters.nsc, new java.lang.Long(config.getGracePeriodInSeconds()));
				parameters.put(EParameters.nsd, new java.lang.Long(config.getLastRevocationPeriodInSeconds()));
				parameters.put(EParameters.nsj, java.lang.Boolean.valueOf(true));
				// Records whether the caller supplied a validation time, true only when
				// validationTime is non-null.
				parameters.put(AllEParameters.noa, java.lang.Boolean.valueOf(!isValidationTimeNull));
				SignedDataValidationResult sigValResultWithoutSigningTime = null;
				// A validation time is tried first; with no validation time this step is skipped
				// and the result stays null.
				if (!isValidationTimeNull)
				{
					parameters.put(EParameters.nsa, validationTime);
					sigValResultWithoutSigningTime = sigVal.verify(timeStampData, parameters);
				}
				bool validatOnSigningTime = false;
				// Falls back to the time stamp's own time when no earlier result exists or it was
				// not ALL_VALID, overwriting the nsa entry in the same parameter table.
				if (sigValResultWithoutSigningTime == null || sigValResultWithoutSigningTime.getSDStatus() != SignedData_Status.ALL_VALID)
				{
					logger.debug(RevalidatingOnTimeStampTimeMessage);
					parameters.put(EParameters.nsa, aTimeStamp.getTime());
					sigValResultWithoutSigningTime = sigVal.verify(timeStampData, parameters);
					validatOnSigningTime = true;
				}
				if (sigValResultWithoutSigningTime.getSDStatus() == SignedData_Status.ALL_VALID)
				{
					// Only a fully valid result is added to the context's time stamp validation
					// results; invalid ones are only reported.
					ctx.addTimestampValidationResult(sigValResultWithoutSigningTime);
					logger.debug(TimeStampValidMessage);
					// A warning means the caller's time failed and only the time stamp's time
					// passed. Example: with validationTime null, the first check is skipped,
					// validatOnSigningTime becomes true, but isValidationTimeNull is true, so the
					// result is ValidResult.
					ValidationResultType resultType = (validatOnSigningTime && !isValidationTimeNull) ? ValidationResultType.WarningResult : ValidationResultType.ValidResult;
					string message = validatOnSigningTime ? ValidOnTimeStampTimeMessage : I18n.translate(ValidMessageKey, new object[0]);
					vr.setStatus(resultType, I18n.translate(VerifierTitleKey, new object[0]), message, sigValResultWithoutSigningTime.toString());
					return vr;
				}
				else
				{
					// Reads only the first signed data validation result; the cast requires it to
					// be a CMS SignatureValidationResult.
					CmsSignatureValidationResult sigResult = (CmsSignatureValidationResult)sigValResultWithoutSigningTime.getSDValidationResults().get(0);
					CertificateStatusInfo certStatusInfo = sigResult.getCertStatusInfo();
					string message;
					// The detailed certificate message is used unless the status equals mxy, in
					// which case the signature's own description is used.
					if (certStatusInfo.getCertificateStatus() != CertificateStatus.mxy)
					{
						message = certStatusInfo.getDetailedMessage();
					}
					else
					{
						message = sigResult.getDescription();
					}
					vr.setStatus(ValidationResultType.InvalidResult, I18n.translate(VerifierTitleKey, new object[0]), message, sigValResultWithoutSigningTime.toString());
					return vr;
				}
			}
			catch (Exception e)
			{
				// Any exception from the checks above is logged and turned into an
				// IncompleteResult whose detail is the exception message.
				logger.error(VerifyErrorMessage, e);
				vr.setStatus(ValidationResultType.IncompleteResult, I18n.translate(VerifierTitleKey, new object[0]), I18n.translate(VerifyErrorDetailKey, new object[0]), e.getMessage());
			}
			// Reached only after the catch block, since both successful branches return earlier.
			return vr;
		}
	}
}
