/*
 * Decides whether the CRL was issued by the party responsible for the certificate's revocation
 * status. If any of the certificate's distribution points names an explicit CRL issuer, the first
 * such point alone settles the result and requires an indirect CRL. Otherwise the certificate and
 * CRL issuers must be equal. The logger and message are set in the static constructor before use.
 */
using ikvm.@internal;
using java.util;
using org.slf4j;
using tr.gov.galrebex.renvevik.raldevia.api.asn.x509;

namespace tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.match.crl
{
	public class CRLIssuerMatcher : CRLMatcher
	{
		private static Logger logger;

		private static string message;

		static CRLIssuerMatcher()
		{
			CRLMatcher.InitStatics();
			message = Unscramble("");
			logger = LoggerFactory.getLogger(ClassLiteral<CRLIssuerMatcher>.Value);
		}

		private static string Unscramble(string text)
		{
			char[] chars = text.ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				int key;
				switch (i % 5)
				{
					case 0:
						key = 73;
						break;
					case 1:
						key = 102;
						break;
					case 2:
						key = 94;
						break;
					case 3:
						key = 117;
						break;
					default:
						key = 70;
						break;
				}
				chars[i] = (char)(chars[i] ^ key);
			}
			return string.Intern(new string(chars));
		}

		[System.Runtime.CompilerServices.SpecialName]
		public static void InitStatics4()
		{
		}
		public CRLIssuerMatcher()
		{
		}

		protected internal override bool _matchCRL(ECertificate aCertificate, ECRL aCRL)
		{
			ECRLDistributionPoints cRLDistributionPoints = aCertificate.getExtensions().getCRLDistributionPoints();
			// Only the first point that carries a CRL issuer is examined, because both branches
			// under it return.
			if (cRLDistributionPoints != null)
			{
				CRLIssuerMatcher.logger.debug(CRLIssuerMatcher.message);
				for (int i = 0; i < cRLDistributionPoints.getCRLDistributionPointCount(); i++)
				{
					ECRLDistributionPoint cRLDistributionPoint = cRLDistributionPoints.getCRLDistributionPoint(i);
					if (cRLDistributionPoint.getCRLIssuer() != null)
					{
						if (!aCRL.isIndirectCRL())
						{
							return false;
						}
						EName cRLIssuer = cRLDistributionPoint.getCRLIssuer();
						// Besides equal issuer names, the point's address type must be
						// AddressType.kih.
						return cRLIssuer != null && cRLDistributionPoint.getAddressType() == AddressType.kih && cRLIssuer.equals(aCRL.getIssuer());
					}
				}
			}
			if (aCertificate.getIssuer().equals(aCRL.getIssuer()))
			{
				// A self-issued certificate is refused when the CRL's authority key identifier
				// equals the certificate's own subject key identifier, because that CRL is signed
				// by the certificate's own key. If either identifier is missing, the CRL is
				// accepted.
				if (!aCertificate.isSelfIssued())
				{
					return true;
				}
				EAuthorityKeyIdentifier authorityKeyIdentifier = aCRL.getCRLExtensions().getAuthorityKeyIdentifier();
				ESubjectKeyIdentifier subjectKeyIdentifier = aCertificate.getExtensions().getSubjectKeyIdentifier();
				if (authorityKeyIdentifier != null && subjectKeyIdentifier != null && Arrays.equals(authorityKeyIdentifier.getKeyIdentifier(), subjectKeyIdentifier.getValue()))
				{
					return false;
				}
				return true;
			}
			return false;
		}
	}
}
