namespace tr.gov.galrebex.renvevik.raldevia.api.crypto.provider.gnu
{
	using SignatureAlg = tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.SignatureAlg;
	using AlgorithmParams = tr.gov.galrebex.renvevik.raldevia.api.crypto.@params.AlgorithmParams;
	using CryptoException = tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.CryptoException;
	using ArgErrorException = tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.ArgErrorException;

	/// <summary>
	/// Signs through a GNU signature scheme chosen by CryptoNameResolver (with the algorithm's
	/// parameters, such as PSS). The scheme must accept the key: GNU's ECDSA takes only its own
	/// ECDSA keys; the RSA schemes take any RSA private key.
	/// </summary>
	public class GNUSigner : tr.gov.galrebex.renvevik.raldevia.api.crypto.Signer
	{
		private readonly SignatureAlg signatureAlg;
		private global::gnu.crypto.sig.ISignature signature;
		private AlgorithmParams parameters;
		private java.security.PrivateKey privateKey;

		[IKVM.Attributes.Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.CryptoException" })]
		public GNUSigner(SignatureAlg aSignatureAlg)
		{
			signatureAlg = aSignatureAlg;
		}

		public override void init(java.security.PrivateKey aPrivateKey)
		{
			init(aPrivateKey, null);
		}

		public override void init(java.security.PrivateKey aPrivateKey, AlgorithmParams aParams)
		{
			if (aPrivateKey == null)
				throw new ArgErrorException("No private key");
			signature = CryptoNameResolver.CreateSignature(signatureAlg, aParams);
			parameters = aParams;
			privateKey = aPrivateKey;
			var attributes = new java.util.HashMap();
			attributes.put(global::gnu.crypto.sig.ISignature__Fields.SIGNER_KEY, aPrivateKey);
			try
			{
				signature.setupSign(attributes);
			}
			catch (java.lang.IllegalArgumentException e)
			{
				throw new ArgErrorException("Key " + aPrivateKey.getAlgorithm() + " does not suit " + signatureAlg.getName(), e);
			}
		}

		public override void update(byte[] aData)
		{
			update(aData, 0, aData.Length);
		}

		public override void update(byte[] aData, int aOffset, int aLength)
		{
			if (signature == null)
				throw new tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.CryptoRuntimeException("Signer not initialised");
			signature.update(aData, aOffset, aLength);
		}

		public override void reset()
		{
			if (privateKey != null)
				init(privateKey, parameters);
		}

		public override byte[] sign(byte[] aData)
		{
			if (signature == null)
				throw new CryptoException("Signer not initialised");
			if (aData != null)
				update(aData);
			try
			{
				byte[] result = (byte[])signature.sign();
				reset();
				return result;
			}
			catch (System.Exception e)
			{
				java.lang.Exception mapped = IKVM.Runtime.ByteCodeHelper.MapException<java.lang.Exception>(e, IKVM.Runtime.ByteCodeHelper.MapFlags.None);
				if (mapped == null) throw;
				throw new CryptoException("Signing failed", mapped);
			}
		}

		public override java.security.spec.AlgorithmParameterSpec getAlgorithmParameterSpec()
		{
			if (parameters is tr.gov.galrebex.renvevik.raldevia.api.crypto.@params.RSAPSSParams pss)
				return pss.toPSSParameterSpec();
			return parameters;
		}

		public override SignatureAlg getSignatureAlgorithm()
		{
			return signatureAlg;
		}
	}

	/// <summary>Verifies through the GNU signature scheme CryptoNameResolver picks for the algorithm.</summary>
	public class GNUVerifier : java.lang.Object, tr.gov.galrebex.renvevik.raldevia.api.crypto.Verifier
	{
		private readonly SignatureAlg signatureAlg;
		private global::gnu.crypto.sig.ISignature signature;
		private AlgorithmParams parameters;
		private java.security.PublicKey publicKey;

