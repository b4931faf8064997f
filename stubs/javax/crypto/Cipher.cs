// Stand-in for javax.crypto.Cipher over BouncyCastle: block ciphers by transformation ("AES/CBC/PKCS5Padding"), RSA with PKCS#1 or OAEP, and the AES/DESede key wraps.
using System;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Encodings;
using Org.BouncyCastle.Crypto.Engines;
using Org.BouncyCastle.Crypto.Parameters;
using Org.BouncyCastle.Security;

namespace javax.crypto
{
	public class Cipher : java.lang.Object
	{
		public const int ENCRYPT_MODE = 1;
		public const int DECRYPT_MODE = 2;
		public const int WRAP_MODE = 3;
		public const int UNWRAP_MODE = 4;
		public const int PUBLIC_KEY = 1;
		public const int PRIVATE_KEY = 2;
		public const int SECRET_KEY = 3;

		private enum Kind { Block, Rsa, Wrap }

		private readonly string transformation;
		private readonly Kind kind;
		private readonly string algorithm;
		private readonly string mode;
		private readonly string padding;

		private IBufferedCipher block;
		private IAsymmetricBlockCipher rsa;
		private System.IO.MemoryStream rsaInput;
		private IWrapper wrapper;
		private int opmode;
		private byte[] iv;
		private bool initialized;
		private long pending;

		private Cipher(string transformation, Kind kind, string algorithm, string mode, string padding)
		{
			this.transformation = transformation;
			this.kind = kind;
			this.algorithm = algorithm;
			this.mode = mode;
			this.padding = padding;
		}

		[IKVM.Attributes.Throws(new string[] { "java.security.NoSuchAlgorithmException", "javax.crypto.NoSuchPaddingException" })]
		public static Cipher getInstance(string transformation)
		{
			if (transformation == null || transformation.Length == 0) throw new java.security.NoSuchAlgorithmException("Null or empty transformation");
			string[] parts = transformation.Split('/');
			if (parts.Length != 1 && parts.Length != 3) throw new java.security.NoSuchAlgorithmException("Invalid transformation format:" + transformation);
			string alg = parts[0], mode = parts.Length == 3 ? parts[1] : null, pad = parts.Length == 3 ? parts[2] : null;
			string n = java.security.Bc.norm(alg);
			if (n.EndsWith("WRAP") || n == "AESKW")
			{
				try { WrapperUtilities.GetWrapper(n == "AESKW" ? "AESWRAP" : n); }
				catch (Exception e) { throw new java.security.NoSuchAlgorithmException("Cannot find any provider supporting " + transformation, e); }
				return new Cipher(transformation, Kind.Wrap, alg, mode, pad);
			}
			if (n == "RSA")
			{
				string p = pad == null ? "PKCS1PADDING" : java.security.Bc.norm(pad);
				if (p != "PKCS1PADDING" && p != "NOPADDING" && !p.StartsWith("OAEP"))
					throw new NoSuchPaddingException("Unsupported padding " + pad);
				return new Cipher(transformation, Kind.Rsa, alg, mode, pad ?? "PKCS1Padding");
			}
			try { CipherUtilities.GetCipher(transformation); }
			catch (Exception e)
			{
				if (pad != null && e.Message != null && e.Message.IndexOf("padding", StringComparison.OrdinalIgnoreCase) >= 0)
					throw new NoSuchPaddingException("Unsupported padding " + pad);
				throw new java.security.NoSuchAlgorithmException("Cannot find any provider supporting " + transformation, e);
			}
			return new Cipher(transformation, Kind.Block, alg, mode, pad);
		}

		[IKVM.Attributes.Throws(new string[] { "java.security.NoSuchAlgorithmException", "javax.crypto.NoSuchPaddingException" })]
		public static Cipher getInstance(string transformation, java.security.Provider provider) { return getInstance(transformation); }

