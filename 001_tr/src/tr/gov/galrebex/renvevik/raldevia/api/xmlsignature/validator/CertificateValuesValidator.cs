/*
 * Checks that the certificate values in a XAdES signature's unsigned properties match its complete
 * certificate references, compared by digest. validate reads the strict-references flag from the
 * signature's context configuration and checks only X-L and A signatures when that flag is set;
 * every other case is reported valid. The two counts must be equal, and each reference must match
 * a certificate by digest. Result texts come from the Messages table, which Decode builds once and
 * which I18n.translate then processes.
 */
using SignatureType = tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.definition.SignatureType;
using tr.gov.galrebex.renvevik.raldevia.api.asn.x509;
using tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions;
using tr.gov.galrebex.renvevik.raldevia.api.crypto.util;
using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades;
using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades.vrefs;
using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.util;

namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.validator
{
#pragma warning disable 1591

	public class CertificateValuesValidator : java.lang.Object, Validator
	{
		private static readonly string[] Messages =
		{
			Decode("s`\u001E4Pdu\u001B2Z+w\u00131A`r\\>Qwu$<Xv/\u0004<Xle"),
			"",
			Decode("s`\u001E4Pdu\u001B2Z+w\u00131A`r\\>Qwu$<Xv/\u00112Aku?4Gh`\u0006>\\"),
			Decode("s`\u001E4Pdu\u001B2Z+w\u00131A`r\\>Qwu$<Xv/\u001F4Gvh\u001C:bdm\u00078"),
			Decode("s`\u001E4Pdu\u001B2Z+b\u001A8Wn/\u00118FqW\u00131A`r")
		};

		/// <summary>
		/// Each character is XORed with a key chosen by its index modulo 5, so index 7 uses the
		/// case-2 key, 114; interning makes equal results share one instance.
		/// </summary>
		private static string Decode(string encoded)
		{
			char[] chars = encoded.ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				int key;
				switch (i % 5)
				{
					case 0:
						key = 5;
						break;
					case 1:
						key = 1;
						break;
					case 2:
						key = 114;
						break;
					case 3:
						key = 93;
						break;
					default:
						key = 52;
						break;
				}
				chars[i] = (char)(chars[i] ^ key);
			}
			return string.Intern(new string(chars));
		}

		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.ThrowsAttribute(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException" })]
		public virtual ValidationResult validate(XMLSignature aSignature, ECertificate aCertificate)
		{
			Context context = aSignature.getContext();
			bool strictReferences = context.getConfig().getValidationConfig().isForceStrictReferences();
			SignatureType sigType = aSignature.getSignatureType();
			// Signature types are compared by object identity, so only the exact XADES_X_L and
			// XADES_A constant instances qualify.
			if (strictReferences && ((object)sigType == (object)SignatureType.XADES_X_L || (object)sigType == (object)SignatureType.XADES_A))
			{
				CertificateValues certificateValues = aSignature.getQualifyingProperties().getUnsignedSignatureProperties().getCertificateValues();
				CompleteCertificateRefs certificateRefsRaldevia = aSignature.getQualifyingProperties().getUnsignedSignatureProperties().getCompleteCertificateRefs();
				// A count mismatch fails at once, before any digest is computed, and the result
				// carries no reference detail.
				if (certificateValues.getCertificateCount() != certificateRefsRaldevia.getCertificateReferenceCount())
				{
					return new ValidationResult(ValidationResultType.InvalidResult, I18n.translate(Messages[4], new object[0]), I18n.translate(Messages[2], new object[0]), (string)null, java.lang.Object.instancehelper_getClass(this));
				}

				java.util.List certificatesInValues = certificateValues.getAllCertificates();
				for (int i = 0; i < certificateRefsRaldevia.getCertificateReferenceCount(); i++)
				{
					CertID certID = certificateRefsRaldevia.getCertificateReference(i);
					bool founded = false;
					// The search runs again over all certificate values for each reference, and
					// the first matching certificate ends it.
					java.util.Iterator iterator = certificatesInValues.iterator();
					while (iterator.hasNext())
					{
						ECertificate cert = (ECertificate)(object)iterator.next();
						try
						{
							// The digest algorithm comes from the reference itself, so each
							// reference is checked with its own algorithm against the
							// certificate's encoded form.
							byte[] digest = DigestUtil.digest(certID.getDigestMethod().getAlgorithm(), cert.getEncoded());
							if (java.util.Arrays.equals(certID.getDigestValue(), digest))
							{
								founded = true;
								break;
							}
						}
						catch (CryptoException ex)
						{
							// A digest failure aborts validation by throwing, with the crypto
							// exception passed along, instead of returning an invalid result.
							throw new XMLSignatureException(Messages[1], new object[] { ex });
						}
					}

					if (!founded)
					{
						// The first reference without a match ends validation, and its string form
						// becomes the detail that identifies it.
						return new ValidationResult(ValidationResultType.InvalidResult, I18n.translate(Messages[4], new object[0]), I18n.translate(Messages[3], new object[0]), certID.toString(), ikvm.@internal.ClassLiteral<XMLSignature>.Value);
					}
				}
			}

			return new ValidationResult(ValidationResultType.ValidResult, I18n.translate(Messages[4], new object[0]), I18n.translate(Messages[0], new object[0]), (string)null, java.lang.Object.instancehelper_getClass(this));
		}

		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual string getName()
		{
			// The runtime class name is used, so a subclass reports its own name.
			return java.lang.Object.instancehelper_getClass(this).getName();
		}

		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public CertificateValuesValidator()
		{
		}
	}

#pragma warning restore 1591
}
