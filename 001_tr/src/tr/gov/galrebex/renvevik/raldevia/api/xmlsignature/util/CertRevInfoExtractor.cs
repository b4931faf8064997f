/*
 * Gathers a signature's certificates, together with the CRLs, delta CRLs and OCSP responses found
 * for them, into one UniqueCertRevInfo. The public trace for a validation result takes the first
 * signature that has certificate status info. The private trace climbs that certificate's signer
 * chain, then recurses into the signers of each CRL or OCSP response it recorded. The shared
 * UniqueCertRevInfo is both the result and the visited set that ends the walk.
 */
using System.Runtime.CompilerServices;
using tr.gov.galrebex.renvevik.raldevia.api.asn.x509;
using tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.check.certificate;
using tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.check.crl;
using tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.check.ocsp;
using tr.gov.galrebex.renvevik.raldevia.api.cmssignature.validation;
using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature;
using ArrayList = java.util.ArrayList;
using Iterator = java.util.Iterator;

namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.util
{
	public class CertRevInfoExtractor : java.lang.Object
	{
		/// <summary>
		/// Built once in the static constructor and thrown when trace gets a null validation
		/// result.
		/// </summary>
		private static readonly string NullValidationResultMessage;

		static CertRevInfoExtractor()
		{
			// Each character is XORed with the mask for its index before the string is made.
			char[] chars = "\0;r4\u001D\"\u001AHp\n7\u001FNzK1\u0013Ra\u00077VHgK-\u0003Mx".ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				chars[i] = (char)(chars[i] ^ MaskAt(i));
			}
			NullValidationResultMessage = string.Intern(new string(chars));
		}

		/// <summary>
		/// The masks repeat every five characters, so index 7 gets the mask for 7 % 5 = 2, which is
		/// 33.
		/// </summary>
		private static int MaskAt(int index)
		{
			switch (index % 5)
			{
			case 0:
				return 67;
			case 1:
				return 118;
			case 2:
				return 33;
			case 3:
				return 20;
			default:
				return 107;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void EnsureInitialized()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public CertRevInfoExtractor()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual UniqueCertRevInfo trace(CertificateStatusInfo anArg0)
		{
			// Each public call gets its own collector, so separate traces share no results.
			UniqueCertRevInfo uniqueCertRevInfo = new UniqueCertRevInfo();
			trace(anArg0, uniqueCertRevInfo);
			return uniqueCertRevInfo;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void trace(CertificateStatusInfo certificateStatusInfo, UniqueCertRevInfo uniqueCertRevInfo)
		{
			ECertificate certificate = certificateStatusInfo.getCertificate();
			ArrayList signingInfos = new ArrayList();
			CertificateStatusInfo signingCertificateInfo = certificateStatusInfo;
			Iterator it;
			// A certificate already in the set ends the climb, so a recursive call on a signer
			// that was already seen returns without doing anything.
			while (!uniqueCertRevInfo.getCertificates().contains(certificate))
			{
				uniqueCertRevInfo.add(certificate);

				it = signingCertificateInfo.getCRLInfoList().iterator();
				while (it.hasNext())
				{
					CRLStatusInfo crlStatusInfo = (CRLStatusInfo)it.next();
					if (crlStatusInfo.getCRLStatus() == CRLStatus.ngn)
					{
						uniqueCertRevInfo.add(crlStatusInfo.getCRL());
						// Signer infos are only queued here and traced after the climb ends.
						signingInfos.add(crlStatusInfo.getSigningCertficateInfo());
					}
				}

				it = signingCertificateInfo.getDeltaCRLInfoList().iterator();
				while (it.hasNext())
				{
					CRLStatusInfo crlStatusInfo = (CRLStatusInfo)it.next();
					if (crlStatusInfo.getCRLStatus() == CRLStatus.ngn)
					{
						uniqueCertRevInfo.add(crlStatusInfo.getCRL());
						signingInfos.add(crlStatusInfo.getSigningCertficateInfo());
					}
				}

				it = signingCertificateInfo.getOCSPResponseInfoList().iterator();
				while (it.hasNext())
				{
					OCSPResponseStatusInfo ocspResponseStatusInfo = (OCSPResponseStatusInfo)it.next();
					if (ocspResponseStatusInfo.getOCSPResponseStatus() == OCSPResponseStatusInfo.OCSPResponseStatus.nil)
					{
						uniqueCertRevInfo.add(ocspResponseStatusInfo.getOCSPResponse());
						signingInfos.add(ocspResponseStatusInfo.getSigningCertficateInfo());
					}
				}

				// A null signer info marks the top of the chain and ends the climb.
				signingCertificateInfo = signingCertificateInfo.getSigningCertficateInfo();
				if (signingCertificateInfo == null)
				{
					break;
				}
				certificate = signingCertificateInfo.getCertificate();
			}

			it = signingInfos.iterator();
			while (it.hasNext())
			{
				CertificateStatusInfo signingInfo = (CertificateStatusInfo)it.next();
				// Each recursive call writes into the same collector, and the check at the loop
				// head stops any certificate from being walked twice.
				trace(signingInfo, uniqueCertRevInfo);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual UniqueCertRevInfo trace(SignedDataValidationResult aSDVR)
		{
			if (aSDVR == null)
			{
				throw new XMLSignatureRuntimeException(NullValidationResultMessage);
			}
			Iterator it = aSDVR.getSDValidationResults().iterator();
			while (it.hasNext())
			{
				SignatureValidationResult signatureValidationResult = (SignatureValidationResult)it.next();
				// Only the first result that has status info is traced, and the rest are ignored.
				if (signatureValidationResult.getCertStatusInfo() != null)
				{
					CertificateStatusInfo certStatusInfo = signatureValidationResult.getCertStatusInfo();
					return trace(certStatusInfo);
				}
			}
			// Returns null rather than an empty collector when the list is empty or no result has
			// status info.
			return null;
		}
	}
}
