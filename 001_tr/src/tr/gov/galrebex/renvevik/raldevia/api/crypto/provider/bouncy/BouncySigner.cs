namespace tr.gov.galrebex.renvevik.raldevia.api.crypto.provider.bouncy
{
	using Org.BouncyCastle.Crypto;
	using SignatureAlg = tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.SignatureAlg;
	using AsymmetricAlg = tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.AsymmetricAlg;
	using CryptoException = tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.CryptoException;

	/// <summary>
	/// Signs with a BouncyCastle private key (such as one read from a PFX with BouncyCastle's
	/// Pkcs12Store): the signature algorithm's digest with PKCS#1 v1.5 for RSA, DER-encoded ECDSA
	/// or DSA for the others. The RSA forms without digest sign the data as given.
	/// </summary>
	public class BouncySigner : java.lang.Object, tr.gov.galrebex.renvevik.raldevia.api.common.crypto.BaseSigner
	{
		private readonly SignatureAlg signatureAlg;
		private ISigner signer;

		public BouncySigner(SignatureAlg aSignatureAlg)
		{
			signatureAlg = aSignatureAlg;
		}

		private static string digestName(SignatureAlg alg)
		{
			return alg.getDigestAlg() == null ? "NONE" : alg.getDigestAlg().getName().Replace("-", "");
		}

		[IKVM.Attributes.Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.CryptoException" })]
		public virtual void init(AsymmetricKeyParameter aPrivateKey)
		{
			if (aPrivateKey == null || !aPrivateKey.IsPrivate)
				throw new CryptoException("A private key is needed to sign");
			try
			{
				if (signatureAlg == SignatureAlg.RSA_PSS)
				{
					var p = new tr.gov.galrebex.renvevik.raldevia.api.crypto.@params.RSAPSSParams();
					signer = new Org.BouncyCastle.Crypto.Signers.PssSigner(new Org.BouncyCastle.Crypto.Engines.RsaBlindedEngine(),
						Org.BouncyCastle.Security.DigestUtilities.GetDigest(p.getDigestAlg().getName()), p.getSaltLength());
				}
				else
				{
					AsymmetricAlg a = signatureAlg.getAsymmetricAlg();
					string suffix = a == AsymmetricAlg.RSA ? "RSA" : a == AsymmetricAlg.ECDSA ? "ECDSA" : "DSA";
					signer = Org.BouncyCastle.Security.SignerUtilities.GetSigner(digestName(signatureAlg) + "with" + suffix);
				}
				signer.Init(true, aPrivateKey);
			}
			catch (System.Exception e)
			{
				throw new CryptoException("Signer could not be initialised for " + signatureAlg.getName() + ": " + e.Message, e);
			}
		}

		[IKVM.Attributes.Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException" })]
		public virtual byte[] sign(byte[] aData)
		{
			if (signer == null)
				throw new CryptoException("Signer not initialised");
			try
			{
				if (aData != null)
					signer.BlockUpdate(aData, 0, aData.Length);
				return signer.GenerateSignature();
			}
			catch (System.Exception e)
			{
				throw new CryptoException("Signing failed: " + e.Message, e);
			}
			finally
			{
				signer.Reset();
			}
		}

		public virtual string getSignatureAlgorithmStr()
		{
			return signatureAlg.getName();
		}

		public virtual java.security.spec.AlgorithmParameterSpec getAlgorithmParameterSpec()
		{
			return signatureAlg == SignatureAlg.RSA_PSS ? new tr.gov.galrebex.renvevik.raldevia.api.crypto.@params.RSAPSSParams().toPSSParameterSpec() : null;
		}
	}
}
