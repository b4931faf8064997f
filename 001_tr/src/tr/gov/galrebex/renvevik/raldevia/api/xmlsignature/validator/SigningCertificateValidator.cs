/*
 * Checks that the certificate passed to validate is the one named by the signature's signed
 * SigningCertificate property. The first CertID of that property is compared with the certificate
 * in three steps: issuer name, then serial number, then digest of the encoded certificate. The
 * first mismatch ends the check with an invalid result. Every ValidationResult carries a title and
 * a message looked up through I18n.translate from messageKeys, which the static constructor builds
 * with Unmask.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;

#pragma warning disable 1591

namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.validator
{
	public class SigningCertificateValidator : global::java.lang.Object, global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.validator.Validator
	{
		/// <summary>
		/// Always takes the first CertID and ignores any further entries. For an empty list, get(0)
		/// is out of range, and the List contract makes it throw IndexOutOfBoundsException.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Ljava/util/List<Ltr/gov/galrebex/renvevik/raldevia/api/xmlsignature/model/xades/CertID;>;)Ltr/gov/galrebex/renvevik/raldevia/api/xmlsignature/model/xades/CertID;")]
		private global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades.CertID SelectCertId(global::java.util.List certIds)
		{
			return (global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades.CertID)certIds.get(0);
		}

		/// <summary>
		/// Returns null, not a result, when the signature has no qualifying properties. It returns
		/// an InvalidResult with messageKeys[3] when the signed properties or the
		/// SigningCertificate property is absent.
		/// </summary>
		[Throws(new string[]
		{
			"tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException"
		})]
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		public virtual ValidationResult validate(global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignature aSignature, global::tr.gov.galrebex.renvevik.raldevia.api.asn.x509.ECertificate aCertificate)
		{
			global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades.QualifyingProperties qualifyingProperties = aSignature.getQualifyingProperties();
			if (qualifyingProperties == null)
			{
				return null;
			}
			global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades.SignedProperties signedProperties = qualifyingProperties.getSignedProperties();
			if (signedProperties != null)
			{
				global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades.SignedSignatureProperties signatureProperties = signedProperties.getSignedSignatureProperties();
				global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades.SigningCertificate signingCertificate = signatureProperties.getSigningCertificate();
				if (signingCertificate != null)
				{
					logger.debug(messageKeys[6]);
					global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades.CertID certId = SelectCertId(signingCertificate.getCertIDListCopy());
					DigestMethod digestMethod = certId.getDigestMethod();
					string expectedIssuer = certId.getX509IssuerName();
					// Only the actual issuer is normalized, and the CertID name is compared as
					// stored with case-sensitive equality, so the stored name must already be in
					// the form normalize produces.
					string actualIssuer = global::tr.gov.galrebex.renvevik.raldevia.api.common.util.LDAPDNUtil.normalize(aCertificate.getIssuer().stringValue());
					if (!global::java.lang.String.instancehelper_equals(actualIssuer, expectedIssuer))
					{
						// The message arguments are the expected issuer, then the actual issuer.
						string issuerMessage = global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.util.I18n.translate(messageKeys[2], new object[] { expectedIssuer, actualIssuer });
						logger.warn(issuerMessage);
						return new ValidationResult(ValidationResultType.InvalidResult, global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.util.I18n.translate(messageKeys[5], new object[0]), issuerMessage, null, global::java.lang.Object.instancehelper_getClass(this));
					}
					global::java.math.BigInteger expectedSerial = certId.getX509SerialNumber();
					global::java.math.BigInteger actualSerial = aCertificate.getSerialNumber();
					// BigInteger equals compares numeric values, and a null expectedSerial gives
					// false, which leads to an invalid result.
					if (!actualSerial.equals(expectedSerial))
					{
						// Here the actual serial is passed before the expected one.
						string serialMessage = global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.util.I18n.translate(messageKeys[4], new object[] { actualSerial, expectedSerial });
						logger.warn(serialMessage);
						return new ValidationResult(ValidationResultType.InvalidResult, global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.util.I18n.translate(messageKeys[5], new object[0]), serialMessage, null, global::java.lang.Object.instancehelper_getClass(this));
					}
					// Hashes the certificate's encoded bytes with the CertID's own digest method.
					// Arrays.equals then requires the same length and every byte to be equal.
					byte[] digest = global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.util.KriptoUtil.digest(aCertificate.getEncoded(), digestMethod);
					if (!global::java.util.Arrays.equals(digest, certId.getDigestValue()))
					{
						string digestMessage = global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.util.I18n.translate(messageKeys[1], new object[0]);
						logger.warn(digestMessage);
						return new ValidationResult(ValidationResultType.InvalidResult, global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.util.I18n.translate(messageKeys[5], new object[0]), digestMessage, null, global::java.lang.Object.instancehelper_getClass(this));
					}
					// Reached only when issuer, serial and digest all match.
					return new ValidationResult(ValidationResultType.ValidResult, global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.util.I18n.translate(messageKeys[5], new object[0]), global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.util.I18n.translate(messageKeys[0], new object[0]), null, global::java.lang.Object.instancehelper_getClass(this));
				}
			}
			// Also reached when signed properties exist but carry no SigningCertificate.
			return new ValidationResult(ValidationResultType.InvalidResult, global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.util.I18n.translate(messageKeys[5], new object[0]), global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.util.I18n.translate(messageKeys[3], new object[0]), null, global::java.lang.Object.instancehelper_getClass(this));
		}

		/// <summary>
		/// Returns the simple name of the runtime class, so a subclass reports its own name.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string getName()
		{
			return global::java.lang.Object.instancehelper_getClass(this).getSimpleName();
		}

		private static global::org.slf4j.Logger logger;

		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		public SigningCertificateValidator()
		{
		}

		/// <summary>
		/// Read by fixed index: 0 is the success message, 1 digest mismatch, 2 issuer mismatch, 3
		/// missing signing certificate, 4 serial mismatch, 5 result title and 6 the debug log line.
		/// Reordering the seven entries changes every message.
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static string[] messageKeys;

		/// <summary>
		/// Uses the same cyclic XOR as SignatureTimeStampValidator.Unmask but with its own key.
		/// Index 6 uses key[6 % 5] = key[1] = 85, and the output is interned.
		/// </summary>
		private static string Unmask(string text)
		{
			int[] key = { 120, 85, 94, 97, 35 };
			char[] chars = text.ToCharArray();
			for (int index = 0; index < chars.Length; index++)
			{
				chars[index] = (char)(chars[index] ^ key[index % key.Length]);
			}
			return string.Intern(new string(chars));
		}

		/// <summary>
		/// Fills messageKeys, then logger. A static constructor completes before the first instance
		/// exists, so validate always sees both set.
		/// </summary>
		static SigningCertificateValidator()
		{
			global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.validator.SigningCertificateValidator.messageKeys = new string[]
			{
				Unmask("Xk\u0019D\u0019F\u0006KV\u007F\u001CDYB7\u001EJ_]ol;\u00088LR(>N\u0008'G需萵" +
				"먷匟\u0003"),
				Unmask("Xk\u0019D\u0019F\u0006KV\u007F\u0004@The;^F\u0015[0<]K@< \u0000XL\u0011+9[@]%<I_" +
				"Z"),
				Unmask(""),
				Unmask("\u000E42\u0008G\u0019!7\u000EMV&7\u0006M\u0011;9\"F\n!7\u0007J\u001B4*\u0004\r\u0016:*'L\r;:"),
				Unmask(""),
				Unmask(""),
				Unmask("")
			};
			global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.validator.SigningCertificateValidator.logger = global::org.slf4j.LoggerFactory.getLogger(global::ikvm.@internal.ClassLiteral<global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.validator.SigningCertificateValidator>.Value);
		}
	}
}