		[IKVM.Attributes.Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.CryptoException" })]
		public GNUVerifier(SignatureAlg aSignatureAlg)
		{
			signatureAlg = aSignatureAlg;
		}

		public virtual void init(java.security.PublicKey aPublicKey)
		{
			init(aPublicKey, null);
		}

		public virtual void init(java.security.PublicKey aPublicKey, AlgorithmParams aParams)
		{
			if (aPublicKey == null)
				throw new ArgErrorException("No public key");
			signature = CryptoNameResolver.CreateSignature(signatureAlg, aParams);
			parameters = aParams;
			publicKey = aPublicKey;
			var attributes = new java.util.HashMap();
			attributes.put(global::gnu.crypto.sig.ISignature__Fields.VERIFIER_KEY, aPublicKey);
			try
			{
				signature.setupVerify(attributes);
			}
			catch (java.lang.IllegalArgumentException e)
			{
				throw new ArgErrorException("Key " + aPublicKey.getAlgorithm() + " does not suit " + signatureAlg.getName(), e);
			}
		}

		public virtual void reset()
		{
			if (publicKey != null)
				init(publicKey, parameters);
		}

		public virtual void update(byte[] aData)
		{
			update(aData, 0, aData.Length);
		}

		public virtual void update(byte[] aData, int aOffset, int aLength)
		{
			if (signature == null)
				throw new tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.CryptoRuntimeException("Verifier not initialised");
			signature.update(aData, aOffset, aLength);
		}

		/// <summary>False for a signature that does not match or cannot be read.</summary>
		public virtual bool verifySignature(byte[] aSignature)
		{
			if (signature == null)
				throw new tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.CryptoRuntimeException("Verifier not initialised");
			try
			{
				return signature.verify(aSignature);
			}
			catch (System.Exception)
			{
				return false;
			}
			finally
			{
				try { reset(); } catch (System.Exception) { }
			}
		}
	}

	/// <summary>Random bytes from the GNU pseudo-random pool (gnu.crypto.util.PRNG).</summary>
	public class GNURandomGenerator : java.lang.Object, tr.gov.galrebex.renvevik.raldevia.api.crypto.RandomGenerator
	{
		public virtual void nextBytes(byte[] aBytes)
		{
			global::gnu.crypto.util.PRNG.nextBytes(aBytes);
		}

		public virtual void nextBytes(byte[] aBytes, int aOffset, int aLength)
		{
			global::gnu.crypto.util.PRNG.nextBytes(aBytes, aOffset, aLength);
		}
	}

	/// <summary>
	/// AES key wrap (RFC 3394) of secret keys; one instance either wraps or unwraps, as
	/// constructed. Unwrapped keys are AES keys.
	/// </summary>
	public class GNUAESWrapper : java.lang.Object, tr.gov.galrebex.renvevik.raldevia.api.crypto.Wrapper
	{
		private readonly tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.WrapAlg wrapAlg;
		private readonly bool wrapper;
		private Org.BouncyCastle.Crypto.Engines.AesWrapEngine engine;

		public GNUAESWrapper(tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.WrapAlg aWrapAlg, bool aWrapper)
		{
			wrapAlg = aWrapAlg;
			wrapper = aWrapper;
		}

		public virtual void init(java.security.Key aKey)
		{
			init(aKey, null);
		}

		public virtual void init(java.security.Key aKey, AlgorithmParams aParams)
		{
			byte[] k = aKey == null ? null : aKey.getEncoded();
			if (k == null || !(aKey is javax.crypto.SecretKey))
				throw new ArgErrorException("AES key wrap needs a secret key");
			int expected = tr.gov.galrebex.renvevik.raldevia.api.crypto.util.KeyUtil.getKeyLength(wrapAlg) / 8;
			if (k.Length != expected)
				throw new ArgErrorException("Key length " + k.Length * 8 + " does not suit " + wrapAlg);
			engine = new Org.BouncyCastle.Crypto.Engines.AesWrapEngine();
			Org.BouncyCastle.Crypto.ICipherParameters p = new Org.BouncyCastle.Crypto.Parameters.KeyParameter(k);
			if (aParams is tr.gov.galrebex.renvevik.raldevia.api.crypto.@params.ParamsWithIV iv && iv.getIV() != null)
				p = new Org.BouncyCastle.Crypto.Parameters.ParametersWithIV(p, iv.getIV());
			engine.Init(wrapper, p);
		}

		public virtual byte[] wrap(java.security.Key aKey)
		{
			if (engine == null || !wrapper)
				throw new CryptoException("Wrapper not initialised for wrapping");
			byte[] k = aKey.getEncoded();
			return engine.Wrap(k, 0, k.Length);
		}

		public virtual java.security.Key unwrap(byte[] aWrapped)
		{
			if (engine == null || wrapper)
				throw new CryptoException("Wrapper not initialised for unwrapping");
			try
			{
				return new javax.crypto.spec.SecretKeySpec(engine.Unwrap(aWrapped, 0, aWrapped.Length), "AES");
			}
			catch (Org.BouncyCastle.Crypto.InvalidCipherTextException e)
			{
				throw new CryptoException("Unwrapping failed: " + e.Message, new java.lang.RuntimeException(e.Message));
			}
		}

		public virtual java.security.Key unwrap(byte[] aWrapped, object aKeyTemplate)
		{
			return unwrap(aWrapped);
		}

		public virtual bool isWrapper()
		{
			return wrapper;
		}
	}
}
