namespace tr.gov.galrebex.renvevik.raldevia.api.crypto
{
	using CryptoProvider = tr.gov.galrebex.renvevik.raldevia.api.crypto.provider.CryptoProvider;
	using tr.gov.galrebex.renvevik.raldevia.api.crypto.alg;

	/// <summary>
	/// The entry point of the crypto API: hands out the primitives of the current provider.
	/// Encryptors and decryptors come wrapped in a BufferedCipher. The provider is process-wide;
	/// setProvider replaces it (the JCA-backed one by default).
	/// </summary>
	public class Crypto : java.lang.Object
	{
		private static CryptoProvider provider;

		private static readonly object providerLock = new object();

		public static CryptoProvider getProvider()
		{
			lock (providerLock)
			{
				if (provider == null)
					provider = new tr.gov.galrebex.renvevik.raldevia.api.crypto.provider.sun.SUNCryptoProvider();
				return provider;
			}
		}

		/// <summary>Sets the provider for every later call; null goes back to the default.</summary>
		public static void setProvider(CryptoProvider aProvider)
		{
			lock (providerLock)
			{
				if (provider != null && provider != aProvider)
					provider.destroyProvider();
				provider = aProvider;
			}
		}

		public static bool isFipsMode() { return getProvider().isFipsMode(); }

		[IKVM.Attributes.Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.CryptoException" })]
		public static Digester getDigester(DigestAlg aDigestAlg) { return getProvider().getDigester(aDigestAlg); }

		[IKVM.Attributes.Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.CryptoException" })]
		public static BufferedCipher getEncryptor(CipherAlg aCipherAlg) { return new BufferedCipher(getProvider().getEncryptor(aCipherAlg)); }

		[IKVM.Attributes.Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.CryptoException" })]
		public static BufferedCipher getDecryptor(CipherAlg aCipherAlg) { return new BufferedCipher(getProvider().getDecryptor(aCipherAlg)); }

		[IKVM.Attributes.Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.CryptoException" })]
		public static Signer getSigner(SignatureAlg aSignatureAlg) { return getProvider().getSigner(aSignatureAlg); }

		[IKVM.Attributes.Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.CryptoException" })]
		public static Verifier getVerifier(SignatureAlg aSignatureAlg) { return getProvider().getVerifier(aSignatureAlg); }

		[IKVM.Attributes.Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.CryptoException" })]
		public static MAC getMAC(MACAlg aMACAlg) { return getProvider().getMAC(aMACAlg); }

		[IKVM.Attributes.Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.CryptoException" })]
		public static Wrapper getWrapper(WrapAlg aWrapAlg) { return getProvider().getWrapper(aWrapAlg); }

		[IKVM.Attributes.Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.CryptoException" })]
		public static Wrapper getUnwrapper(WrapAlg aWrapAlg) { return getProvider().getUnwrapper(aWrapAlg); }

		[IKVM.Attributes.Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.CryptoException" })]
		public static KeyFactory getKeyFactory() { return getProvider().getKeyFactory(); }

		[IKVM.Attributes.Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.CryptoException" })]
		public static KeyAgreement getKeyAgreement(KeyAgreementAlg aKeyAgreementAlg) { return getProvider().getKeyAgreement(aKeyAgreementAlg); }

		[IKVM.Attributes.Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.CryptoException" })]
		public static KeyPairGenerator getKeyPairGenerator(AsymmetricAlg aAsymmetricAlg) { return getProvider().getKeyPairGenerator(aAsymmetricAlg); }

		public static RandomGenerator getRandomGenerator() { return getProvider().getRandomGenerator(); }
	}
}
