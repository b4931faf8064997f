using tr.gov.galrebex.renvevik.raldevia.api.asn.cms;
using tr.gov.galrebex.renvevik.raldevia.api.asn.pkixtsp;
using tr.gov.galrebex.renvevik.raldevia.api.cmssignature.attribute;
using tr.gov.galrebex.renvevik.raldevia.api.cmssignature.bundle;
using tr.gov.galrebex.renvevik.raldevia.api.crypto.alg;

namespace tr.gov.galrebex.renvevik.raldevia.api.cmssignature.validation.check
{
	/// <summary>Each contentTimeStamp token must stamp the digest of the signed content.</summary>
	public class ContentTimeStampAttrChecker : BaseChecker
	{
		protected internal override bool _check(tr.gov.galrebex.renvevik.raldevia.api.cmssignature.signature.Signer aSigner, CheckerResult aCheckerResult)
		{
			aCheckerResult.setCheckerName(CMSSignatureI18n.getMsg(E_KEYS.CONTENT_TIMESTAMP_CHECKER, new string[0]), ikvm.@internal.ClassLiteral<ContentTimeStampAttrChecker>.Value);
			try
			{
				tr.gov.galrebex.renvevik.raldevia.api.cmssignature.ISignable content = aSigner.getBaseSignedData().getContent();
				java.util.Iterator it = aSigner.getSignedAttribute(ContentTimeStampAttr.nrh).iterator();
				while (it.hasNext())
				{
					ESignedData token = new ESignedData(new EContentInfo(((EAttribute)it.next()).getValue(0)).getContent());
					ETSTInfo info = new ETSTInfo(token.getEncapsulatedContentInfo().getContent());
					DigestAlg alg = DigestAlg.fromOID(info.getHashAlgorithm().getAlgorithm().value);
					if (content == null || alg == null || !java.util.Arrays.equals(info.getHashedMessage(), content.getMessageDigest(alg)))
					{
						aCheckerResult.addMessage(new ValidationMessage(CMSSignatureI18n.getMsg(E_KEYS.CONTENT_TIMESTAMP_INVALID, new string[0])));
						aCheckerResult.setResultStatus(Types.CheckerResult_Status.ocq);
						return false;
					}
				}
			}
			catch (System.Exception ex)
			{
				aCheckerResult.addMessage(new ValidationMessage(CMSSignatureI18n.getMsg(E_KEYS.CONTENT_TIMESTAMP_INVALID, new string[0]), ex));
				aCheckerResult.setResultStatus(Types.CheckerResult_Status.ocq);
				return false;
			}
			aCheckerResult.setResultStatus(Types.CheckerResult_Status.ocp);
			return true;
		}
	}
}
