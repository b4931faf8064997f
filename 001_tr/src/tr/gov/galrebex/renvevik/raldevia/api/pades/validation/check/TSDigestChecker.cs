/*
 * Verifies that a timestamp-type PAdES signature's token covers the signed bytes. It digests the
 * content of the first signable with the hash algorithm named in the timestamp info and compares
 * the result with the hashed message stored there. A mismatch or any exception sets flag, which
 * turns the result into qlz with message nxd or nxb; otherwise the result is qly with nxc.
 */
using System;
using java.util;
using tr.gov.galrebex.renvevik.raldevia.api.asn.pkixtsp;
using tr.gov.galrebex.renvevik.raldevia.api.cmssignature.bundle;
using tr.gov.galrebex.renvevik.raldevia.api.cmssignature.signature;
using tr.gov.galrebex.renvevik.raldevia.api.crypto.alg;
using tr.gov.galrebex.renvevik.raldevia.api.crypto.util;
using tr.gov.galrebex.renvevik.raldevia.api.signature;
using tr.gov.galrebex.renvevik.raldevia.asn.x509;

namespace tr.gov.galrebex.renvevik.raldevia.api.pades.validation.check
{
	public class TSDigestChecker : PadesChecker
	{
		public static bool TraceEnabled;

		public virtual ValidationResultDetail check(PAdESSignature signature)
		{
			// Signatures that are not timestamps are outside this checker and yield null.
			if (!signature.isTimestamp())
			{
				return null;
			}
			bool flag = false;
			string msg = CMSSignatureI18n.getMsg(E_KEYS.nxc, new string[0]);
			try
			{
				List contents = ((Signature)signature.getUnderlyingObject()).getContents();
				// Only the first content entry is hashed; an empty list throws, and that is
				// reported through the catch.
				Signable signable = (Signable)contents.@get(0);
				BaseSignedData baseSignedData = (BaseSignedData)((Signature)signature.getUnderlyingObject()).getUnderlyingObject();
				ETSTInfo eTSTInfo = new ETSTInfo(baseSignedData.getSignedData().getEncapsulatedContentInfo().getContent());
				AlgorithmIdentifier algorithmIdentifier = (AlgorithmIdentifier)eTSTInfo.getHashAlgorithm().getObject();
				DigestAlg digestAlg = DigestAlg.fromOID(algorithmIdentifier.algorithm.value);
				byte[] array = DigestUtil.digestStream(digestAlg, signable.getContent());
				// Arrays.equals compares byte by byte, so any difference in length or value counts
				// as a mismatch.
				if (!Arrays.equals(array, eTSTInfo.getHashedMessage()))
				{
					flag = true;
					msg = CMSSignatureI18n.getMsg(E_KEYS.nxd, new string[0]);
				}
			}
			catch (Exception ex)
			{
				flag = true;
				msg = CMSSignatureI18n.getMsg(E_KEYS.nxb, new string[0]);
				// The stack trace is printed and the exception is not rethrown; flag alone carries
				// the failure into the result.
				java.lang.Throwable.instancehelper_printStackTrace(ex);
			}
			string checkMessage = CMSSignatureI18n.getMsg(E_KEYS.nze, new string[0]);
			ValidationResultType validationResultType = flag ? ValidationResultType.qlz : ValidationResultType.qly;
			return new ValidationResultDetailImpl(ikvm.runtime.Util.getClassFromObject(this), checkMessage, msg, validationResultType);
		}
	}
}
