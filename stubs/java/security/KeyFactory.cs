// Stand-in for java.security.KeyFactory and KeyPairGenerator, over BouncyCastle's key factories and generators.
using System;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Parameters;
using Org.BouncyCastle.Crypto.Generators;
using java.security.spec;

namespace java.security
{
	public class KeyFactory : java.lang.Object
	{
		private readonly string algorithm;
		private readonly string family;

		private KeyFactory(string algorithm, string family) { this.algorithm = algorithm; this.family = family; }

		internal static string familyOf(string algorithm)
		{
			switch (Bc.norm(algorithm))
			{
				case "RSA": case "RSASSAPSS": return "RSA";
				case "EC": case "ECDSA": case "ECDH": return "EC";
				case "DSA": return "DSA";
				default: return null;
			}
		}

		[IKVM.Attributes.Throws(new string[] { "java.security.NoSuchAlgorithmException" })]
		public static KeyFactory getInstance(string algorithm)
		{
			if (algorithm == null) throw new java.lang.NullPointerException("null algorithm name");
			string f = familyOf(algorithm);
			if (f == null) throw new NoSuchAlgorithmException(algorithm + " KeyFactory not available");
			return new KeyFactory(algorithm, f);
		}

		[IKVM.Attributes.Throws(new string[] { "java.security.NoSuchAlgorithmException" })]
		public static KeyFactory getInstance(string algorithm, Provider provider) { return getInstance(algorithm); }

		[IKVM.Attributes.Throws(new string[] { "java.security.NoSuchAlgorithmException", "java.security.NoSuchProviderException" })]
		public static KeyFactory getInstance(string algorithm, string provider) { return getInstance(algorithm); }

		public string getAlgorithm() { return algorithm; }
		public Provider getProvider() { return BouncyCastleProvider.Instance; }

		private void checkFamily(AsymmetricKeyParameter k)
		{
			bool ok = family == "RSA" ? k is RsaKeyParameters : family == "EC" ? k is ECKeyParameters : k is DsaKeyParameters;
			if (!ok) throw new spec.InvalidKeySpecException("Key is not a " + algorithm + " key");
		}

		[IKVM.Attributes.Throws(new string[] { "java.security.spec.InvalidKeySpecException" })]
		public PublicKey generatePublic(KeySpec keySpec)
		{
			try
			{
				AsymmetricKeyParameter k;
				switch (keySpec)
				{
					case X509EncodedKeySpec x: k = Org.BouncyCastle.Security.PublicKeyFactory.CreateKey(x.getEncoded()); break;
					case RSAPublicKeySpec r: k = new RsaKeyParameters(false, Bc.bc(r.getModulus()), Bc.bc(r.getPublicExponent())); break;
					case ECPublicKeySpec e:
						{
							var dp = Bc.fromSpec(e.getParams());
							k = new ECPublicKeyParameters("EC", dp.Curve.CreatePoint(Bc.bc(e.getW().getAffineX()), Bc.bc(e.getW().getAffineY())), dp);
							break;
						}
					case DSAPublicKeySpec d: k = new DsaPublicKeyParameters(Bc.bc(d.getY()), new DsaParameters(Bc.bc(d.getP()), Bc.bc(d.getQ()), Bc.bc(d.getG()))); break;
					default: throw new spec.InvalidKeySpecException("Unsupported key spec " + (keySpec == null ? "null" : keySpec.GetType().FullName));
				}
				checkFamily(k);
				if (k.IsPrivate) throw new spec.InvalidKeySpecException("Not a public key");
				return Bc.publicFromBc(k);
			}
			catch (spec.InvalidKeySpecException) { throw; }
			catch (global::System.Exception e) { throw new spec.InvalidKeySpecException(e.Message, e); }
		}

		[IKVM.Attributes.Throws(new string[] { "java.security.spec.InvalidKeySpecException" })]
		public PrivateKey generatePrivate(KeySpec keySpec)
		{
			try
			{
				AsymmetricKeyParameter k;
				switch (keySpec)
				{
					case PKCS8EncodedKeySpec p: k = Org.BouncyCastle.Security.PrivateKeyFactory.CreateKey(p.getEncoded()); break;
					case RSAPrivateCrtKeySpec r:
						k = new RsaPrivateCrtKeyParameters(Bc.bc(r.getModulus()), Bc.bc(r.getPublicExponent()), Bc.bc(r.getPrivateExponent()),
							Bc.bc(r.getPrimeP()), Bc.bc(r.getPrimeQ()), Bc.bc(r.getPrimeExponentP()), Bc.bc(r.getPrimeExponentQ()), Bc.bc(r.getCrtCoefficient()));
						break;
					case RSAPrivateKeySpec r: k = new RsaKeyParameters(true, Bc.bc(r.getModulus()), Bc.bc(r.getPrivateExponent())); break;
					case ECPrivateKeySpec e: k = new ECPrivateKeyParameters("EC", Bc.bc(e.getS()), Bc.fromSpec(e.getParams())); break;
					case DSAPrivateKeySpec d: k = new DsaPrivateKeyParameters(Bc.bc(d.getX()), new DsaParameters(Bc.bc(d.getP()), Bc.bc(d.getQ()), Bc.bc(d.getG()))); break;
					default: throw new spec.InvalidKeySpecException("Unsupported key spec " + (keySpec == null ? "null" : keySpec.GetType().FullName));
				}
				checkFamily(k);
				if (!k.IsPrivate) throw new spec.InvalidKeySpecException("Not a private key");
				return Bc.privateFromBc(k);
			}
			catch (spec.InvalidKeySpecException) { throw; }
			catch (global::System.Exception e) { throw new spec.InvalidKeySpecException(e.Message, e); }
		}
	}

