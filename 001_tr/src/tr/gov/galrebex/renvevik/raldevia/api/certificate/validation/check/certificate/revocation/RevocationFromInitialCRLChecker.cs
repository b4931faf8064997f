/*
 * Decides a certificate's revocation status from the user's initial CRL set held by the parent
 * validation system. _check walks each CRL in that set and skips any that do not match the
 * certificate or fail the find system's CRL check. For each remaining CRL it looks up the
 * certificate's serial number in that CRL and in any delta CRL found for it. Across CRLs it builds
 * up whether the certificate's scope and all reason bits are covered by issuing distribution
 * points, and it stops early with ngv once both are covered. Each outcome is written to the
 * CertificateStatusInfo as revocation info plus a check detail.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using com.garlabex.asn1j.runtime;
using java.lang;
using java.util;
using tr.gov.galrebex.renvevik.raldevia.api.asn.x509;
using tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.check.crl;
using tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.find;
using tr.gov.galrebex.renvevik.raldevia.api.common.bundle.cert;
using tr.gov.galrebex.renvevik.raldevia.asn.x509;

namespace tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.check.certificate.revocation
{
	[Serializable]
	public class RevocationFromInitialCRLChecker : RevocationFromCRLChecker
	{
		/// <summary>
		/// Holds the two parameter names that _check reads from mCheckParams; the static
		/// constructor fills it once through Reveal.
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static readonly string[] z;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void InitializeStaticState()
		{
		}

		/// <summary>
		/// Scans the revoked entries in order, comparing the certificate's serial number with each
		/// entry's user certificate, and returns the first matching index; a null CRL or no match
		/// gives -1, which callers read as not listed.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private int FindRevokedIndex(ECRL aCRL, ECertificate aCertificate)
		{
			if (aCRL == null)
			{
				return -1;
			}
			for (int index = 0; index < aCRL.getSize(); index++)
			{
				ERevokedCertificateElement element = aCRL.getRevokedCerticateElement(index);
				if (aCertificate.getSerialNumber().equals(element.getUserCertificate()))
				{
					return index;
				}
			}
			return -1;
		}

		/// <summary>
		/// Returns null when there is no parent system, which _check treats as no delta CRL;
		/// otherwise the find system looks up the delta for this base CRL.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException" })]
		internal override ECRL FindDeltaCrl(ECRL aCRL, CertificateStatusInfo aCertStatusInfo)
		{
			if (mParentSystem == null)
			{
				return null;
			}
			return mParentSystem.getFindSystem().findDeltaCRL(mParentSystem, aCRL, aCertStatusInfo);
		}

		/// <summary>
		/// Localized label used as the check name in the RevocationCheckResult entries that _check
		/// builds directly.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string getCheckText()
		{
			return CertI18n.message(CertI18n.oxz);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public RevocationFromInitialCRLChecker()
		{
		}

		/// <summary>
		/// Returns ngu as soon as an accepted entry revokes the certificate, ngv on complete
		/// coverage or when the set runs out and acceptWithoutCrl is set, and ngt otherwise.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException" })]
		protected internal override RevokeCheckStatus _check(ECertificate aIssuerCertificate, CertificateStatusInfo aCertStatusInfo)
		{
			// These coverage flags persist across loop iterations, so several partitioned CRLs can
			// together cover the certificate.
			bool allReasonsCovered = false;
			bool scopeCovered = false;
			bool[] coveredReasons = new bool[10];
			bool acceptWithoutCrl = mCheckParams.getParameterBoolean(z[0]);
			bool checkAllCrls = mCheckParams.getParameterBoolean(z[1]);
			ECertificate certificate = aCertStatusInfo.getCertificate();
			MatchSystem matchSystem = mParentSystem.getMatchSystem();
			List userInitialCRLSet = mParentSystem.getUserInitialCRLSet();
			Iterator iterator = userInitialCRLSet.iterator();
			while (iterator.hasNext())
			{
				ECRL crl = (ECRL)iterator.next();
				if (!Find.isMatcingCRL(matchSystem, certificate, crl))
				{
					continue;
				}
				if (!mParentSystem.getFindSystem().checkCRL(mParentSystem, aCertStatusInfo, crl))
				{
					continue;
				}

				// Starts as nev and is changed to nex only when a revocation entry is accepted.
				RevocationStatusInfo revocationStatus = new RevocationStatusInfo();
				revocationStatus.setRevocationStatus(RevocationStatus.nev);
				int deltaIndex = -1;
				int index = FindRevokedIndex(crl, certificate);

				// Coverage is recomputed only while one flag is still false; once both are true,
				// later CRLs leave them unchanged.
				if (!allReasonsCovered || !scopeCovered)
				{
					EIssuingDistributionPoint issuingDistributionPoint = crl.getCRLExtensions().getIssuingDistributionPoint();
					// A CRL without an issuing distribution point covers every scope and every
					// reason at once.
					if (issuingDistributionPoint == null)
					{
						allReasonsCovered = true;
						scopeCovered = true;
					}
					else
					{
						// An attribute-only CRL sets scope back to false, CA-only or user-only
						// covers only the matching certificate kind, and a CRL restricted to
						// neither covers all; a mismatch, e.g. user-only with a CA certificate,
						// leaves the flag as it was.
						if (issuingDistributionPoint.isOnlyContainsAttributeCerts())
						{
							scopeCovered = false;
						}
						else if (issuingDistributionPoint.isOnlyContainsCACerts() && certificate.isCACertificate())
						{
							scopeCovered = true;
						}
						else if (issuingDistributionPoint.isOnlyContainsUserCerts() && !certificate.isCACertificate())
						{
							scopeCovered = true;
						}
						else if (!issuingDistributionPoint.isOnlyContainsCACerts() && !issuingDistributionPoint.isOnlyContainsUserCerts())
						{
							scopeCovered = true;
						}

						if (!allReasonsCovered)
						{
							ReasonFlags onlySomeReasons = issuingDistributionPoint.getOnlySomeReasons();
							if (onlySomeReasons == null)
							{
								allReasonsCovered = true;
							}
							else
							{
								try
								{
									// Bits are ORed in, so a CRL setting bits 1 to 8 followed by
									// one setting bit 0 leaves bits 0 to 8 all true.
									for (int bit = 0; bit < onlySomeReasons.getLength(); bit++)
									{
										coveredReasons[bit] = coveredReasons[bit] || onlySomeReasons.isSet(bit);
									}
								}
								catch (Asn1InvalidLengthException ex)
								{
									Throwable.instancehelper_printStackTrace(ex);
								}
								// True only when bits 0 through 8 are all set.
								allReasonsCovered = coveredReasons[0];
								for (int bit = 0; bit < 9; bit++)
								{
									allReasonsCovered = allReasonsCovered && coveredReasons[bit];
								}
							}
						}
					}
				}

				// The delta is fetched even when the base lists the certificate, because a delta
				// entry with reason 8 cancels a base entry with reason 6.
				ECRL deltaCrl = FindDeltaCrl(crl, aCertStatusInfo);
				if (deltaCrl != null)
				{
					deltaIndex = FindRevokedIndex(deltaCrl, certificate);
				}

				if (index != -1)
				{
					// For an indirect CRL the entry's certificate issuer must name the
					// certificate's issuer or match its issuer alternative names element by
					// element; otherwise the entry is ignored for this CRL.
					if (crl.isIndirectCRL())
					{
						ECertificateIssuer certificateIssuer = crl.getCertificateIssuer(index);
						if (!certificateIssuer.hasIssuer(certificate.getIssuer()))
						{
							IssuerAltName issuerAltName = certificate.getExtensions().getIssuerAltName();
							if (issuerAltName == null || !Arrays.equals((object[])issuerAltName.elements, (object[])((GeneralNames)certificateIssuer.getObject()).elements))
							{
								if (allReasonsCovered && scopeCovered && !checkAllCrls)
								{
									return RevokeCheckStatus.ngv;
								}
								continue;
							}
						}
					}

					ERevokedCertificateElement revokedElement = crl.getRevokedCerticateElement(index);
					int reason = revokedElement.getCRLReason();
					// A base entry with reason 6 plus a delta entry with reason 8 records ndz and
					// counts as not revoked by this CRL.
					if (reason == 6 && deltaIndex != -1)
					{
						int deltaReason = deltaCrl.getRevokedCerticateElement(deltaIndex).getCRLReason();
						if (deltaReason == 8)
						{
							aCertStatusInfo.setRevocationInfo(revocationStatus);
							RevocationCheckResult.InitializeStatics();
							aCertStatusInfo.addRevocationCheckDetail(new RevocationCheckResult(getCheckText(), RevocationFromCRLChecker.RevocationFromCRLCheckStatus.ndz.getText(), (CheckStatus)RevocationFromCRLChecker.RevocationFromCRLCheckStatus.ndz, RevokeCheckStatus.ngv));
							if (allReasonsCovered && scopeCovered && !checkAllCrls)
							{
								return RevokeCheckStatus.ngv;
							}
							continue;
						}
					}

					// Any other accepted base entry is final: status, cause and date come from the
					// entry, and ngu is returned without looking at further CRLs.
					revocationStatus.setRevocationStatus(RevocationStatus.nex);
					revocationStatus.setRevocationCause(reason);
					revocationStatus.setRevocationDate(revokedElement.getRevocationDate());
					aCertStatusInfo.setRevocationInfo(revocationStatus);
					RevocationCheckResult.InitializeStatics();
					aCertStatusInfo.addRevocationCheckDetail(new RevocationCheckResult(getCheckText(), RevocationFromCRLChecker.RevocationFromCRLCheckStatus.ndv.getText(), (CheckStatus)RevocationFromCRLChecker.RevocationFromCRLCheckStatus.ndv, RevokeCheckStatus.ngu));
					return RevokeCheckStatus.ngu;
				}

				// Reached only when the base CRL does not list the certificate, so a delta entry
				// alone can revoke it.
				if (deltaIndex != -1)
				{
					// An indirect delta entry is accepted when its certificate issuer names the
					// certificate's issuer or equals the certificate's subject alternative name.
					if (deltaCrl.isIndirectCRL())
					{
						ECertificateIssuer certificateIssuer = deltaCrl.getCertificateIssuer(deltaIndex);
						if (!certificateIssuer.hasIssuer(certificate.getIssuer()))
						{
							ESubjectAltName subjectAltName = certificate.getExtensions().getSubjectAltName();
							if (subjectAltName == null || !subjectAltName.equals(certificateIssuer))
							{
								if (allReasonsCovered && scopeCovered && !checkAllCrls)
								{
									return RevokeCheckStatus.ngv;
								}
								continue;
							}
						}
					}

					ERevokedCertificateElement revokedElement = deltaCrl.getRevokedCerticateElement(deltaIndex);
					int reason = revokedElement.getCRLReason();
					// Reason 8 in the delta alone records neb and counts as not revoked.
					if (reason == 8)
					{
						aCertStatusInfo.setRevocationInfo(revocationStatus);
						RevocationCheckResult.InitializeStatics();
						aCertStatusInfo.addRevocationCheckDetail(new RevocationCheckResult(getCheckText(), RevocationFromCRLChecker.RevocationFromCRLCheckStatus.neb.getText(), (CheckStatus)RevocationFromCRLChecker.RevocationFromCRLCheckStatus.neb, RevokeCheckStatus.ngv));
						if (allReasonsCovered && scopeCovered && !checkAllCrls)
						{
							return RevokeCheckStatus.ngv;
						}
						continue;
					}

					revocationStatus.setRevocationStatus(RevocationStatus.nex);
					revocationStatus.setRevocationCause(reason);
					revocationStatus.setRevocationDate(revokedElement.getRevocationDate());
					aCertStatusInfo.setRevocationInfo(revocationStatus);
					RevocationCheckResult.InitializeStatics();
					aCertStatusInfo.addRevocationCheckDetail(new RevocationCheckResult(getCheckText(), RevocationFromCRLChecker.RevocationFromCRLCheckStatus.nea.getText(), (CheckStatus)RevocationFromCRLChecker.RevocationFromCRLCheckStatus.nea, RevokeCheckStatus.ngu));
					return RevokeCheckStatus.ngu;
				}

				// Neither list names the certificate: ndw is recorded, and the loop stops only if
				// coverage is complete and checkAllCrls is off.
				aCertStatusInfo.setRevocationInfo(revocationStatus);
				aCertStatusInfo.addRevocationCheckDetail((RevocationChecker)this, (CheckStatus)RevocationFromCRLChecker.RevocationFromCRLCheckStatus.ndw, RevokeCheckStatus.ngv);
				if (allReasonsCovered && scopeCovered && !checkAllCrls)
				{
					return RevokeCheckStatus.ngv;
				}
			}

			// Reached when the set is empty, no CRL qualified, or coverage never completed; ndy is
			// recorded with ngt even when acceptWithoutCrl turns the return value into ngv.
			aCertStatusInfo.addRevocationCheckDetail((RevocationChecker)this, (CheckStatus)RevocationFromCRLChecker.RevocationFromCRLCheckStatus.ndy, RevokeCheckStatus.ngt);
			if (!acceptWithoutCrl)
			{
				return RevokeCheckStatus.ngt;
			}
			return RevokeCheckStatus.ngv;
		}

		/// <summary>
		/// XORs each character with a key picked by its index modulo 5, cycling 60, 2, 66, 60, 75,
		/// and interns the result.
		/// </summary>
		private static string Reveal(string text)
		{
			char[] chars = text.ToCharArray();
			for (int index = 0; index < chars.Length; index++)
			{
				int key;
				switch (index % 5)
				{
					case 0:
						key = 60;
						break;
					case 1:
						key = 2;
						break;
					case 2:
						key = 66;
						break;
					case 3:
						key = 60;
						break;
					default:
						key = 75;
						break;
				}
				chars[index] = (char)(chars[index] ^ key);
			}
			return string.Intern(new string(chars));
		}

		/// <summary>
		/// Base class statics are initialized before z is built; z[0] and z[1] must keep the order
		/// in which _check reads them.
		/// </summary>
		static RevocationFromInitialCRLChecker()
		{
			RevocationFromCRLChecker.InitializeStatics();
			z = new string[]
			{
				Reveal("_g4N\"Qf+O\"_c.U8"),
				Reveal("_j'_ ]n._9Pq")
			};
		}
	}
}