		[IKVM.Attributes.Throws(new string[] { "java.security.NoSuchAlgorithmException", "java.security.NoSuchProviderException", "javax.crypto.NoSuchPaddingException" })]
		public static Cipher getInstance(string transformation, string provider) { return getInstance(transformation); }

		public string getAlgorithm() { return transformation; }
		public java.security.Provider getProvider() { return java.security.Security.getProviders()[0]; }

		public int getBlockSize()
		{
			switch (kind)
			{
				case Kind.Block: return CipherUtilities.GetCipher(transformation).GetBlockSize();
				default: return 0;
			}
		}

		public byte[] getIV() { return iv == null ? null : (byte[])iv.Clone(); }

		[IKVM.Attributes.Throws(new string[] { "java.security.InvalidKeyException" })]
		public void init(int opmode, java.security.Key key) { init(opmode, key, (java.security.spec.AlgorithmParameterSpec)null, null); }

		[IKVM.Attributes.Throws(new string[] { "java.security.InvalidKeyException" })]
		public void init(int opmode, java.security.Key key, java.security.SecureRandom random) { init(opmode, key, (java.security.spec.AlgorithmParameterSpec)null, random); }

		[IKVM.Attributes.Throws(new string[] { "java.security.InvalidKeyException", "java.security.InvalidAlgorithmParameterException" })]
		public void init(int opmode, java.security.Key key, java.security.spec.AlgorithmParameterSpec @params) { init(opmode, key, @params, null); }

		[IKVM.Attributes.Throws(new string[] { "java.security.InvalidKeyException" })]
		public void init(int opmode, java.security.cert.Certificate certificate) { init(opmode, certificate.getPublicKey()); }

		[IKVM.Attributes.Throws(new string[] { "java.security.InvalidKeyException", "java.security.InvalidAlgorithmParameterException" })]
		public void init(int opmode, java.security.Key key, java.security.spec.AlgorithmParameterSpec @params, java.security.SecureRandom random)
		{
			if (opmode < ENCRYPT_MODE || opmode > UNWRAP_MODE) throw new java.security.InvalidParameterException("Invalid operation mode");
			if (key == null) throw new java.security.InvalidKeyException("No key given");
			this.opmode = opmode;
			bool forEncryption = opmode == ENCRYPT_MODE || opmode == WRAP_MODE;
			var rnd = java.security.SecureRandom.bc(random ?? new java.security.SecureRandom());
			switch (kind)
			{
				case Kind.Wrap:
					{
						byte[] k = secretBytes(key);
						string n = java.security.Bc.norm(algorithm);
						wrapper = WrapperUtilities.GetWrapper(n == "AESKW" ? "AESWRAP" : n);
						ICipherParameters cp = keyParam(n.StartsWith("DESEDE") ? "DESede" : "AES", k);
						if (@params is spec.IvParameterSpec ivs) cp = new ParametersWithIV(cp, ivs.getIV());
						wrapper.Init(forEncryption, cp);
						break;
					}
				case Kind.Rsa:
					{
						AsymmetricKeyParameter k;
						try { k = java.security.Bc.toBc(key); }
						catch (java.security.InvalidKeyException) { throw; }
						if (!(k is RsaKeyParameters)) throw new java.security.InvalidKeyException("No RSA key: " + key.getAlgorithm());
						rsa = rsaEngine(@params);
						try { rsa.Init(forEncryption, k.IsPrivate ? (ICipherParameters)k : new ParametersWithRandom(k, rnd)); }
						catch (Exception e) { throw new java.security.InvalidKeyException(e.Message, e); }
						rsaInput = new System.IO.MemoryStream();
						break;
					}
				default:
					{
						byte[] k = secretBytes(key);
						ICipherParameters cp = keyParam(algorithm, k);
						string m = mode == null ? "ECB" : java.security.Bc.norm(mode);
						bool needsIv = m != "ECB" && m != "NONE";
						if (@params is spec.IvParameterSpec ivs) iv = ivs.getIV();
						else if (@params != null) throw new java.security.InvalidAlgorithmParameterException("Wrong parameter type: IV expected");
						else if (needsIv)
						{
							if (!forEncryption) throw new java.security.InvalidKeyException("Parameters missing");
							block = CipherUtilities.GetCipher(transformation);
							iv = new byte[block.GetBlockSize()];
							rnd.NextBytes(iv);
						}
						else iv = null;
						if (iv != null && needsIv) cp = new ParametersWithIV(cp, iv);
						block = CipherUtilities.GetCipher(transformation);
						pending = 0;
						try { block.Init(forEncryption, cp); }
						catch (Exception e) { throw new java.security.InvalidKeyException(e.Message, e); }
						break;
					}
			}
			initialized = true;
		}

