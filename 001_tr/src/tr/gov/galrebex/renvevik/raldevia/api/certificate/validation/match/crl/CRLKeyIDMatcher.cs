/*
 * Checks that the certificate's authority key identifier equals the one in the CRL. The test
 * applies only when the certificate's CRL issuer is its own issuer and no indirect CRL is
 * involved. In every other case, and whenever either identifier is missing, the CRL is accepted,
 * and a debug message is logged for the missing cases.
 */
using ikvm.@internal;
using org.slf4j;
using tr.gov.galrebex.renvevik.raldevia.api.asn;
using tr.gov.galrebex.renvevik.raldevia.api.asn.x509;

namespace tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.match.crl
{
	public class CRLKeyIDMatcher : CRLMatcher
	{
		private static Logger logger;

		private static string[] messages;

		static CRLKeyIDMatcher()
		{
			CRLMatcher.InitStatics();
			messages = new string[]
			{
				Unscramble("_Z\u00195\"sY\u0003 kr\u001B6\nK<]\u0005.o<X\u00123vu]\u001E\"ch^"),
				Unscramble("_Z\u00195\"sY\u0003 kr\u001B6\nK<]\u0005.o<x%\r")
			};
			logger = LoggerFactory.getLogger(ClassLiteral<CRLKeyIDMatcher>.Value);
		}

		/// <summary>
		/// Characters are XORed with five keys cycled by index modulo 5, so index 3 uses 65 and
		/// index 9 uses 2.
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
						key = 28;
						break;
					case 1:
						key = 59;
						break;
					case 2:
						key = 119;
						break;
					case 3:
						key = 65;
						break;
					default:
						key = 2;
						break;
				}
				chars[i] = (char)(chars[i] ^ key);
			}
			return string.Intern(new string(chars));
		}

		[System.Runtime.CompilerServices.SpecialName]
		public static void InitStatics5()
		{
		}
		public CRLKeyIDMatcher()
		{
		}

		protected internal override bool _matchCRL(ECertificate aCertificate, ECRL aCRL)
		{
			bool result;
			// When the CRL comes from an issuer other than the certificate's, its key identifier
			// is not expected to match, so the check is skipped.
			if (aCertificate.hasIndirectCRL())
			{
				result = true;
			}
			else if (!aCertificate.getCRLIssuer().equals(aCertificate.getIssuer()))
			{
				result = true;
			}
			else
			{
				EAuthorityKeyIdentifier authorityKeyIdentifier = aCertificate.getExtensions().getAuthorityKeyIdentifier();
				if (authorityKeyIdentifier == null)
				{
					CRLKeyIDMatcher.logger.debug(CRLKeyIDMatcher.messages[0]);
					result = true;
				}
				else
				{
					EAuthorityKeyIdentifier authorityKeyIdentifier2 = aCRL.getCRLExtensions().getAuthorityKeyIdentifier();
					if (authorityKeyIdentifier2 == null)
					{
						CRLKeyIDMatcher.logger.debug(CRLKeyIDMatcher.messages[1]);
						result = true;
					}
					else
					{
						result = authorityKeyIdentifier.equals(authorityKeyIdentifier2);
					}
				}
			}
			return result;
		}
	}
}
