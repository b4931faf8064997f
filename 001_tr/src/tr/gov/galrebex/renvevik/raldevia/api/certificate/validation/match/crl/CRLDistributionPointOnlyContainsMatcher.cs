/*
 * Compares the CRL's issuing distribution point restrictions (only user certificates or only CA
 * certificates) with whether the certificate's basic constraints mark it as a CA. The static
 * constructor runs the base static setup, fills the message table and creates the logger before
 * _matchCRL can log with them. A certificate with no basic constraints extension counts as a
 * non-CA.
 */
using ikvm.@internal;
using org.slf4j;
using tr.gov.galrebex.renvevik.raldevia.api.asn.x509;

namespace tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.match.crl
{
	public class CRLDistributionPointOnlyContainsMatcher : CRLMatcher
	{
		private static Logger logger;

		private static string[] messages;

		static CRLDistributionPointOnlyContainsMatcher()
		{
			CRLMatcher.InitStatics();
			messages = new string[]
			{
				Unscramble(""),
				Unscramble(""),
				Unscramble("")
			};
			logger = LoggerFactory.getLogger(ClassLiteral<CRLDistributionPointOnlyContainsMatcher>.Value);
		}

		/// <summary>
		/// This uses the same character transform as the other matchers but with its own five keys,
		/// cycled by index modulo 5, so index 5 uses 113.
		/// </summary>
		private static string Unscramble(string text)
		{
			char[] chars = text.ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				int key;
				switch (i % 5)
				{
					case 0:
						key = 113;
						break;
					case 1:
						key = 102;
						break;
					case 2:
						key = 125;
						break;
					case 3:
						key = 120;
						break;
					default:
						key = 121;
						break;
				}
				chars[i] = (char)(chars[i] ^ key);
			}
			return string.Intern(new string(chars));
		}

		[System.Runtime.CompilerServices.SpecialName]
		public static void InitStatics3()
		{
		}
		public CRLDistributionPointOnlyContainsMatcher()
		{
		}

		protected internal override bool _matchCRL(ECertificate aCertificate, ECRL aCRL)
		{
			EIssuingDistributionPoint issuingDistributionPoint = aCRL.getCRLExtensions().getIssuingDistributionPoint();
			bool result;
			// No issuing distribution point means no scope restriction, so the CRL is accepted.
			if (issuingDistributionPoint == null)
			{
				CRLDistributionPointOnlyContainsMatcher.logger.debug(CRLDistributionPointOnlyContainsMatcher.messages[0]);
				result = true;
			}
			else
			{
				EBasicConstraints basicConstraints = aCertificate.getExtensions().getBasicConstraints();
				// A user-only CRL rejects a CA certificate, and a CA-only CRL rejects a non-CA. A
				// CRL that sets neither flag accepts both.
				if (basicConstraints != null && basicConstraints.isCA() && issuingDistributionPoint.isOnlyContainsUserCerts())
				{
					CRLDistributionPointOnlyContainsMatcher.logger.debug(CRLDistributionPointOnlyContainsMatcher.messages[1]);
					result = false;
				}
				else if ((basicConstraints == null || !basicConstraints.isCA()) && issuingDistributionPoint.isOnlyContainsCACerts())
				{
					CRLDistributionPointOnlyContainsMatcher.logger.debug(CRLDistributionPointOnlyContainsMatcher.messages[2]);
					result = false;
				}
				else
				{
					result = true;
				}
			}
			return result;
		}
	}
}
