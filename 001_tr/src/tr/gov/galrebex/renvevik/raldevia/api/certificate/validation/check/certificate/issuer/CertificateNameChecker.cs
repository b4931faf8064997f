/*
 * Checks, within certificate path validation, that a certificate's issuer name equals its issuer
 * certificate's subject name. _check rejects an empty issuer name, then an empty subject, then a
 * mismatch, each time logging an error, recording a false detail and returning nah; otherwise it
 * records a true detail and returns mzr. Its text comes from a static table built by Decode.
 */
using System;
using System.Runtime.Serialization;
using ikvm.@internal;
using org.slf4j;
using tr.gov.galrebex.renvevik.raldevia.api.asn.x509;
using tr.gov.galrebex.renvevik.raldevia.api.certificate;
using tr.gov.galrebex.renvevik.raldevia.api.certificate.i18n;
using tr.gov.galrebex.renvevik.raldevia.api.common.bundle.cert;

namespace tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.check.certificate.issuer
{
	[Serializable]
	public class CertificateNameChecker : IssuerChecker
	{
		public CertificateNameChecker()
		{
		}

		/// <summary>
		/// With both names empty, only the issuer test fires, so just the mzl detail is recorded.
		/// </summary>
		protected internal override PathValidationResult _check(IssuerCheckParameters aConstraintCheckParam, ECertificate aIssuerCertificate, ECertificate aCertificate, CertificateStatusInfo aCertStatusInfo)
		{
			EName name = aCertificate.getIssuer();
			if (name.stringValue().Length == 0)
			{
				CertificateNameChecker.logger.error(CertificateNameChecker.messages[3]);
				aCertStatusInfo.addDetail(this, NameCheckStatus.mzl, false);
				return PathValidationResult.nah;
			}
			EName subject = aIssuerCertificate.getSubject();
			if (subject.stringValue().Length == 0)
			{
				CertificateNameChecker.logger.error(CertificateNameChecker.messages[2]);
				aCertStatusInfo.addDetail(this, NameCheckStatus.mzm, false);
				return PathValidationResult.nah;
			}
			// Compares with EName.equals, not the string forms tested above.
			if (!name.equals(subject))
			{
				CertificateNameChecker.logger.error(CertificateNameChecker.messages[1] + name + CertificateNameChecker.messages[4] + subject + "'");
				aCertStatusInfo.addDetail(this, NameCheckStatus.mzo, false);
				return PathValidationResult.nah;
			}
			aCertStatusInfo.addDetail(this, NameCheckStatus.mzn, true);
			PathValidationResult result = PathValidationResult.mzr;
			return result;
		}

		public override string getCheckText()
		{
			return CertI18n.message(CertificateNameChecker.messages[0]);
		}

		protected CertificateNameChecker(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}

		/// <summary>
		/// XORs each character with one of five keys picked by index modulo 5, so index 7 gets key
		/// 34; the result is interned.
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
					key = 68;
					break;
				case 2:
					key = 34;
					break;
				case 3:
					key = 60;
					break;
				default:
					key = 124;
					break;
				}
				chars[i] = (char)(chars[i] ^ key);
			}
			return string.Intern(new string(chars));
		}

		/// <summary>
		/// Entries are used by index; entry 0 goes through CertI18n, the rest are logged as they
		/// stand.
		/// </summary>
		private static string[] messages = new string[]
		{
			Decode("V\u0001ph5C\ri}#K\u0005oy#N\u000Blh.J\u0008w"),
			Decode("V\t\u0002O\u0019w0KZ\u0015n%Qč\\v1@V\u0019f0\u000FO\u0019w0KZ\u0015n%\u0002U\u000Fv1GN\\l7KQ\u0010`6K\u001C\t|1ŽQ\t|+P\u0006\\\""),
			Decode("V!PH\u0015c-I]\u0018ddQI\u001Eo!AH\\d(CRō%=MW"),
			Decode("V!PH\u0015c-I]\u0018ddKO\u000Fp!P\u001C\u001Di%Lč\\|+I"),
			Decode("\"d\u000F\u001C[")
		};

		/// <summary>
		/// Static and shared by all instances; it is set after messages because static field
		/// initializers run in textual order.
		/// </summary>
		private static Logger logger = LoggerFactory.getLogger(ClassLiteral<CertificateNameChecker>.Value);
	}
}
