// Stand-in for javax.crypto Mac, KeyGenerator, KeyAgreement and SecretKeyFactory, over BouncyCastle.
using System;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Parameters;
using Org.BouncyCastle.Security;

namespace javax.crypto
{
	public class Mac : java.lang.Object
	{
		private readonly string algorithm;
		private readonly IMac mac;
		private bool initialized;

		private Mac(string algorithm, IMac mac) { this.algorithm = algorithm; this.mac = mac; }

		[IKVM.Attributes.Throws(new string[] { "java.security.NoSuchAlgorithmException" })]
		public static Mac getInstance(string algorithm)
		{
			if (algorithm == null) throw new java.lang.NullPointerException("null algorithm name");
			string n = java.security.Bc.norm(algorithm);
			try
			{
				if (n.StartsWith("HMAC")) return new Mac(algorithm, new Org.BouncyCastle.Crypto.Macs.HMac(java.security.Bc.digest(n.Substring(4))));
				return new Mac(algorithm, MacUtilities.GetMac(algorithm));
			}
			catch (Exception e) { throw new java.security.NoSuchAlgorithmException("Algorithm " + algorithm + " not available", e); }
		}

		[IKVM.Attributes.Throws(new string[] { "java.security.NoSuchAlgorithmException" })]
		public static Mac getInstance(string algorithm, java.security.Provider provider) { return getInstance(algorithm); }

		[IKVM.Attributes.Throws(new string[] { "java.security.NoSuchAlgorithmException", "java.security.NoSuchProviderException" })]
		public static Mac getInstance(string algorithm, string provider) { return getInstance(algorithm); }

		public string getAlgorithm() { return algorithm; }
		public int getMacLength() { return mac.GetMacSize(); }

		[IKVM.Attributes.Throws(new string[] { "java.security.InvalidKeyException" })]
		public void init(java.security.Key key) { init(key, null); }

		[IKVM.Attributes.Throws(new string[] { "java.security.InvalidKeyException", "java.security.InvalidAlgorithmParameterException" })]
		public void init(java.security.Key key, java.security.spec.AlgorithmParameterSpec @params)
		{
			byte[] k = key == null ? null : key.getEncoded();
			if (k == null) throw new java.security.InvalidKeyException("Missing key data");
			try { mac.Init(new KeyParameter(k)); }
			catch (Exception e) { throw new java.security.InvalidKeyException(e.Message, e); }
			initialized = true;
		}

		private void check() { if (!initialized) throw new java.lang.IllegalStateException("MAC not initialized"); }

		public void update(byte input) { check(); mac.Update(input); }
		public void update(byte[] input) { check(); if (input != null) mac.BlockUpdate(input, 0, input.Length); }
		public void update(byte[] input, int offset, int len) { check(); mac.BlockUpdate(input, offset, len); }

		public byte[] doFinal()
		{
			check();
			var r = new byte[mac.GetMacSize()];
			mac.DoFinal(r, 0);
			return r;
		}

		public byte[] doFinal(byte[] input)
		{
			update(input);
			return doFinal();
		}

		public void reset() { mac.Reset(); }
	}

	public class KeyGenerator : java.lang.Object
	{
		private readonly string algorithm;
		private CipherKeyGenerator generator;
		private int keySize;

		private KeyGenerator(string algorithm) { this.algorithm = algorithm; }

		[IKVM.Attributes.Throws(new string[] { "java.security.NoSuchAlgorithmException" })]
		public static KeyGenerator getInstance(string algorithm)
		{
			if (algorithm == null) throw new java.lang.NullPointerException("null algorithm name");
			try { GeneratorUtilities.GetKeyGenerator(algorithm); }
			catch (Exception e) { throw new java.security.NoSuchAlgorithmException(algorithm + " KeyGenerator not available", e); }
			return new KeyGenerator(algorithm);
		}

		[IKVM.Attributes.Throws(new string[] { "java.security.NoSuchAlgorithmException" })]
		public static KeyGenerator getInstance(string algorithm, java.security.Provider provider) { return getInstance(algorithm); }

