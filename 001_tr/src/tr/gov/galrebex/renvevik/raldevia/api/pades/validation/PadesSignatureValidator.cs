/*
 * Verifies a PAdES signature by preparing the shared context of the underlying signature. It sets
 * whether embedded resources are used, the validation time, the certificates, CRLs and OCSP
 * responses from the document security store, and the PAdES flag. It then runs the underlying
 * verify. The PAdES checkers then run on the signature, and their details are merged into a
 * PadesSignatureValidationResult. The checker list is static and filled by the static constructor,
 * and each call adds its own revocation-matching checker to a copy of it. Settings written to the
 * context remain on that context object after the call returns.
 */
using System;
using IKVM.Attributes;
using tr.gov.galrebex.renvevik.raldevia.api.pades.core;
using tr.gov.galrebex.renvevik.raldevia.api.pades.util;
using tr.gov.galrebex.renvevik.raldevia.api.pades.validation.check;
using tr.gov.galrebex.renvevik.raldevia.api.signature;
using tr.gov.galrebex.renvevik.raldevia.api.signature.certval;
using org.slf4j;

namespace tr.gov.galrebex.renvevik.raldevia.api.pades.validation
{
	public class PadesSignatureValidator : global::java.lang.Object
	{
		private Logger logger;
		
		[Signature("Ljava/util/List<Ltr/gov/galrebex/renvevik/raldevia/api/pades/validation/PadesChecker;>;")]
		private static java.util.List padesCheckers;

		/// <summary>
		/// Decoded once in the static constructor: index 0 is the debug format and index 1 is the
		/// countersignature exception message.
		/// </summary>
		private static readonly string[] messages;
		
		public PadesSignatureValidator()
		{
			this.logger = global::org.slf4j.LoggerFactory.getLogger(ikvm.@internal.ClassLiteral<PadesSignatureValidator>.Value);
		}

		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.signature.SignatureException" })]
		public virtual SignatureValidationResult verify(PAdESSignature signature)
		{
			// Any countersignature makes verification fail with SignatureException before the
			// context is touched.
			if (signature.getCounterSignatures().size() > 0)
			{
				string message = PadesSignatureValidator.messages[1];
				throw new SignatureException(message);
			}
			// True when PAdESUtil.isPre reports the type is not before ES_XL. Only then may
			// certificate validation use resources found inside the signature.
			bool isLTorLTA = !tr.gov.galrebex.renvevik.raldevia.api.pades.util.PAdESUtil.isPre(signature.getSignatureType(), tr.gov.galrebex.renvevik.raldevia.api.signature.SignatureType.ES_XL);
			this.logger.debug(PadesSignatureValidator.messages[0], global::java.lang.Boolean.valueOf(isLTorLTA));
			Signature underlyingSignature = (Signature)signature.getUnderlyingObject();
			Context context = underlyingSignature.getContainer().getContext();
			context.getConfig().getCertificateValidationConfig().setValidateWithResourcesWithinSignature(isLTorLTA);
			ValidationInfoResolver validationInfoResolver = context.getValidationInfoResolver();
			// The resolver is created lazily and stored on the context, so later verifications on
			// the same context reuse it and whatever it has collected.
			if (validationInfoResolver == null)
			{
				validationInfoResolver = new ValidationInfoResolver();
				context.setValidationInfoResolver(validationInfoResolver);
			}
			java.util.Calendar time;
			// A timestamp signature that is not last is validated at the timestamp time of the
			// next entry in the container's signature list. The not-last test keeps index + 1
			// inside that list.
			if (signature.isTimestamp() && !signature.isLastSignature())
			{
				SignatureContainer container = signature.getContainer();
				int index = container.getSignatures().indexOf(signature);
				time = ((PAdESSignature)container.getSignatures().get(index + 1)).getTimeStampTime();
			}
			else
			{
				time = signature.getTimeStampTime();
				// If there is no timestamp, the signing-time attribute is used instead, and the
				// context is flagged so that validation knows its time came from signing time.
				if (global::java.lang.Object.ReferenceEquals(time, null))
				{
					time = signature.getSigningTimeAttrTime();
					context.setValidationTimeSigningTime(true);
				}
			}
			// If both times are null, the context keeps the validation time it already had.
			if (time != null)
			{
				context.setValidationTime(time);
			}
			DocSecurityStore securityStore = signature.getSecurityStore();
			// Certificates, CRLs and OCSP responses from the security store are added to the
			// resolver that certificate validation will use.
			if (securityStore != null)
			{
				validationInfoResolver.addCertificates(securityStore.getCertificates());
				validationInfoResolver.addCRLs(securityStore.getCRLs());
				validationInfoResolver.addOCSPResponses(securityStore.getOCSPResponses());
			}
			context.setPAdES(true);
			SignatureValidationResult signatureValidationResult = underlyingSignature.verify();
			// A failed non-last timestamp gets one retry at its own timestamp time. The retry's
			// result replaces the first result whatever its outcome.
			if (signatureValidationResult.getResultType() != ValidationResultType.SUCCESS && signature.isTimestamp() && !signature.isLastSignature())
			{
				context.setValidationTime(signature.getTimeStampTime());
				signatureValidationResult = underlyingSignature.verify();
			}
			// The static list is copied so that the per-call checker below does not pile up in it.
			java.util.List checkers = new java.util.ArrayList(PadesSignatureValidator.padesCheckers);
			// This checker is built from the certificate status of the final result, so it depends
			// on the retry above.
			checkers.add(new PadesProfileRevocationValueMatcherChecker(signatureValidationResult.getCertificateStatusInfo()));
			PadesSignatureValidationResult padesSignatureValidationResult = new PadesSignatureValidationResult(signatureValidationResult);
			java.util.Iterator it = checkers.iterator();
			while (it.hasNext())
			{
				PadesChecker padesChecker = (PadesChecker)it.next();
				ValidationResultDetail detail = padesChecker.check(signature);
				padesSignatureValidationResult.addDetail(detail);
			}
			return padesSignatureValidationResult;
		}

		/// <summary>
		/// Each call appends another set of these three checkers, and the static constructor
		/// already calls it once.
		/// </summary>
		public static void addPadesCheckers()
		{
			PadesSignatureValidator.padesCheckers.add(new SignatureTimeChecker());
			PadesSignatureValidator.padesCheckers.add(new TSDigestChecker());
			PadesSignatureValidator.padesCheckers.add(new PadesTurkishProfileAttributesChecker());
		}

		/// <summary>
		/// XORs each character with a key that repeats every five characters, then interns the
		/// result.
		/// </summary>
		private static string Decode(string text)
		{
			char[] chars = java.lang.String.instancehelper_toCharArray(text);
			for (int i = 0; i < chars.Length; i++)
			{
				chars[i] = (char)(chars[i] ^ "^_/tK"[i % 5]);
			}
			return java.lang.String.instancehelper_intern(new string(chars));
		}
		
		static PadesSignatureValidator()
		{
			PadesSignatureValidator.messages = new string[]
			{
				Decode("\b>C\u001D/?+JT<7+G\u001B>*\u007FI\u001D%::]\u0007q~$R"),
				Decode("")
			};
			// The list has to exist before addPadesCheckers runs, since that method adds to it.
			PadesSignatureValidator.padesCheckers = new java.util.ArrayList();
			PadesSignatureValidator.addPadesCheckers();
		}
	}
}
