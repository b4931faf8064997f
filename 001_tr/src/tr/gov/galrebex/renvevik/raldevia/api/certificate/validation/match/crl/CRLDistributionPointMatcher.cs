/*
 * Decides whether a CRL's issuing distribution point extension fits the certificate's CRL
 * distribution points extension, and returns true when either side lacks the data needed to
 * compare. The static constructor first runs the base class's static setup, then builds the
 * message table through Unscramble and creates the logger. _matchCRL reads those statics, so it
 * depends on that setup having finished. Distribution point names are compared either as full
 * general names or as a relative name appended to an issuer name.
 */
using ikvm.@internal;
using org.slf4j;
using tr.gov.galrebex.renvevik.raldevia.api.asn.x509;

namespace tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.match.crl
{
	public class CRLDistributionPointMatcher : CRLMatcher
	{
		private static Logger logger;

		private static string[] messages;

		static CRLDistributionPointMatcher()
		{
			CRLMatcher.InitStatics();
			messages = new string[]
			{
				Unscramble(""),
				Unscramble("")
			};
			logger = LoggerFactory.getLogger(ClassLiteral<CRLDistributionPointMatcher>.Value);
		}

		/// <summary>
		/// Each character is XORed with one of five keys chosen by its index modulo 5, so index 7
		/// uses the key for remainder 2 (111). The result is interned so equal results share one
		/// instance.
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
						key = 39;
						break;
					case 1:
						key = 58;
						break;
					case 2:
						key = 111;
						break;
					case 3:
						key = 106;
						break;
					default:
						key = 50;
						break;
				}
				chars[i] = (char)(chars[i] ^ key);
			}
			return string.Intern(new string(chars));
		}

		[System.Runtime.CompilerServices.SpecialName]
		public static void InitStatics2()
		{
		}
		public CRLDistributionPointMatcher()
		{
		}

		protected internal override bool _matchCRL(ECertificate aCertificate, ECRL aCRL)
		{
			EIssuingDistributionPoint issuingDistributionPoint = aCRL.getCRLExtensions().getIssuingDistributionPoint();
			bool result;
			// A CRL without an issuing distribution point is treated as covering every
			// certificate.
			if (issuingDistributionPoint == null)
			{
				CRLDistributionPointMatcher.logger.debug(CRLDistributionPointMatcher.messages[0]);
				result = true;
			}
			else
			{
				ECRLDistributionPoints cRLDistributionPoints = aCertificate.getExtensions().getCRLDistributionPoints();
				EDistributionPointName distributionPoint = issuingDistributionPoint.getDistributionPoint();
				// When the certificate has no distribution points, the CRL's point name is checked
				// against the CRL itself. A type 1 name must contain the CRL issuer; any other
				// type has its relative name appended to the CRL issuer and must then equal the
				// certificate issuer.
				if (cRLDistributionPoints == null)
				{
					CRLDistributionPointMatcher.logger.debug(CRLDistributionPointMatcher.messages[1]);
					if (distributionPoint != null)
					{
						if (distributionPoint.getType() == 1)
						{
							result = EGeneralNames.hasMatch(distributionPoint.getFullName(), aCRL.getIssuer());
						}
						else
						{
							// Cloning keeps appendRDN from altering the CRL's own issuer name.
							EName eName = aCRL.getIssuer().clone();
							eName.appendRDN(distributionPoint.getNameRelativeToCRLIssuer());
							result = eName.equals(aCertificate.getIssuer());
						}
					}
					else
					{
						result = true;
					}
				}
				else if (distributionPoint != null && cRLDistributionPoints.getCRLDistributionPointCount() != 0 && cRLDistributionPoints.getCRLDistributionPoint(0).getDistributionPoint() != null)
				{
					// The loop runs only when both sides carry names and the first certificate
					// point has one. Points without a name are skipped, and the first match
					// returns true at once.
					bool flag2 = false;
					for (int i = 0; i < cRLDistributionPoints.getCRLDistributionPointCount(); i++)
					{
						ECRLDistributionPoint cRLDistributionPoint = cRLDistributionPoints.getCRLDistributionPoint(i);
						EDistributionPointName distributionPoint2 = cRLDistributionPoint.getDistributionPoint();
						if (distributionPoint2 == null)
						{
							continue;
						}
						if (distributionPoint2.getType() == 1 && distributionPoint.getType() == 1)
						{
							flag2 = distributionPoint2.getFullName().equals(distributionPoint.getFullName());
						}
						else if (distributionPoint2.getType() == 2)
						{
							// A relative name on the certificate side is resolved against the
							// point's explicit CRL issuer if it has one, and otherwise against a
							// copy of the certificate issuer.
							EName eName2;
							if (cRLDistributionPoint.getCRLIssuer() != null)
							{
								eName2 = cRLDistributionPoint.getCRLIssuer();
							}
							else
							{
								eName2 = aCertificate.getIssuer().clone();
							}
							eName2.appendRDN(distributionPoint2.getNameRelativeToCRLIssuer());
							if (distributionPoint.getType() == 2)
							{
								EName eName3 = aCRL.getIssuer().clone();
								eName3.appendRDN(distributionPoint.getNameRelativeToCRLIssuer());
								flag2 = eName3.equals(eName2);
							}
							else
							{
								flag2 = EGeneralNames.hasMatch(distributionPoint.getFullName(), eName2);
							}
						}
						else
						{
							// This branch is reached when the certificate point is not relative
							// and the two names are not both full names. The CRL issuer plus the
							// CRL's relative name must then appear among the certificate point's
							// full names.
							EName eName3 = aCRL.getIssuer().clone();
							eName3.appendRDN(distributionPoint.getNameRelativeToCRLIssuer());
							flag2 = EGeneralNames.hasMatch(distributionPoint2.getFullName(), eName3);
						}
						if (flag2)
						{
							result = true;
							return result;
						}
					}
					// No point matched, so this yields false.
					result = flag2;
				}
				else
				{
					// The CRL is accepted when the CRL point has no name, the certificate lists no
					// points, or its first point has no name.
					result = true;
				}
			}
			return result;
		}
	}
}