		[IKVM.Attributes.Throws(new string[] { "java.security.NoSuchAlgorithmException", "java.security.NoSuchProviderException" })]
		public static KeyGenerator getInstance(string algorithm, string provider) { return getInstance(algorithm); }

		public string getAlgorithm() { return algorithm; }

		public void init(int keysize) { init(keysize, new java.security.SecureRandom()); }

		public void init(int keysize, java.security.SecureRandom random)
		{
			string n = java.security.Bc.norm(algorithm);
			if (n == "AES" && keysize != 128 && keysize != 192 && keysize != 256)
				throw new java.security.InvalidParameterException("Wrong keysize: must be equal to 128, 192 or 256");
			generator = GeneratorUtilities.GetKeyGenerator(algorithm);
			generator.Init(new KeyGenerationParameters(java.security.SecureRandom.bc(random), keysize));
			keySize = keysize;
		}

		public SecretKey generateKey()
		{
			if (generator == null) generator = GeneratorUtilities.GetKeyGenerator(algorithm);
			return new spec.SecretKeySpec(generator.GenerateKey(), algorithm);
		}
	}

	public class KeyAgreement : java.lang.Object
	{
		private readonly string algorithm;
		private readonly bool cofactor;
		private ECPrivateKeyParameters privateKey;
		private Org.BouncyCastle.Math.BigInteger secret;

		private KeyAgreement(string algorithm, bool cofactor) { this.algorithm = algorithm; this.cofactor = cofactor; }

		[IKVM.Attributes.Throws(new string[] { "java.security.NoSuchAlgorithmException" })]
		public static KeyAgreement getInstance(string algorithm)
		{
			if (algorithm == null) throw new java.lang.NullPointerException("null algorithm name");
			switch (java.security.Bc.norm(algorithm))
			{
				case "ECDH": return new KeyAgreement(algorithm, false);
				case "ECCDH": case "ECDHC": return new KeyAgreement(algorithm, true);
				default: throw new java.security.NoSuchAlgorithmException("Algorithm " + algorithm + " not available");
			}
		}

		[IKVM.Attributes.Throws(new string[] { "java.security.NoSuchAlgorithmException" })]
		public static KeyAgreement getInstance(string algorithm, java.security.Provider provider) { return getInstance(algorithm); }

		[IKVM.Attributes.Throws(new string[] { "java.security.NoSuchAlgorithmException", "java.security.NoSuchProviderException" })]
		public static KeyAgreement getInstance(string algorithm, string provider) { return getInstance(algorithm); }

		public string getAlgorithm() { return algorithm; }

		[IKVM.Attributes.Throws(new string[] { "java.security.InvalidKeyException" })]
		public void init(java.security.Key key)
		{
			if (!(java.security.Bc.toBc(key) is ECPrivateKeyParameters k)) throw new java.security.InvalidKeyException("EC private key expected");
			privateKey = k;
			secret = null;
		}

		[IKVM.Attributes.Throws(new string[] { "java.security.InvalidKeyException", "java.security.InvalidAlgorithmParameterException" })]
		public void init(java.security.Key key, java.security.spec.AlgorithmParameterSpec @params) { init(key); }

		[IKVM.Attributes.Throws(new string[] { "java.security.InvalidKeyException" })]
		public void init(java.security.Key key, java.security.SecureRandom random) { init(key); }

		[IKVM.Attributes.Throws(new string[] { "java.security.InvalidKeyException" })]
		public java.security.Key doPhase(java.security.Key key, bool lastPhase)
		{
			if (privateKey == null) throw new java.lang.IllegalStateException("Not initialized");
			if (!lastPhase) throw new java.lang.IllegalStateException("Only two party agreement supported, lastPhase must be true");
			if (!(java.security.Bc.toBc(key) is ECPublicKeyParameters pub)) throw new java.security.InvalidKeyException("EC public key expected");
			IBasicAgreement agreement = cofactor ? (IBasicAgreement)new Org.BouncyCastle.Crypto.Agreement.ECDHCBasicAgreement() : new Org.BouncyCastle.Crypto.Agreement.ECDHBasicAgreement();
			agreement.Init(privateKey);
			try { secret = agreement.CalculateAgreement(pub); }
			catch (Exception e) { throw new java.security.InvalidKeyException(e.Message, e); }
			return null;
		}

