// Stand-in for java.security.Signature, over BouncyCastle's signers (JCA names such as "SHA256withRSA", "SHA256withECDSA", "RSASSA-PSS").
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Parameters;

namespace java.security
{
	public class Signature : java.lang.Object
	{
		protected internal const int UNINITIALIZED = 0;
		protected internal const int SIGN = 2;
		protected internal const int VERIFY = 3;

		private readonly string algorithm;
		private ISigner signer;
		private spec.PSSParameterSpec pssSpec;
		protected internal int state = UNINITIALIZED;
		private AsymmetricKeyParameter key;
		private SecureRandom random;

		private Signature(string algorithm) { this.algorithm = algorithm; }

		private bool isPss()
		{
			string n = Bc.norm(algorithm);
			return n == "RSASSAPSS" || n == "RSAPSS" || n.EndsWith("ANDMGF1") || pssSpec != null;
		}

		[IKVM.Attributes.Throws(new string[] { "java.security.NoSuchAlgorithmException" })]
		public static Signature getInstance(string algorithm)
		{
			if (algorithm == null) throw new java.lang.NullPointerException("null algorithm name");
			var s = new Signature(algorithm);
			if (!s.isPss())
			{
				try { Org.BouncyCastle.Security.SignerUtilities.GetSigner(algorithm); }
				catch (global::System.Exception e) { throw new NoSuchAlgorithmException(algorithm + " Signature not available", e); }
			}
			return s;
		}

		[IKVM.Attributes.Throws(new string[] { "java.security.NoSuchAlgorithmException" })]
		public static Signature getInstance(string algorithm, Provider provider) { return getInstance(algorithm); }

		[IKVM.Attributes.Throws(new string[] { "java.security.NoSuchAlgorithmException", "java.security.NoSuchProviderException" })]
		public static Signature getInstance(string algorithm, string provider) { return getInstance(algorithm); }

		public string getAlgorithm() { return algorithm; }
		public Provider getProvider() { return BouncyCastleProvider.Instance; }

		private ISigner create()
		{
			if (isPss())
			{
				var p = pssSpec;
				if (p == null)
				{
					string n = Bc.norm(algorithm);
					if (n.EndsWith("ANDMGF1"))
					{
						string md = n.Substring(0, n.IndexOf("WITH"));
						int len = Bc.digest(md).GetDigestSize();
						p = new spec.PSSParameterSpec(md, "MGF1", new spec.MGF1ParameterSpec(Bc.digestName(md)), len, 1);
					}
					else p = spec.PSSParameterSpec.DEFAULT;
				}
				string mgfMd = p.getMGFParameters() is spec.MGF1ParameterSpec m ? m.getDigestAlgorithm() : p.getDigestAlgorithm();
				return new Org.BouncyCastle.Crypto.Signers.PssSigner(new Org.BouncyCastle.Crypto.Engines.RsaBlindedEngine(),
					Bc.digest(p.getDigestAlgorithm()), Bc.digest(mgfMd), p.getSaltLength(),
					p.getTrailerField() == 1 ? Org.BouncyCastle.Crypto.Signers.PssSigner.TrailerImplicit : (byte)p.getTrailerField());
			}
			return Org.BouncyCastle.Security.SignerUtilities.GetSigner(algorithm);
		}

		private void init(bool forSigning, AsymmetricKeyParameter k)
		{
			try
			{
				signer = create();
				ICipherParameters cp = k;
				if (forSigning && random != null) cp = new ParametersWithRandom(k, SecureRandom.bc(random));
				signer.Init(forSigning, cp);
				key = k;
			}
			catch (InvalidKeyException) { throw; }
			catch (global::System.Exception e) { throw new InvalidKeyException(e.Message, e); }
		}

		[IKVM.Attributes.Throws(new string[] { "java.security.InvalidKeyException" })]
		public void initSign(PrivateKey privateKey)
		{
			var k = Bc.toBc(privateKey);
			if (!k.IsPrivate) throw new InvalidKeyException("Not a private key");
			init(true, k);
			state = SIGN;
		}

		[IKVM.Attributes.Throws(new string[] { "java.security.InvalidKeyException" })]
		public void initSign(PrivateKey privateKey, SecureRandom random)
		{
			this.random = random;
			initSign(privateKey);
		}

		[IKVM.Attributes.Throws(new string[] { "java.security.InvalidKeyException" })]
		public void initVerify(PublicKey publicKey)
		{
			var k = Bc.toBc(publicKey);
			if (k.IsPrivate) throw new InvalidKeyException("Not a public key");
			init(false, k);
			state = VERIFY;
		}

		[IKVM.Attributes.Throws(new string[] { "java.security.InvalidKeyException" })]
		public void initVerify(cert.Certificate certificate)
		{
			initVerify(certificate.getPublicKey());
		}

		[IKVM.Attributes.Throws(new string[] { "java.security.InvalidAlgorithmParameterException" })]
		public void setParameter(spec.AlgorithmParameterSpec @params)
		{
			if (@params is spec.PSSParameterSpec p)
			{
				pssSpec = p;
				if (key != null) init(state == SIGN, key);
				return;
			}
			throw new InvalidAlgorithmParameterException("Unsupported parameter " + @params);
		}

		private void check()
		{
			if (state == UNINITIALIZED) throw new SignatureException("object not initialized for signing or verification");
		}

		[IKVM.Attributes.Throws(new string[] { "java.security.SignatureException" })]
		public void update(byte b) { check(); signer.Update(b); }

		[IKVM.Attributes.Throws(new string[] { "java.security.SignatureException" })]
		public void update(byte[] data) { check(); signer.BlockUpdate(data, 0, data.Length); }

		[IKVM.Attributes.Throws(new string[] { "java.security.SignatureException" })]
		public void update(byte[] data, int off, int len)
		{
			check();
			if (data == null || off < 0 || len < 0 || off > data.Length - len) throw new java.lang.IllegalArgumentException("Bad arguments");
			signer.BlockUpdate(data, off, len);
		}

		[IKVM.Attributes.Throws(new string[] { "java.security.SignatureException" })]
		public byte[] sign()
		{
			if (state != SIGN) throw new SignatureException("object not initialized for signing");
			try { return signer.GenerateSignature(); }
			catch (global::System.Exception e) { throw new SignatureException(e.Message, e); }
			finally { signer.Reset(); }
		}

		[IKVM.Attributes.Throws(new string[] { "java.security.SignatureException" })]
		public bool verify(byte[] signature)
		{
			if (state != VERIFY) throw new SignatureException("object not initialized for verification");
			try { return signature != null && signer.VerifySignature(signature); }
			catch (global::System.Exception e) { throw new SignatureException("Signature encoding error: " + e.Message, e); }
			finally { signer.Reset(); }
		}

		public override string toString() { return "Signature object: " + algorithm; }
	}
}
