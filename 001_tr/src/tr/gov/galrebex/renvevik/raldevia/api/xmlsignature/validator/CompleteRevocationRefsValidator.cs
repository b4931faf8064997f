/*
 * Checks an XAdES signature's CompleteRevocationRefs property against the revocation data actually
 * used, in both directions. validate traces the CRLs and OCSP responses from the context's
 * certificate validation result with CertRevInfoExtractor. It first requires each of them to match
 * some reference in the property. It then requires each reference to match either that data or
 * data traced from a timestamp validation result. The CRL and OCSP criteria matchers built in the
 * constructor decide every match, and the first gap found ends validation.
 */
using tr.gov.galrebex.renvevik.raldevia.api.asn.ocsp;
using tr.gov.galrebex.renvevik.raldevia.api.asn.x509;
using tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.check.certificate;
using tr.gov.galrebex.renvevik.raldevia.api.cmssignature.validation;
using tr.gov.galrebex.renvevik.raldevia.api.signature.certval;
using tr.gov.galrebex.renvevik.raldevia.api.signature.certval.match;
using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature;
using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades;
using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades.vrefs;
using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.util;

namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.validator
{
    public class CompleteRevocationRefsValidator : java.lang.Object, Validator {
		/// <summary>
		/// Fills Keys once, before first use; validate reads entries by fixed index, so the array
		/// order must stay as built here.
		/// </summary>
		static CompleteRevocationRefsValidator()
		{
			string[] array = new string[8];
			array[0] = Decode("Wxxl\u000B@m}j\u0001\u000Fkqc\nS|zf\nR7f`\u0019s|rvALpgv\u0006O~");
			array[1] = Decode("Wxxl\u000B@m}j\u0001\u000Fz|`\u000CJ7f`\u0019Nzuq\u0006NwF`\tR");
			array[2] = Decode("bKX%U\u0001");
			array[3] = Decode("nZGU");
			array[4] = Decode("Wxxl\u000B@m}j\u0001\u000Fkqc\nS|zf\nR7f`\u0019s|rvADa`w\u000E");
			array[5] = Decode("Wxxl\u000B@m}j\u0001\u000Fkqc\nS|zf\nR7f`\u0019s|rvAWxxl\u000B");
			array[6] = Decode("bKX");
			array[7] = Decode("nZGUO\u001B9");
			CompleteRevocationRefsValidator.Keys = array;
		}
		/// <summary>
		/// XORs each character with a key that cycles every five positions (33, 25, 20, 5, 111);
		/// for example, index 7 gives 7 % 5 = 2, so key 20. Applying the same XOR again restores
		/// the input, and interning lets equal results share one string instance.
		/// </summary>
		private static string Decode(string value)
		{
			char[] chars = value.ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				int key;
				switch (i % 5)
				{
				case 0:
					key = 33;
					break;
				case 1:
					key = 25;
					break;
				case 2:
					key = 20;
					break;
				case 3:
					key = 5;
					break;
				default:
					key = 111;
					break;
				}
				chars[i] = (char)(chars[i] ^ key);
			}
			return string.Intern(new string(chars));
		}
		/// <summary>
		/// The extractor and both matchers are created here and reused by every lookup helper and
		/// by validate.
		/// </summary>
		public CompleteRevocationRefsValidator()
		{
			this.CertRev = new CertRevInfoExtractor();
			this.OCSPCriteriaMatcher = new OCSPResponseCriteriaMatcher();
			this.CRLCriteriaMatcher = new CRLCriteriaMatcher();
		}
		/// <summary>
		/// Turns each CRL reference into search criteria and returns on the first match. With zero
		/// CRL references in the property this returns false, so any CRL in the validation data
		/// then fails the check.
		/// </summary>
		private bool isCRLReferenced(CompleteRevocationRefs refs, ECRL crl)
		{
			for (int i = 0; i < refs.getCRLReferenceCount(); i++)
			{
				CRLReference aCrlRef = refs.getCRLReference(i);
				CRLSearchCriteria searchCriteria = aCrlRef.toSearchCriteria();
				if (this.CRLCriteriaMatcher.match(searchCriteria, crl))
				{
					return true;
				}
			}
			return false;
		}
		/// <summary>
		/// Same first-match scan as the CRL overload, over the OCSP references; with no OCSP
		/// references it returns false.
		/// </summary>
		private bool isOCSPReferenced(CompleteRevocationRefs refs, EOCSPResponse ocsp)
		{
			for (int i = 0; i < refs.getOCSPReferenceCount(); i++)
			{
				OCSPReference aOcspRef = refs.getOCSPReference(i);
				OCSPSearchCriteria searchCriteria = aOcspRef.toSearchCriteria();
				if (this.OCSPCriteriaMatcher.match(searchCriteria, ocsp))
				{
					return true;
				}
			}
			return false;
		}
		/// <summary>
		/// Reverse direction: one reference against a list of responses, with the criteria built
		/// once outside the loop; an empty list gives false.
		/// </summary>
		private bool isOCSPReferenced(java.util.List ocsps, OCSPReference aOcspRef)
		{
			OCSPSearchCriteria searchCriteria = aOcspRef.toSearchCriteria();
			java.util.Iterator iterator = ocsps.iterator();
			while (iterator.hasNext())
			{
				EOCSPResponse ocsp = (EOCSPResponse)iterator.next();
				if (this.OCSPCriteriaMatcher.match(searchCriteria, ocsp))
				{
					return true;
				}
			}
			return false;
		}
		/// <summary>
		/// Lets a reference be satisfied by revocation data used for a timestamp rather than for
		/// the signer's chain. Each timestamp result is traced again on every call, and an empty
		/// list gives false.
		/// </summary>
		private bool isOCSPReferencedByTimestamps(java.util.List svdrs, OCSPReference aOcspRef)
		{
			java.util.Iterator iterator = svdrs.iterator();
			while (iterator.hasNext())
			{
				SignedDataValidationResult svdr = (SignedDataValidationResult)iterator.next();
				UniqueCertRevInfo uciri = this.CertRev.trace(svdr);
				if (this.isOCSPReferenced(uciri.getOcspResponses(), aOcspRef))
				{
					return true;
				}
			}
			return false;
		}
		/// <summary>
		/// CRL counterpart of the OCSP list scan; the criteria are built once and the method
		/// returns on the first matching CRL.
		/// </summary>
		private bool isCRLReferenced(java.util.List crls, CRLReference aCrlRef)
		{
			CRLSearchCriteria searchCriteria = aCrlRef.toSearchCriteria();
			java.util.Iterator iterator = crls.iterator();
			while (iterator.hasNext())
			{
				ECRL crl = (ECRL)iterator.next();
				if (this.CRLCriteriaMatcher.match(searchCriteria, crl))
				{
					return true;
				}
			}
			return false;
		}
		/// <summary>
		/// Traces each timestamp result's CRLs in turn and stops at the first one that satisfies
		/// the reference.
		/// </summary>
		private bool isCRLReferencedByTimestamps(java.util.List svdrs, CRLReference aCrlRef)
		{
			java.util.Iterator iterator = svdrs.iterator();
			while (iterator.hasNext())
			{
				SignedDataValidationResult svdr = (SignedDataValidationResult)iterator.next();
				UniqueCertRevInfo uciri = this.CertRev.trace(svdr);
				if (this.isCRLReferenced(uciri.getCrls(), aCrlRef))
				{
					return true;
				}
			}
			return false;
		}
		/// <summary>
		/// Returns null, rather than a result, when there are no qualifying or unsigned properties
		/// or no CompleteRevocationRefs, so the check does not apply to such signatures.
		/// </summary>
		public virtual ValidationResult validate(XMLSignature aSignature, ECertificate aCertificate)
		{
			QualifyingProperties qualifyingProperties = aSignature.getQualifyingProperties();
			UnsignedSignatureProperties unsignedSignatureProperties = (qualifyingProperties == null) ? null : qualifyingProperties.getUnsignedSignatureProperties();
			if (unsignedSignatureProperties == null)
			{
				return null;
			}
			CompleteRevocationRefs completeRevocationRefs = unsignedSignatureProperties.getCompleteRevocationRefs();
			if (completeRevocationRefs == null)
			{
				return null;
			}
			Context context = aSignature.getContext();
			// Every failure below carries this type: InvalidResult under forced strict references,
			// WarningResult otherwise. Success is always ValidResult.
			ValidationResultType validationResultType = context.getConfig().getValidationConfig().isForceStrictReferences() ? ValidationResultType.InvalidResult : ValidationResultType.WarningResult;
			CertificateStatusInfo validationResult = context.getValidationResult();
			// uciri holds the CRLs and OCSP responses gathered from the signer's certificate
			// validation result.
			UniqueCertRevInfo uciri = this.CertRev.trace(validationResult);
			// First pass: each CRL that was used must be referenced. The first unreferenced CRL
			// ends validation, with its text as the detail.
			java.util.Iterator crlIterator = uciri.getCrls().iterator();
			while (crlIterator.hasNext())
			{
				ECRL eCRL = (ECRL)crlIterator.next();
				java.lang.System.@out.println(CompleteRevocationRefsValidator.Keys[2] + eCRL);
				if (!this.isCRLReferenced(completeRevocationRefs, eCRL))
				{
					return new ValidationResult(validationResultType, I18n.translate(CompleteRevocationRefsValidator.Keys[1]), I18n.translate(CompleteRevocationRefsValidator.Keys[0], new object[]
					{
						CompleteRevocationRefsValidator.Keys[6]
					}), eCRL.ToString(), base.getClass());
				}
			}
			// Same pass for OCSP responses, passing Keys[3] rather than Keys[6] as the message
			// argument.
			java.util.Iterator ocspIterator = uciri.getOcspResponses().iterator();
			while (ocspIterator.hasNext())
			{
				EOCSPResponse eOCSPResponse = (EOCSPResponse)ocspIterator.next();
				java.lang.System.@out.println(CompleteRevocationRefsValidator.Keys[7] + eOCSPResponse);
				if (!this.isOCSPReferenced(completeRevocationRefs, eOCSPResponse))
				{
					return new ValidationResult(validationResultType, I18n.translate(CompleteRevocationRefsValidator.Keys[1]), I18n.translate(CompleteRevocationRefsValidator.Keys[0], new object[]
					{
						CompleteRevocationRefsValidator.Keys[3]
					}), eOCSPResponse.ToString(), base.getClass());
				}
			}
			// Second pass: each OCSP reference must match a response from the signer's data. Only
			// if that fails are the timestamp results traced.
			for (int i = 0; i < completeRevocationRefs.getOCSPReferenceCount(); i++)
			{
				OCSPReference aOCSPRef = completeRevocationRefs.getOCSPReference(i);
				if (!this.isOCSPReferenced(uciri.getOcspResponses(), aOCSPRef))
				{
					if (!this.isOCSPReferencedByTimestamps(context.getTimestampValidationResults(), aOCSPRef))
					{
						return new ValidationResult(validationResultType, I18n.translate(CompleteRevocationRefsValidator.Keys[1]), I18n.translate(CompleteRevocationRefsValidator.Keys[4]), aOCSPRef.ToString(), base.getClass());
					}
				}
			}
			// The CRL references are checked after the OCSP references, so when both kinds have
			// gaps the OCSP failure is the one reported.
			for (int j = 0; j < completeRevocationRefs.getCRLReferenceCount(); j++)
			{
				CRLReference aCRLRef = completeRevocationRefs.getCRLReference(j);
				if (!this.isCRLReferenced(uciri.getCrls(), aCRLRef))
				{
					if (!this.isCRLReferencedByTimestamps(context.getTimestampValidationResults(), aCRLRef))
					{
						return new ValidationResult(validationResultType, I18n.translate(CompleteRevocationRefsValidator.Keys[1]), I18n.translate(CompleteRevocationRefsValidator.Keys[4]), aCRLRef.ToString(), base.getClass());
					}
				}
			}
			// Reached only when neither pass found a gap. For example, two CRLs are used and both
			// are referenced, and the single OCSP reference is matched by a timestamp's data.
			return new ValidationResult(ValidationResultType.ValidResult, I18n.translate(CompleteRevocationRefsValidator.Keys[1]), I18n.translate(CompleteRevocationRefsValidator.Keys[5]), null, base.getClass());
		}
		/// <summary>
		/// Uses the runtime class, so a subclass reports its own simple name.
		/// </summary>
		public virtual string getName()
		{
			return base.getClass().getSimpleName();
		}
		private CertRevInfoExtractor CertRev;
		private OCSPResponseCriteriaMatcher OCSPCriteriaMatcher;
		private CRLCriteriaMatcher CRLCriteriaMatcher;
		private static readonly string[] Keys;
	}
}
