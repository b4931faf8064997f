/*
 * Checks that a certificate's extended key usage extension lists an object identifier taken from
 * the checker's parameters. CA, OCSP-signing and time-stamping certificates pass without that
 * test, and other certificates fail when the extension is absent or lacks the identifier. Each
 * outcome is recorded as a detail on the CertificateStatusInfo and also returned as a
 * PathValidationResult. The static constructor sets the parameter key and the message table that
 * _check and getCheckText read from.
 */
using com.garlabex.asn1j.runtime;
using IKVM.Attributes;
using org.slf4j;
using System;
using System.Runtime.Serialization;
using tr.gov.galrebex.renvevik.raldevia.api.asn.x509;
using tr.gov.galrebex.renvevik.raldevia.api.certificate.i18n;
using tr.gov.galrebex.renvevik.raldevia.api.common.bundle.cert;
using tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.check.certificate;
using tr.gov.galrebex.renvevik.raldevia.api.common.util;
#pragma warning disable 1591

namespace tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.check.certificate.self
{
	[Serializable]
	public class ExtendedKeyUsageOIDChecker : CertificateSelfChecker
	{
		[Modifiers(Modifiers.Static | Modifiers.Private | Modifiers.Final)]
		private static org.slf4j.Logger logger;
		
		[Modifiers(Modifiers.Static | Modifiers.Private | Modifiers.Final)]
		private static string oidParameterKey;
		
		[Modifiers(Modifiers.Static | Modifiers.Private | Modifiers.Final)]
		private static string[] decodedStrings;
		
		
		public static void InitializeStatics()
		{
		}
		
		
		public ExtendedKeyUsageOIDChecker()
		{
		}
		
		[HideFromJava]
		protected ExtendedKeyUsageOIDChecker(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
		
		/// <summary>
		/// The three exemptions are tested before the parameter is read, so an exempt certificate
		/// succeeds even when no OID parameter is configured.
		/// </summary>
		protected internal override PathValidationResult _check(CertificateStatusInfo aCertStatusInfo)
		{
			logger.debug(decodedStrings[3]);
			ECertificate eCertificate = aCertStatusInfo.getCertificate();
			if (eCertificate.isCACertificate())
			{
				logger.debug(decodedStrings[4]);
				aCertStatusInfo.addDetail(this, ExtendedKeyUsageResult.VALID, true);
				return PathValidationResult.VALIDATION_SUCCESS;
			}
			if (eCertificate.isOCSPSigningCertificate())
			{
				logger.debug(decodedStrings[1]);
				aCertStatusInfo.addDetail(this, ExtendedKeyUsageResult.VALID, true);
				return PathValidationResult.VALIDATION_SUCCESS;
			}
			if (eCertificate.isTimeStampingCertificate())
			{
				logger.debug(decodedStrings[2]);
				aCertStatusInfo.addDetail(this, ExtendedKeyUsageResult.VALID, true);
				return PathValidationResult.VALIDATION_SUCCESS;
			}
			string parameterAsString;
			// The parameter string is parsed by OIDUtil and wrapped as an ASN.1 identifier so it
			// can be compared with the extension's elements.
			Asn1ObjectIdentifier asn1ObjectIdentifier = new Asn1ObjectIdentifier(OIDUtil.parse((parameterAsString = mCheckParams.getParameterAsString(oidParameterKey))));
			EExtendedKeyUsage extendedKeyUsage = eCertificate.getExtensions().getExtendedKeyUsage();
			if (extendedKeyUsage == null)
			{
				// A missing extension gets its own result code, separate from the mismatch case
				// below.
				aCertStatusInfo.addDetail(this, ExtendedKeyUsageResult.NO_EXTENDED_KEY_USAGE, false);
				return PathValidationResult.VALIDATION_FAILURE;
			}
			if (!extendedKeyUsage.hasElement(asn1ObjectIdentifier))
			{
				// The mismatch detail uses ExtensionCheckStatus, not ExtendedKeyUsageResult like
				// the other outcomes.
				aCertStatusInfo.addDetail(this, ExtensionCheckStatus.INVALID_EXTENDED_KEY_USAGE, false);
				return PathValidationResult.VALIDATION_FAILURE;
			}
			aCertStatusInfo.addDetail(this, ExtendedKeyUsageResult.VALID, true);
			return PathValidationResult.VALIDATION_SUCCESS;
		}
		
		public override string getCheckText()
		{
			// Index 0 of the table is the message key passed to CertI18n for the check's display
			// text.
			return CertI18n.message(decodedStrings[0]);
		}
		
		
		static ExtendedKeyUsageOIDChecker()
		{
			// The base class is loaded before any static field here is set.
			CertificateSelfChecker.EnsureBaseLoaded();
			string[] array = new string[5];
			oidParameterKey = DecodeString("@\bK");
			array[0] = DecodeString("|$}Wji(dB|j9{Fmk$k\\hj8pVpn&j\\h`/{Qlc4");
			array[1] = DecodeString("`\"|S\u0003|\u0008HmJA\u0006\u000F`F]\u0015FeJL\0[f\r");
			array[2] = DecodeString("{\u0008Bfp[\0BsJA\u0006\u000F`F]\u0015FeJL\0[f\r");
			array[3] = DecodeString("j\u0019[fMK\u0004K#hJ\u0018\u000FVPN\u0006J#H@\u000F[qLC\u009D\u000FzB_ŐCb@N\n\u0001");
			array[4] = DecodeString("l \u000F`F]\u0015FeJL\0[f\r");
			decodedStrings = array;
			logger = LoggerFactory.getLogger(ikvm.@internal.ClassLiteral<ExtendedKeyUsageOIDChecker>.Value);
		}
		
		/// <summary>
		/// Each character is XORed with the key value for its position, and the result is interned.
		/// </summary>
		private static string DecodeString(string text)
		{
			char[] chars = text.ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				chars[i] = (char)(chars[i] ^ KeyAt(i));
			}
			return string.Intern(new string(chars));
		}
		
		/// <summary>
		/// The key repeats every five positions, so index 7 gives 7 % 5 = 2, which returns 47.
		/// </summary>
		private static int KeyAt(int index)
		{
			switch (index % 5)
			{
			case 0:
				return 47;
			case 1:
				return 97;
			case 2:
				return 47;
			case 3:
				return 3;
			default:
				return 35;
			}
		}
	}
}
