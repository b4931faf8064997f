using sun.security.pkcs11.wrapper;
using tr.gov.galrebex.renvevik.raldevia.api.common.crypto;

namespace tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.scheme
{
	/// <summary>
	/// ECDSA on the card: the message is hashed here with the algorithm's digest and the card signs
	/// the hash with CKM_ECDSA (0x1041), which the slot must offer.
	/// </summary>
	public class ECDSA_SS : java.lang.Object, ISignatureScheme
	{
		private const long CKM_ECDSA = 0x1041L;

		private readonly string signingAlg;
		private readonly long[] mechanisms;

		public ECDSA_SS(string aSigningAlg, long[] aMechanisms)
		{
			signingAlg = aSigningAlg;
			mechanisms = aMechanisms;
		}

		public virtual CK_MECHANISM getMechanism()
		{
			if (!RsaSignatureScheme.ContainsMechanism(CKM_ECDSA, mechanisms))
				throw new SmartCardException("the card offers no ECDSA mechanism for " + signingAlg);
			return new CK_MECHANISM(CKM_ECDSA);
		}

		public virtual byte[] getSignatureInput(byte[] aMessage)
		{
			try
			{
				java.security.MessageDigest digest = java.security.MessageDigest.getInstance(Algorithms.getDigestAlgOfSignatureAlg(signingAlg));
				return digest.digest(aMessage);
			}
			catch (java.security.NoSuchAlgorithmException ex)
			{
				throw new SmartCardException("no digest for " + signingAlg, ex);
			}
			catch (global::tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException ex)
			{
				throw new SmartCardException("no digest for " + signingAlg, ex);
			}
		}
	}
}