		/// <summary>The shared secret as a field-sized octet string.</summary>
		public byte[] generateSecret()
		{
			if (secret == null) throw new java.lang.IllegalStateException("Key agreement has not been completed yet");
			int size = (privateKey.Parameters.Curve.FieldSize + 7) / 8;
			byte[] r = Org.BouncyCastle.Utilities.BigIntegers.AsUnsignedByteArray(size, secret);
			secret = null;
			return r;
		}

		[IKVM.Attributes.Throws(new string[] { "java.lang.IllegalStateException", "java.security.NoSuchAlgorithmException", "java.security.InvalidKeyException" })]
		public SecretKey generateSecret(string algorithm)
		{
			return new spec.SecretKeySpec(generateSecret(), algorithm);
		}
	}

	public class SecretKeyFactory : java.lang.Object
	{
		private readonly string algorithm;
		private readonly string digest;

		private SecretKeyFactory(string algorithm, string digest) { this.algorithm = algorithm; this.digest = digest; }

		/// <summary>PBKDF2 with an HMAC ("PBKDF2WithHmacSHA256"); the raw secret-key algorithms ("AES", "DESede") pass key bytes through.</summary>
		[IKVM.Attributes.Throws(new string[] { "java.security.NoSuchAlgorithmException" })]
		public static SecretKeyFactory getInstance(string algorithm)
		{
			if (algorithm == null) throw new java.lang.NullPointerException("null algorithm name");
			string n = java.security.Bc.norm(algorithm);
			if (n.StartsWith("PBKDF2WITHHMAC"))
			{
				string md = n.Substring("PBKDF2WITHHMAC".Length);
				java.security.Bc.digest(md);
				return new SecretKeyFactory(algorithm, md);
			}
			if (n == "AES" || n == "DESEDE" || n == "DES") return new SecretKeyFactory(algorithm, null);
			throw new java.security.NoSuchAlgorithmException(algorithm + " SecretKeyFactory not available");
		}

		[IKVM.Attributes.Throws(new string[] { "java.security.NoSuchAlgorithmException" })]
		public static SecretKeyFactory getInstance(string algorithm, java.security.Provider provider) { return getInstance(algorithm); }

		[IKVM.Attributes.Throws(new string[] { "java.security.NoSuchAlgorithmException", "java.security.NoSuchProviderException" })]
		public static SecretKeyFactory getInstance(string algorithm, string provider) { return getInstance(algorithm); }

		public string getAlgorithm() { return algorithm; }

		[IKVM.Attributes.Throws(new string[] { "java.security.spec.InvalidKeySpecException" })]
		public SecretKey generateSecret(java.security.spec.KeySpec keySpec)
		{
			if (digest == null)
			{
				if (keySpec is spec.SecretKeySpec s) return new spec.SecretKeySpec(s.getEncoded(), algorithm);
				throw new java.security.spec.InvalidKeySpecException("Inappropriate key specification");
			}
			if (!(keySpec is spec.PBEKeySpec p)) throw new java.security.spec.InvalidKeySpecException("Invalid key spec");
			if (p.getSalt() == null) throw new java.security.spec.InvalidKeySpecException("Salt not found");
			if (p.getKeyLength() <= 0) throw new java.security.spec.InvalidKeySpecException("Key length not found");
			var gen = new Org.BouncyCastle.Crypto.Generators.Pkcs5S2ParametersGenerator(java.security.Bc.digest(digest));
			gen.Init(Org.BouncyCastle.Crypto.PbeParametersGenerator.Pkcs5PasswordToUtf8Bytes(p.getPassword()), p.getSalt(), p.getIterationCount());
			var kp = (KeyParameter)gen.GenerateDerivedMacParameters(p.getKeyLength());
			return new spec.SecretKeySpec(kp.GetKey(), algorithm);
		}
	}
}