		private static ICipherParameters keyParam(string alg, byte[] k)
		{
			try { return ParameterUtilities.CreateKeyParameter(alg, k); }
			catch (Exception) { return new KeyParameter(k); }
		}

		private byte[] secretBytes(java.security.Key key)
		{
			byte[] k = key.getEncoded();
			if (k == null || !(key is SecretKey || "RAW" == key.getFormat()))
				throw new java.security.InvalidKeyException("Secret key expected for " + algorithm + ", got " + key.getAlgorithm());
			return k;
		}

		private IAsymmetricBlockCipher rsaEngine(java.security.spec.AlgorithmParameterSpec @params)
		{
			var engine = new RsaBlindedEngine();
			string p = java.security.Bc.norm(padding);
			if (p == "NOPADDING") return engine;
			if (p == "PKCS1PADDING") return new Pkcs1Encoding(engine);
			// OAEP: "OAEPPadding" takes its digests from an OAEPParameterSpec (SHA-1 by default);
			// "OAEPWith<digest>AndMGF1Padding" names the digest (MGF1 with SHA-1, as Java does).
			string md = "SHA-1", mgfMd = "SHA-1";
			byte[] label = null;
			if (p.StartsWith("OAEPWITH"))
			{
				md = java.security.Bc.digestName(p.Substring(8, p.IndexOf("AND") - 8));
			}
			if (@params is spec.OAEPParameterSpec o)
			{
				md = o.getDigestAlgorithm();
				if (o.getMGFParameters() is java.security.spec.MGF1ParameterSpec mg) mgfMd = mg.getDigestAlgorithm();
				if (o.getPSource() is spec.PSource.PSpecified ps) label = ps.getValue();
			}
			return new OaepEncoding(engine, java.security.Bc.digest(md), java.security.Bc.digest(mgfMd), label);
		}

		private void check(params int[] modes)
		{
			if (!initialized) throw new java.lang.IllegalStateException("Cipher not initialized");
			if (Array.IndexOf(modes, opmode) < 0) throw new java.lang.IllegalStateException("Cipher not initialized for this operation");
		}

		public byte[] update(byte[] input)
		{
			return input == null ? null : update(input, 0, input.Length);
		}

		public byte[] update(byte[] input, int offset, int len)
		{
			check(ENCRYPT_MODE, DECRYPT_MODE);
			if (input == null || offset < 0 || len < 0 || offset > input.Length - len) throw new java.lang.IllegalArgumentException("Bad arguments");
			if (len == 0) return null;
			if (kind == Kind.Rsa)
			{
				rsaInput.Write(input, offset, len);
				return new byte[0];
			}
			pending += len;
			byte[] r = block.ProcessBytes(input, offset, len);
			return r;
		}

		[IKVM.Attributes.Throws(new string[] { "javax.crypto.IllegalBlockSizeException", "javax.crypto.BadPaddingException" })]
		public byte[] doFinal() { return doFinal(new byte[0], 0, 0); }

		[IKVM.Attributes.Throws(new string[] { "javax.crypto.IllegalBlockSizeException", "javax.crypto.BadPaddingException" })]
		public byte[] doFinal(byte[] input) { return input == null ? doFinal() : doFinal(input, 0, input.Length); }

