/*
 * Checks that a PAdES signature's signing time is not earlier than the signing time of the nearest
 * preceding signature in the same container that has one. A slack of two minutes is allowed.
 */
using ikvm.@internal;
using java.util;
using tr.gov.galrebex.renvevik.raldevia.api.cmssignature.bundle;
using tr.gov.galrebex.renvevik.raldevia.api.signature;

namespace tr.gov.galrebex.renvevik.raldevia.api.pades.validation.check
{
	public class SignatureTimeChecker : PadesChecker
	{
		private const int TimeToleranceMillis = 120000;

		public virtual Calendar getPreviousSigningTime(PAdESSignature signature, int index)
		{
			Calendar signingTime = ((Signature)signature.getContainer().getSignatures().@get(index)).getSigningTime();
			// Walks back from index until a signing time is found or index 0 is reached, so the
			// result can still be null.
			while (signingTime == null && index != 0)
			{
				index += -1;
				signingTime = ((Signature)signature.getContainer().getSignatures().@get(index)).getSigningTime();
			}
			return signingTime;
		}

		public virtual ValidationResultDetail check(PAdESSignature signature)
		{
			int num = signature.getContainer().getSignatures().indexOf(signature);
			// The first signature has nothing to compare against; here and below, null means the
			// check is skipped.
			if (num == 0)
			{
				return null;
			}
			Calendar signingTime = signature.getSigningTime();
			if (signingTime == null)
			{
				return null;
			}
			Calendar previousSigningTime = getPreviousSigningTime(signature, num - 1);
			if (previousSigningTime == null)
			{
				return null;
			}
			// For example, with a previous time of 10:05:00 and a current time of 10:02:00, adding
			// 2 min gives 10:04:00, which is before 10:05:00, so the result is qlz. A current time
			// of 10:03:30 gives qly.
			signingTime.add(Calendar.MILLISECOND, TimeToleranceMillis);
			if (signingTime.before(previousSigningTime))
			{
				return new ValidationResultDetailImpl(ClassLiteral<SignatureTimeChecker>.Value, CMSSignatureI18n.getMsg(E_KEYS.nzg, new string[0]), CMSSignatureI18n.getMsg(E_KEYS.nwq, new string[0]), ValidationResultType.qlz);
			}
			return new ValidationResultDetailImpl(ClassLiteral<SignatureTimeChecker>.Value, CMSSignatureI18n.getMsg(E_KEYS.nzg, new string[0]), CMSSignatureI18n.getMsg(E_KEYS.nwp, new string[0]), ValidationResultType.qly);
		}
	}
}
