using tr.gov.galrebex.renvevik.raldevia.api.cmssignature.bundle;
using tr.gov.galrebex.renvevik.raldevia.api.crypto.alg;

namespace tr.gov.galrebex.renvevik.raldevia.api.cmssignature.validation.check
{
	/// <summary>
	/// Verifies the signer's signature value over its signed attributes with the public key of the
	/// signer certificate. The algorithm is the SignerInfo's signature algorithm; where that names
	/// only the key algorithm (e.g. rsaEncryption), the SignerInfo's digest algorithm completes it.
	/// </summary>
	public class CryptoChecker : BaseChecker
	{
		protected internal override bool _check(tr.gov.galrebex.renvevik.raldevia.api.cmssignature.signature.Signer aSigner, CheckerResult aCheckerResult)
		{
			aCheckerResult.setCheckerName(CMSSignatureI18n.getMsg(E_KEYS.CRYPTO_CHECKER), ikvm.@internal.ClassLiteral<CryptoChecker>.Value);
			tr.gov.galrebex.renvevik.raldevia.api.asn.cms.ESignerInfo signerInfo = aSigner.getSignerInfo();
			try
			{
				byte[] signedAttributes = signerInfo.getSignedAttributesBytes();
				tr.gov.galrebex.renvevik.raldevia.api.asn.x509.ECertificate certificate = aSigner.getSignerCertificate();
				if (signedAttributes == null || certificate == null)
				{
					aCheckerResult.addMessage(new ValidationMessage(CMSSignatureI18n.getMsg(E_KEYS.SIGNATURE_VALUE_INVALID)));
					aCheckerResult.setResultStatus(Types.CheckerResult_Status.ocq);
					return false;
				}
				SignatureAlg alg = findAlgorithm(signerInfo);
				if (alg == null || !tr.gov.galrebex.renvevik.raldevia.api.crypto.util.SignUtil.verify(alg, signedAttributes, signerInfo.getSignature(), certificate))
				{
					aCheckerResult.addMessage(new ValidationMessage(CMSSignatureI18n.getMsg(E_KEYS.SIGNATURE_VALUE_INVALID)));
					aCheckerResult.setResultStatus(Types.CheckerResult_Status.ocq);
					return false;
				}
			}
			catch (System.Exception ex)
			{
				aCheckerResult.addMessage(new ValidationMessage(CMSSignatureI18n.getMsg(E_KEYS.SIGNATURE_VALUE_INVALID), ex));
				aCheckerResult.setResultStatus(Types.CheckerResult_Status.ocq);
				return false;
			}
			aCheckerResult.setResultStatus(Types.CheckerResult_Status.ocp);
			return true;
		}

		private static SignatureAlg findAlgorithm(tr.gov.galrebex.renvevik.raldevia.api.asn.cms.ESignerInfo aSignerInfo)
		{
			SignatureAlg alg = SignatureAlg.fromOID(aSignerInfo.getSignatureAlgorithm().getAlgorithm().value);
			if (alg != null && alg.getDigestAlg() != null)
				return alg;
			DigestAlg digestAlg = DigestAlg.fromOID(aSignerInfo.getDigestAlgorithm().getAlgorithm().value);
			if (alg == null || digestAlg == null)
				return alg;
			foreach (SignatureAlg candidate in SignatureAlg.values())
			{
				if (candidate.getAsymmetricAlg() == alg.getAsymmetricAlg() && candidate.getDigestAlg() == digestAlg)
					return candidate;
			}
			return alg;
		}
	}
}
