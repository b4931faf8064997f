/*
 * Checks a XAdES signature's CompleteCertificateRefs in both directions against the certificates
 * gathered during validation. validate reads the refs from the unsigned signature properties and
 * traces certificates out of the signature context's validation result with the shared
 * CertRevInfoExtractor. It first requires each CertID to match a certificate either there or among
 * some timestamp's traced certificates. It then requires each traced certificate to be matched by
 * a CertID, to equal the checked certificate, or to be a self-issued CA certificate. Every match
 * goes through the one CertificateCriteriaMatcher built in the constructor, and result texts come
 * from the z table filled by the static constructor.
 */
namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.validator
{
	public class CompleteCertificateRefsValidator : global::java.lang.Object, Validator
	{
		/// <summary>
		/// One matcher instance serves all three matching helpers; it is created in the constructor
		/// and never replaced.
		/// </summary>
		private global::tr.gov.galrebex.renvevik.raldevia.api.signature.certval.match.CertificateCriteriaMatcher certCriteriaMatcher;

		/// <summary>
		/// Used by validate for the signature's own status info and by doTraverseTimeStamps for
		/// each timestamp result; both are reduced to a UniqueCertRevInfo whose certificate list is
		/// searched.
		/// </summary>
		private global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.util.CertRevInfoExtractor certInfoExtractor;

		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		private static string[] z;

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void InitializeStatics()
		{
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.SignatureAttribute("(Ljava/util/List<Ltr/gov/galrebex/renvevik/raldevia/api/asn/x509/ECertificate;>;Ltr/gov/galrebex" +
			"/renvevik/raldevia/api/xmlsignature/model/xades/CertID;)Z")]
		private bool doTraverseCertificateList(global::java.util.List certificates, global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades.CertID certID)
		{
			// The CertID is turned into search criteria once, before the loop, and the same
			// criteria are tested against every certificate; an empty list returns false.
			global::tr.gov.galrebex.renvevik.raldevia.api.signature.certval.CertificateSearchCriteria _searchCriteria = certID.toSearchCriteria();
			global::java.util.Iterator iterator = certificates.iterator();
			while (iterator.hasNext())
			{
				global::tr.gov.galrebex.renvevik.raldevia.api.asn.x509.ECertificate eCertificate = (global::tr.gov.galrebex.renvevik.raldevia.api.asn.x509.ECertificate)iterator.next();
				if (certCriteriaMatcher.match(_searchCriteria, eCertificate))
				{
					return true;
				}
			}
			return false;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.SignatureAttribute("(Ljava/util/List<Ltr/gov/galrebex/renvevik/raldevia/api/cmssignature/validation/SignedDataVa" +
			"lidationResult;>;Ltr/gov/galrebex/renvevik/raldevia/api/xmlsignature/model/xades/CertID;" +
			")Z")]
		private bool doTraverseTimeStamps(global::java.util.List timestamps, global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades.CertID certID)
		{
			global::java.util.Iterator iterator = timestamps.iterator();
			while (iterator.hasNext())
			{
				global::tr.gov.galrebex.renvevik.raldevia.api.cmssignature.validation.SignedDataValidationResult signedDataValidationResult = (global::tr.gov.galrebex.renvevik.raldevia.api.cmssignature.validation.SignedDataValidationResult)iterator.next();
				// Each timestamp result is traced separately, and the loop stops at the first
				// timestamp whose certificates include a match, so later timestamps are not
				// examined.
				global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.util.UniqueCertRevInfo uniqueCertRevInfo = certInfoExtractor.trace(signedDataValidationResult);
				if (doTraverseCertificateList(uniqueCertRevInfo.getCertificates(), certID))
				{
					return true;
				}
			}
			return false;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private bool doAssumeComplete(global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades.vrefs.CompleteCertificateRefs certificateRefs, global::tr.gov.galrebex.renvevik.raldevia.api.asn.x509.ECertificate cert)
		{
			// Returns true as soon as any reference's criteria match cert, so the order of refs
			// only affects how long the search runs; with zero references it returns false.
			int _count = certificateRefs.getCertificateReferenceCount();
			for (int i = 0; i < _count; i++)
			{
				global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades.CertID certID = certificateRefs.getCertificateReference(i);
				global::tr.gov.galrebex.renvevik.raldevia.api.signature.certval.CertificateSearchCriteria _searchCriteria = certID.toSearchCriteria();
				if (certCriteriaMatcher.match(_searchCriteria, cert))
				{
					return true;
				}
			}
			return false;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public CompleteCertificateRefsValidator()
		{
			certCriteriaMatcher = new global::tr.gov.galrebex.renvevik.raldevia.api.signature.certval.match.CertificateCriteriaMatcher();
			certInfoExtractor = new global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.util.CertRevInfoExtractor();
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.ThrowsAttribute(new string[]
		{
			"tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException"
		})]
		public virtual ValidationResult validate(global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignature aSignature, global::tr.gov.galrebex.renvevik.raldevia.api.asn.x509.ECertificate aCertificate)
		{
			global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades.QualifyingProperties qualifyingProperties = aSignature.getQualifyingProperties();
			// A missing QualifyingProperties is handled like missing unsigned properties: the
			// method returns null instead of a ValidationResult, as it also does when
			// CompleteCertificateRefs is absent.
			global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades.UnsignedSignatureProperties unsignedSignatureProperties = (qualifyingProperties == null) ? null : qualifyingProperties.getUnsignedSignatureProperties();
			if (unsignedSignatureProperties == null)
			{
				return null;
			}
			global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades.vrefs.CompleteCertificateRefs completeCertificateRefs = unsignedSignatureProperties.getCompleteCertificateRefs();
			if (completeCertificateRefs == null)
			{
				return null;
			}
			global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.Context xmLContext = aSignature.getContext();
			// The certificates to compare come from the validation result already stored in the
			// signature's Context; this method reads that result rather than validating
			// certificates itself.
			global::tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.check.certificate.CertificateStatusInfo certificateStatuses = xmLContext.getValidationResult();
			global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.util.UniqueCertRevInfo certificateInfoCertificates = certInfoExtractor.trace(certificateStatuses);
			global::java.util.List certificates = certificateInfoCertificates.getCertificates();
			// First pass: every reference must be found. Example: with refs A, B, C, if A matches
			// a context certificate, both loops continue; if B matches only a timestamp
			// certificate, both loops also continue; if C matches neither, the method returns
			// invalid at once with C's text and the second pass never runs.
			for (int i = 0; i < completeCertificateRefs.getCertificateReferenceCount(); i++)
			{
				global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades.CertID certID = completeCertificateRefs.getCertificateReference(i);
				if (doTraverseCertificateList(certificates, certID))
				{
					continue;
				}
				// Timestamp validation results are fetched from the context again for each
				// reference that the main certificate list does not cover.
				if (doTraverseTimeStamps(xmLContext.getTimestampValidationResults(), certID))
				{
					continue;
				}
				return new ValidationResult(global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.ValidationResultType.InvalidResult, global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.util.I18n.translate(z[3], new object[0]), global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.util.I18n.translate(z[2], new object[0]), certID.toString(), global::ikvm.@internal.ClassLiteral<global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignature>.Value);
			}
			// The second pass walks only the context's certificates, not the timestamp
			// certificates, so timestamp certificates never need their own reference.
			global::java.util.Iterator iterator = certificates.iterator();
			while (iterator.hasNext())
			{
				global::tr.gov.galrebex.renvevik.raldevia.api.asn.x509.ECertificate eCertificate = (global::tr.gov.galrebex.renvevik.raldevia.api.asn.x509.ECertificate)iterator.next();
				if (doAssumeComplete(completeCertificateRefs, eCertificate))
				{
					continue;
				}
				// The certificate passed in as aCertificate is exempt, so it need not appear among
				// the refs.
				if (((global::tr.gov.galrebex.renvevik.raldevia.api.asn.BaseASNWrapper)aCertificate).equals(eCertificate))
				{
					continue;
				}
				// A CA certificate that is self-issued is also allowed without a reference. Both
				// conditions must hold, so a self-issued certificate that is not a CA still fails.
				if (eCertificate.isCACertificate() && eCertificate.isSelfIssued())
				{
					continue;
				}
				return new ValidationResult(global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.ValidationResultType.InvalidResult, global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.util.I18n.translate(z[3], new object[0]), global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.util.I18n.translate(z[1], new object[0]), eCertificate.toString(), global::java.lang.Object.instancehelper_getClass(this));
			}
			// Reached only when every reference matched and every context certificate was
			// referenced or exempt; the fourth argument is null because no single item is
			// reported.
			return new ValidationResult(global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.ValidationResultType.ValidResult, global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.util.I18n.translate(z[3], new object[0]), global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.util.I18n.translate(z[0], new object[0]), null, global::java.lang.Object.instancehelper_getClass(this));
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual string getName()
		{
			// Uses the runtime class, so a subclass reports its own simple name.
			return global::java.lang.Object.instancehelper_getClass(this).getSimpleName();
		}

		static CompleteCertificateRefsValidator()
		{
			// Built once when the class is initialized, before any validate call can index the
			// table.
			z = new string[]
			{
				Decode("O* D@X?%BJ\u00179)KAK.\"NAJe/HVM\u0019)KW\u0017=-AM]"),
				Decode("O* D@X?%BJ\u00179)KAK.\"NAJe/HVM\u0019)KW\u0017&%^WP%+nAK?"),
				Decode("O* D@X?%BJ\u00179)KAK.\"NAJe/HVM\u0019)KW\u0017.4YVX\u0008)_P"),
				Decode("O* D@X?%BJ\u0017($HGRe/HVM\u0019)KW")
			};
		}

		/// <summary>
		/// Each character is XORed with one of five keys chosen by its position modulo 5, so the
		/// key sequence repeats every five characters. The resulting string is interned before it
		/// is returned.
		/// </summary>
		private static string Decode(string text)
		{
			char[] chars = text.ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				int key;
				switch (i % 5)
				{
				case 0:
					key = 57;
					break;
				case 1:
					key = 75;
					break;
				case 2:
					key = 76;
					break;
				case 3:
					key = 45;
					break;
				default:
					key = 36;
					break;
				}
				chars[i] = (char)(chars[i] ^ key);
			}
			return string.Intern(new string(chars));
		}
	}
}
