using tr.gov.galrebex.renvevik.raldevia.api.cmssignature.attribute;
using tr.gov.galrebex.renvevik.raldevia.api.cmssignature.bundle;

namespace tr.gov.galrebex.renvevik.raldevia.api.cmssignature.validation.check
{
	/// <summary>
	/// A signature timestamp must not be older than the signing time the signer claims: passes when
	/// the signer has no signingTime attribute or its time is not after the token's time.
	/// </summary>
	public class SigningTimeChecker : BaseChecker
	{
		private readonly tr.gov.galrebex.renvevik.raldevia.api.asn.cms.ESignedData mTimeStamp;

		public SigningTimeChecker(tr.gov.galrebex.renvevik.raldevia.api.asn.cms.ESignedData aTimeStamp)
		{
			mTimeStamp = aTimeStamp;
		}

		protected internal override bool _check(tr.gov.galrebex.renvevik.raldevia.api.cmssignature.signature.Signer aSigner, CheckerResult aCheckerResult)
		{
			aCheckerResult.setCheckerName(CMSSignatureI18n.getMsg(E_KEYS.SIGNING_TIME_CHECKER), ikvm.@internal.ClassLiteral<SigningTimeChecker>.Value);
			try
			{
				java.util.List attrs = aSigner.getSignedAttribute(AttributeOIDs.npm);
				if (!attrs.isEmpty())
				{
					tr.gov.galrebex.renvevik.raldevia.api.asn.cms.EAttribute attr = (tr.gov.galrebex.renvevik.raldevia.api.asn.cms.EAttribute)attrs.get(0);
					tr.gov.galrebex.renvevik.raldevia.asn.x509.Time time = new tr.gov.galrebex.renvevik.raldevia.asn.x509.Time();
					time.decode(new com.garlabex.asn1j.runtime.Asn1DerDecodeBuffer(attr.getValue(0)));
					java.util.Calendar signingTime = tr.gov.galrebex.renvevik.raldevia.asn.util.UtilTime.timeToCalendar(time);
					java.util.Calendar tsTime = new tr.gov.galrebex.renvevik.raldevia.api.asn.pkixtsp.ETSTInfo(mTimeStamp.getEncapsulatedContentInfo().getContent()).getTime();
					if (signingTime != null && signingTime.after(tsTime))
					{
						aCheckerResult.addMessage(new ValidationMessage(CMSSignatureI18n.getMsg(E_KEYS.SIGNING_TIME_AFTER_TIMESTAMP)));
						aCheckerResult.setResultStatus(Types.CheckerResult_Status.ocq);
						return false;
					}
				}
			}
			catch (System.Exception ex)
			{
				aCheckerResult.addMessage(new ValidationMessage(CMSSignatureI18n.getMsg(E_KEYS.SIGNING_TIME_AFTER_TIMESTAMP), ex));
				aCheckerResult.setResultStatus(Types.CheckerResult_Status.ocq);
				return false;
			}
			aCheckerResult.setResultStatus(Types.CheckerResult_Status.ocp);
			return true;
		}
	}
}
