/*
 * Checks a delta CRL and returns a CRLStatusInfo recording the outcome. First the check system
 * validates the delta CRL itself. Then the find system locates the CRL issuer's certificate, and
 * the check system verifies the CRL against that issuer. The static constructor builds the log
 * message table and the logger before any check runs.
 */
using System;

namespace tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.check.deltacrl
{
	
	using ECertificate = tr.gov.galrebex.renvevik.raldevia.api.asn.x509.ECertificate;
	using ECRL = tr.gov.galrebex.renvevik.raldevia.api.asn.x509.ECRL;
	using CRLStatus = tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.check.crl.CRLStatus;
	using CRLStatusInfo = tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.check.crl.CRLStatusInfo;
	using ikvm.@internal;
	using Logger = org.slf4j.Logger;
	using LoggerFactory = org.slf4j.LoggerFactory;
using java.util;


    public class DeltaCRLController : java.lang.Object
	{
		private static Logger logger;

        public static void Initialize()
        {
        }

        /// <summary>
        /// Without a list argument, Certificates starts as an empty ArrayList rather than null.
        /// </summary>
        public DeltaCRLController()
        {
            Certificates = new java.util.ArrayList();
        }
		
		/// <summary>
		/// Each failing step returns at once: a failed delta-CRL check sets ngp, and a missing
		/// issuer sets ngo. Only a passing issuer check sets ngn; if that check fails, the status
		/// is whatever the constructor and the check calls left.
		/// </summary>
		public virtual CRLStatusInfo check(ValidationSystem aValidationSystem, ECRL aCRL)
		{
			CRLStatusInfo crlStatusInfo = new CRLStatusInfo(aCRL);
			string crlName = aCRL.getIssuer().stringValue();
			if (logger.isDebugEnabled())
				logger.debug(crlName + Messages[3]);

			FindSystem findSystem = aValidationSystem.getFindSystem();
			CheckSystem checkSystem = aValidationSystem.getCheckSystem();
			if (checkSystem.checkDeltaCRL(aCRL, crlStatusInfo) != PathValidationResult.mzr)
			{
				logger.error(crlName + Messages[1]);
				crlStatusInfo.setCRLStatus(CRLStatus.ngp);
				return crlStatusInfo;
			}

			if (logger.isDebugEnabled())
				logger.debug(crlName + Messages[4]);

			// The certificate order is saved, set to -1 for the issuer search, and then restored,
			// so later constraint checks see the caller's value again.
			long previousOrder = checkSystem.getConstraintCheckParam().getCertificateOrder();
			checkSystem.getConstraintCheckParam().setCertificateOrder(-1);
			ECertificate issuerCertificate = findSystem.findCRLIssuerCertificate(aValidationSystem, crlStatusInfo);
			checkSystem.getConstraintCheckParam().setCertificateOrder(previousOrder);

			if (issuerCertificate == null)
			{
				logger.error(crlName + Messages[2]);
				crlStatusInfo.setCRLStatus(CRLStatus.ngo);
				return crlStatusInfo;
			}

			// The constraint parameter passed here is the one just restored after the search.
			if (checkSystem.checkCRLIssuer(aValidationSystem.getCheckSystem().getConstraintCheckParam(), aCRL, issuerCertificate, crlStatusInfo) == PathValidationResult.mzr)
			{
				logger.debug(crlName + Messages[0]);
				crlStatusInfo.setCRLStatus(CRLStatus.ngn);
			}
			return crlStatusInfo;
		}
		
		/// <summary>
		/// The caller's list is assigned as is and is not copied.
		/// </summary>
		public DeltaCRLController(List/*<ECertificate>*/ aTrustedCertificates)
		{
			Certificates = aTrustedCertificates;
		}
		
		internal List/*<ECertificate>*/ Certificates;
		
		private static string[] Messages;

		static DeltaCRLController()
		{
			Messages = new string[]
			{
				Decode("qj\u0014dY=$U\0O8<\u0014DI#%YU\u001C65WEN=9"),
				Decode("qj\u0014tY:pGIPq;[NH#?XLY#9\u0014SS#%ZLI"),
				Decode("qj\u0014sU=p]MF0<UY]?pGEN%9RIW0pVUP$>UM]5š"),
				Decode("q9GSI4\"XU\u001C\"9X\0W>>@RS=¬\u0014Y]!šXA_0;"),
				Decode("qj\u0014dY=$U\0O8<\u0014KS?$FOP=5FI\u001C%1YAQ")
			};
			logger = LoggerFactory.getLogger(ClassLiteral<DeltaCRLController>.Value);
		}

		/// <summary>
		/// Each character is XORed with one of five keys picked by its position modulo 5. For
		/// example, position 7 gives 7 % 5 = 2 and so key 52. The result is interned.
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
						key = 81;
						break;
					case 1:
						key = 80;
						break;
					case 2:
						key = 52;
						break;
					case 3:
						key = 32;
						break;
					default:
						key = 60;
						break;
				}
				chars[i] = (char)(chars[i] ^ key);
			}
			return string.Intern(new string(chars));
		}
	}
}