		[IKVM.Attributes.Throws(new string[] { "javax.crypto.IllegalBlockSizeException", "javax.crypto.BadPaddingException" })]
		public byte[] doFinal(byte[] input, int offset, int len)
		{
			check(ENCRYPT_MODE, DECRYPT_MODE);
			try
			{
				if (kind == Kind.Rsa)
				{
					rsaInput.Write(input, offset, len);
					byte[] data = rsaInput.ToArray();
					rsaInput = new System.IO.MemoryStream();
					if (data.Length > rsa.GetInputBlockSize() && opmode == ENCRYPT_MODE)
						throw new IllegalBlockSizeException("Data must not be longer than " + rsa.GetInputBlockSize() + " bytes");
					return rsa.ProcessBlock(data, 0, data.Length);
				}
				long total = pending + len;
				pending = 0;
				// Java's ciphers finish a decryption that was given no data at all with no output.
				if (total == 0 && opmode == DECRYPT_MODE) { block.Reset(); return new byte[0]; }
				return block.DoFinal(input, offset, len);
			}
			catch (IllegalBlockSizeException) { throw; }
			catch (InvalidCipherTextException e) { throw new BadPaddingException(e.Message, e); }
			catch (DataLengthException e) { throw new IllegalBlockSizeException(e.Message, e); }
			catch (ArgumentException e) { throw new IllegalBlockSizeException(e.Message, e); }
		}

		[IKVM.Attributes.Throws(new string[] { "javax.crypto.IllegalBlockSizeException", "java.security.InvalidKeyException" })]
		public byte[] wrap(java.security.Key key)
		{
			check(WRAP_MODE);
			byte[] encoded = key.getEncoded();
			if (encoded == null) throw new java.security.InvalidKeyException("Cannot get an encoding of the key to be wrapped");
			try
			{
				if (kind == Kind.Wrap) return wrapper.Wrap(encoded, 0, encoded.Length);
				if (kind == Kind.Rsa) return rsa.ProcessBlock(encoded, 0, encoded.Length);
				return block.DoFinal(encoded);
			}
			catch (Exception e) { throw new IllegalBlockSizeException(e.Message, e); }
		}

		[IKVM.Attributes.Throws(new string[] { "java.security.InvalidKeyException", "java.security.NoSuchAlgorithmException" })]
		public java.security.Key unwrap(byte[] wrappedKey, string wrappedKeyAlgorithm, int wrappedKeyType)
		{
			check(UNWRAP_MODE);
			byte[] encoded;
			try
			{
				if (kind == Kind.Wrap) encoded = wrapper.Unwrap(wrappedKey, 0, wrappedKey.Length);
				else if (kind == Kind.Rsa) encoded = rsa.ProcessBlock(wrappedKey, 0, wrappedKey.Length);
				else encoded = block.DoFinal(wrappedKey);
			}
			catch (Exception e) { throw new java.security.InvalidKeyException("Unwrapping failed: " + e.Message, e); }
			switch (wrappedKeyType)
			{
				case SECRET_KEY: return new spec.SecretKeySpec(encoded, wrappedKeyAlgorithm);
				case PRIVATE_KEY:
					try { return java.security.Bc.privateFromBc(PrivateKeyFactory.CreateKey(encoded)); }
					catch (Exception e) { throw new java.security.InvalidKeyException(e.Message, e); }
				case PUBLIC_KEY:
					try { return java.security.Bc.publicFromBc(PublicKeyFactory.CreateKey(encoded)); }
					catch (Exception e) { throw new java.security.InvalidKeyException(e.Message, e); }
				default: throw new java.security.InvalidParameterException("Invalid key type");
			}
		}

		public int getOutputSize(int inputLen)
		{
			if (kind == Kind.Rsa && rsa != null) return rsa.GetOutputBlockSize();
			if (kind == Kind.Block && block != null) return block.GetOutputSize(inputLen);
			return inputLen + 16;
		}
	}
}
