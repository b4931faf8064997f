/*
 * Decides a certificate's revocation status from an OCSP response that the parent system's find
 * system looks up through its initial source. _check fetches that response and has an
 * OCSPResponseController check it. It records the response info and a check detail on the
 * CertificateStatusInfo. It then maps the single response's certificate status and revocation time
 * to a RevokeCheckStatus. Everything depends on mParentSystem, inherited from RevocationChecker;
 * when it is null, no lookup happens and ngt is returned.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using ikvm.@internal;
using IKVM.Attributes;
using java.util;
using org.slf4j;
using tr.gov.galrebex.renvevik.raldevia.api.asn.ocsp;
using tr.gov.galrebex.renvevik.raldevia.api.asn.x509;
using tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.check.crl;
using tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.check.ocsp;
using tr.gov.galrebex.renvevik.raldevia.api.common.bundle.cert;

namespace tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.check.certificate.revocation
{
	[Serializable]
	public class RevocationFromInitialOCSPChecker : RevocationChecker
	{
		/// <summary>
		/// Shared by all instances and assigned once in the static constructor.
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static Logger logger;

		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static string debugMessage;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void DoNothing()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string getCheckText()
		{
			return CertI18n.message(CertI18n.oxt);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public RevocationFromInitialOCSPChecker()
		{
		}

		/// <summary>
		/// Returns ngt when there is no parent system, no response, a controller status other than
		/// nil, or a certificate status other than 1 or 2; only statuses 1 and 2 can yield ngv or
		/// ngu.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException" })]
		protected internal override RevokeCheckStatus _check(ECertificate aIssuerCertificate, CertificateStatusInfo aCertificateStatusInfo)
		{
			if (mParentSystem == null)
			{
				return RevokeCheckStatus.ngt;
			}
			ECertificate certificate = aCertificateStatusInfo.getCertificate();
			FindSystem findSystem = mParentSystem.getFindSystem();
			EOCSPResponse eOCSPResponse = findSystem.findOCSPResponseFromInitial(mParentSystem, aIssuerCertificate, aCertificateStatusInfo);
			if (eOCSPResponse == null)
			{
				logger.debug(debugMessage + certificate.getSubject().stringValue());
				// With no response there is no response info to attach, so the detail is built
				// directly from getCheckText and the nej status.
				aCertificateStatusInfo.addRevocationCheckDetail(new RevocationCheckResult(getCheckText(), RevocationFromOCSPChecker.RevocationFromOCSPCheckStatus.nej.getText(), RevocationFromOCSPChecker.RevocationFromOCSPCheckStatus.nej, RevokeCheckStatus.ngt));
				return RevokeCheckStatus.ngt;
			}
			OCSPResponseController oCSPResponseController = new OCSPResponseController();
			OCSPResponseStatusInfo responseStatusInfo = oCSPResponseController.check(mParentSystem, eOCSPResponse);
			// The response info is stored before its status is examined, so a response that fails
			// the controller check is still recorded.
			aCertificateStatusInfo.addOCSPResponseInfo(responseStatusInfo);
			ESingleResponse singleResponse = eOCSPResponse.getSingleResponse();
			// Only a response whose controller status is nil has its single response inspected;
			// any other status falls through to the nei detail below.
			if (responseStatusInfo.getOCSPResponseStatus() == OCSPResponseStatusInfo.OCSPResponseStatus.nil)
			{
				if (singleResponse.getCertificateStatus() == 1)
				{
					aCertificateStatusInfo.addRevocationCheckDetail(this, RevocationFromOCSPChecker.RevocationFromOCSPCheckStatus.nel, RevokeCheckStatus.ngv);
					return RevokeCheckStatus.ngv;
				}
				if (singleResponse.getCertificateStatus() == 2)
				{
					Calendar revocationTime = singleResponse.getRevocationTime();
					Calendar baseValidationTime = mParentSystem.getBaseValidationTime();
					// Strictly after: revocation on day 10 with validation time day 12 gives ngu
					// with date and reason; revocation on day 12 or later gives ngv.
					if (baseValidationTime.after(revocationTime))
					{
						RevocationStatusInfo revocationStatusInfo = new RevocationStatusInfo();
						revocationStatusInfo.setRevocationDate(singleResponse.getRevocationTime().getTime());
						revocationStatusInfo.setRevocationCause(singleResponse.getRevokationReason());
						aCertificateStatusInfo.setRevocationInfo(revocationStatusInfo);
						aCertificateStatusInfo.addRevocationCheckDetail(this, RevocationFromOCSPChecker.RevocationFromOCSPCheckStatus.nem, RevokeCheckStatus.ngu);
						return RevokeCheckStatus.ngu;
					}
					aCertificateStatusInfo.addRevocationCheckDetail(this, RevocationFromOCSPChecker.RevocationFromOCSPCheckStatus.nel, RevokeCheckStatus.ngv);
					return RevokeCheckStatus.ngv;
				}
			}
			// Reached for a non-nil controller status or a certificate status other than 1 or 2.
			aCertificateStatusInfo.addRevocationCheckDetail(this, RevocationFromOCSPChecker.RevocationFromOCSPCheckStatus.nei, RevokeCheckStatus.ngt);
			return RevokeCheckStatus.ngt;
		}

		static RevocationFromInitialOCSPChecker()
		{
			debugMessage = "";
			logger = LoggerFactory.getLogger(ClassLiteral<RevocationFromInitialOCSPChecker>.Value);
		}

		/// <summary>
		/// Deserialization constructor; all state is restored by the base class.
		/// </summary>
		[HideFromJava]
		protected RevocationFromInitialOCSPChecker(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
	}
}
