/*
 * Checks Turkish-profile signature rules for a signer that reports isTurkishprofile. Such a signer
 * must have a policy hash algorithm whose OID equals krj, and non-empty signed attributes npm and
 * npe. For every profile except P1_1, the time read from the time-stamp attribute nov must fall
 * between 300 seconds before and 7200 seconds after the signing time. Any failure sets status ocq
 * with a specific message. A signer that is not Turkish-profile passes at once with message nxz.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Runtime;
using tr.gov.galrebex.renvevik.raldevia.api.crypto.alg;
using java.util;
using tr.gov.galrebex.renvevik.raldevia.asn.algorithms;
using tr.gov.galrebex.renvevik.raldevia.api.cmssignature.bundle;
using tr.gov.galrebex.renvevik.raldevia.api.asn.profile;
using tr.gov.galrebex.renvevik.raldevia.api.cmssignature.attribute;
using tr.gov.galrebex.renvevik.raldevia.api.cmssignature.signature;
using tr.gov.galrebex.renvevik.raldevia.api.asn.cms;
using tr.gov.galrebex.renvevik.raldevia.api.asn.pkixtsp;

namespace tr.gov.galrebex.renvevik.raldevia.api.cmssignature.validation.check
{
	public class TurkishProfileAttributesChecker : BaseChecker
	{
		private const int TimeToleranceSeconds = 300;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		public static void InitializeStaticFields()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public TurkishProfileAttributesChecker()
		{
		}

		/// <summary>
		/// Maps the OID of the policy's hash algorithm to a DigestAlg. Any Java exception along the
		/// chain, such as a missing policy, yields null, which _check treats as a failure; other
		/// exceptions are rethrown.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private DigestAlg GetPolicyDigestAlg(Signer aSigner)
		{
			try
			{
				ESignaturePolicy policy = aSigner.getSignerInfo().getPolicyAttr();
				ESignaturePolicyId policyId = policy.getSignaturePolicyId();
				DigestAlg digestAlg = DigestAlg.fromOID(policyId.getHashInfo().getHashAlg().getAlgorithm().value);

				return digestAlg;
			}
			catch (System.Exception ex)
			{
				if ((object)ByteCodeHelper.MapException<java.lang.Exception>(ex, ByteCodeHelper.MapFlags.Unused) == null)
					throw;
			}

			return null;
		}

		/// <summary>
		/// Reads the first nov unsigned attribute, decodes value 0 as ContentInfo, then SignedData,
		/// then TSTInfo from the encapsulated content, and returns its time. Errors propagate,
		/// including java.util.List.get on an empty list; _check turns them into message nye.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[IKVM.Attributes.Throws(new string[] { "java.lang.Exception" })]
		private Calendar GetTimeStampTime(Signer aSigner)
		{
			EAttribute attribute = (EAttribute) aSigner.getSignerInfo().getUnsignedAttribute(AttributeOIDs.nov).get(0);
			tr.gov.galrebex.renvevik.raldevia.api.asn.cms.EContentInfo.InitializeStatics();
			tr.gov.galrebex.renvevik.raldevia.api.asn.cms.EContentInfo contentInfo = new tr.gov.galrebex.renvevik.raldevia.api.asn.cms.EContentInfo(attribute.getValue(0));
			tr.gov.galrebex.renvevik.raldevia.api.asn.cms.ESignedData.InitializeStatics();
			tr.gov.galrebex.renvevik.raldevia.api.asn.cms.ESignedData signedData = new tr.gov.galrebex.renvevik.raldevia.api.asn.cms.ESignedData(contentInfo.getContent());
			tr.gov.galrebex.renvevik.raldevia.api.asn.pkixtsp.ETSTInfo.InitializeStatics();
			tr.gov.galrebex.renvevik.raldevia.api.asn.pkixtsp.ETSTInfo tstInfo = new tr.gov.galrebex.renvevik.raldevia.api.asn.pkixtsp.ETSTInfo(signedData.getEncapsulatedContentInfo().getContent());

			return tstInfo.getTime();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override bool _check(Signer aSigner, CheckerResult aCheckerResult)
		{
			aCheckerResult.setCheckerName(tr.gov.galrebex.renvevik.raldevia.api.cmssignature.bundle.CMSSignatureI18n.getMsg(E_KEYS.nzj, new string[0]), ikvm.@internal.ClassLiteral<TurkishProfileAttributesChecker>.Value);
			if (aSigner.isTurkishprofile())
			{
				DigestAlg digestAlg = GetPolicyDigestAlg(aSigner);

				// A missing algorithm and a different one fail the same way, with message nya.
				if (digestAlg == null || digestAlg.getOID() != tr.gov.galrebex.renvevik.raldevia.asn.algorithms._algorithmsValues.krj)
				{
					aCheckerResult.addMessage(new ValidationMessage(tr.gov.galrebex.renvevik.raldevia.api.cmssignature.bundle.CMSSignatureI18n.getMsg(E_KEYS.nya, new string[0])));
					aCheckerResult.setResultStatus(Types.CheckerResult_Status.ocq);

					return false;
				}

				// A null list and an empty list are both treated as a missing attribute.
				List signingCertificateV2Attributes = aSigner.getSignerInfo().getSignedAttribute(AttributeOIDs.npm);
				if (signingCertificateV2Attributes == null || signingCertificateV2Attributes.size() == 0)
				{
					aCheckerResult.addMessage(new ValidationMessage(tr.gov.galrebex.renvevik.raldevia.api.cmssignature.bundle.CMSSignatureI18n.getMsg(E_KEYS.nyb, new string[0])));
					aCheckerResult.setResultStatus(Types.CheckerResult_Status.ocq);

					return false;
				}

				List signingCertificateAttributes = aSigner.getSignerInfo().getSignedAttribute(AttributeOIDs.npe);
				if (signingCertificateAttributes == null || signingCertificateAttributes.size() == 0)
				{
					aCheckerResult.addMessage(new ValidationMessage(tr.gov.galrebex.renvevik.raldevia.api.cmssignature.bundle.CMSSignatureI18n.getMsg(E_KEYS.nyc, new string[0])));
					aCheckerResult.setResultStatus(Types.CheckerResult_Status.ocq);

					return false;
				}

				try
				{
					// Profile P1_1 skips the time-window check entirely.
					if (aSigner.getSignerInfo().getProfile() != TurkishESigProfile.P1_1)
					{
						bool outOfRange = false;
						Calendar signingTime = aSigner.getSignerInfo().getSigningTime();
						// Field 13 is java.util.Calendar.SECOND. This sets the lower bound:
						// signing at 12:00:00 gives 11:55:00, so a time-stamp at 11:54:59 fails.
						signingTime.add(13, -300);
						// This call comes after the signing time is read, so a missing or
						// undecodable time-stamp lands in the catch below.
						Calendar timeStampTime = GetTimeStampTime(aSigner);

						if (signingTime.after(timeStampTime))
						{
							outOfRange = true;
						}
						// Adding 7500 to the shifted value gives signing time plus 7200 seconds:
						// 12:00:00 becomes 14:00:00, so 14:00:01 fails. Both bounds are inclusive
						// because after() is strict.
						signingTime.add(13, 7500);

						if (timeStampTime.after(signingTime))
						{
							outOfRange = true;
						}

						if (outOfRange)
						{
							aCheckerResult.addMessage(new ValidationMessage(tr.gov.galrebex.renvevik.raldevia.api.cmssignature.bundle.CMSSignatureI18n.getMsg(E_KEYS.nyd, new string[0])));
							aCheckerResult.setResultStatus(Types.CheckerResult_Status.ocq);

							return false;
						}
					}
				}
				catch (System.Exception ex)
				{
					// Any Java exception in the block, including from GetTimeStampTime, fails the
					// check with nye; non-Java exceptions are rethrown.
					if ((object)ByteCodeHelper.MapException<java.lang.Exception>(ex, ByteCodeHelper.MapFlags.Unused) == null)
						throw;

					aCheckerResult.addMessage(new ValidationMessage(tr.gov.galrebex.renvevik.raldevia.api.cmssignature.bundle.CMSSignatureI18n.getMsg(E_KEYS.nye, new string[0])));
					aCheckerResult.setResultStatus(Types.CheckerResult_Status.ocq);
					return false;
				}

				// Reached only when the algorithm, both attributes and, where applied, the time
				// window all pass.
				aCheckerResult.addMessage(new ValidationMessage(tr.gov.galrebex.renvevik.raldevia.api.cmssignature.bundle.CMSSignatureI18n.getMsg(E_KEYS.nxy, new string[0])));
				aCheckerResult.setResultStatus(Types.CheckerResult_Status.ocp);

				return true;
			}

			aCheckerResult.addMessage(new ValidationMessage(tr.gov.galrebex.renvevik.raldevia.api.cmssignature.bundle.CMSSignatureI18n.getMsg(E_KEYS.nxz, new string[0])));
			aCheckerResult.setResultStatus(Types.CheckerResult_Status.ocp);

			return true;
		}

		[IKVM.Attributes.HideFromJavaAttribute]
		static TurkishProfileAttributesChecker()
		{
			BaseChecker.InitializeStatics();
		}
	}
}