	public class KeyPairGenerator : java.lang.Object
	{
		private readonly string algorithm;
		private readonly string family;
		private IAsymmetricCipherKeyPairGenerator generator;

		private KeyPairGenerator(string algorithm, string family) { this.algorithm = algorithm; this.family = family; }

		[IKVM.Attributes.Throws(new string[] { "java.security.NoSuchAlgorithmException" })]
		public static KeyPairGenerator getInstance(string algorithm)
		{
			if (algorithm == null) throw new java.lang.NullPointerException("null algorithm name");
			string f = KeyFactory.familyOf(algorithm);
			if (f == null) throw new NoSuchAlgorithmException(algorithm + " KeyPairGenerator not available");
			return new KeyPairGenerator(algorithm, f);
		}

		[IKVM.Attributes.Throws(new string[] { "java.security.NoSuchAlgorithmException" })]
		public static KeyPairGenerator getInstance(string algorithm, Provider provider) { return getInstance(algorithm); }

		[IKVM.Attributes.Throws(new string[] { "java.security.NoSuchAlgorithmException", "java.security.NoSuchProviderException" })]
		public static KeyPairGenerator getInstance(string algorithm, string provider) { return getInstance(algorithm); }

		public string getAlgorithm() { return algorithm; }
		public Provider getProvider() { return BouncyCastleProvider.Instance; }

		public void initialize(int keysize) { initialize(keysize, new SecureRandom()); }

		public void initialize(int keysize, SecureRandom random)
		{
			var r = SecureRandom.bc(random);
			switch (family)
			{
				case "RSA":
					if (keysize < 512) throw new InvalidParameterException("RSA keys must be at least 512 bits long");
					generator = new RsaKeyPairGenerator();
					generator.Init(new RsaKeyGenerationParameters(Org.BouncyCastle.Math.BigInteger.ValueOf(65537), r, keysize, 100));
					break;
				case "EC":
					{
						string curve = keysize <= 192 ? "P-192" : keysize <= 224 ? "P-224" : keysize <= 256 ? "P-256" : keysize <= 384 ? "P-384" : "P-521";
						generator = new ECKeyPairGenerator("EC");
						generator.Init(new ECKeyGenerationParameters(Bc.named(curve), r));
						break;
					}
				default:
					{
						var pg = new DsaParametersGenerator();
						pg.Init(keysize, 80, r);
						generator = new DsaKeyPairGenerator();
						generator.Init(new DsaKeyGenerationParameters(r, pg.GenerateParameters()));
						break;
					}
			}
		}

		[IKVM.Attributes.Throws(new string[] { "java.security.InvalidAlgorithmParameterException" })]
		public void initialize(AlgorithmParameterSpec @params) { initialize(@params, new SecureRandom()); }

		[IKVM.Attributes.Throws(new string[] { "java.security.InvalidAlgorithmParameterException" })]
		public void initialize(AlgorithmParameterSpec @params, SecureRandom random)
		{
			var r = SecureRandom.bc(random);
			try
			{
				switch (@params)
				{
					case RSAKeyGenParameterSpec rs when family == "RSA":
						generator = new RsaKeyPairGenerator();
						generator.Init(new RsaKeyGenerationParameters(Bc.bc(rs.getPublicExponent()), r, rs.getKeysize(), 100));
						return;
					case ECGenParameterSpec g when family == "EC":
						{
							var dp = Bc.named(g.getName());
							if (dp == null) throw new InvalidAlgorithmParameterException("Unknown curve name: " + g.getName());
							generator = new ECKeyPairGenerator("EC");
							generator.Init(new ECKeyGenerationParameters(dp, r));
							return;
						}
					case ECParameterSpec e when family == "EC":
						generator = new ECKeyPairGenerator("EC");
						generator.Init(new ECKeyGenerationParameters(Bc.fromSpec(e), r));
						return;
					case DSAParameterSpec d when family == "DSA":
						generator = new DsaKeyPairGenerator();
						generator.Init(new DsaKeyGenerationParameters(r, new DsaParameters(Bc.bc(d.getP()), Bc.bc(d.getQ()), Bc.bc(d.getG()))));
						return;
				}
			}
			catch (InvalidAlgorithmParameterException) { throw; }
			catch (global::System.Exception e) { throw new InvalidAlgorithmParameterException(e.Message, e); }
			throw new InvalidAlgorithmParameterException("Unsupported parameters for " + algorithm + ": " + @params);
		}

		public KeyPair generateKeyPair()
		{
			if (generator == null) initialize(family == "RSA" ? 2048 : family == "EC" ? 256 : 1024);
			var kp = generator.GenerateKeyPair();
			return new KeyPair(Bc.publicFromBc(kp.Public), Bc.privateFromBc(kp.Private));
		}

		public KeyPair genKeyPair() { return generateKeyPair(); }
	}
}
