// Stand-in for java.security.SecureRandom, over BouncyCastle's SecureRandom (the platform generator).
namespace java.security
{
	public class SecureRandom : java.util.Random
	{
		private readonly Org.BouncyCastle.Security.SecureRandom rng;
		private readonly string algorithm;

		public SecureRandom() : base(0L)
		{
			rng = new Org.BouncyCastle.Security.SecureRandom();
			algorithm = "DEFAULT";
		}

		public SecureRandom(byte[] seed) : this()
		{
			rng.SetSeed(seed);
		}

		private SecureRandom(Org.BouncyCastle.Security.SecureRandom r, string alg) : base(0L) { rng = r; algorithm = alg; }

		[IKVM.Attributes.Throws(new string[] { "java.security.NoSuchAlgorithmException" })]
		public static SecureRandom getInstance(string algorithm)
		{
			try
			{
				string n = Bc.norm(algorithm);
				if (n == "SHA1PRNG" || n == "NATIVEPRNG" || n == "DEFAULT" || n == "WINDOWSPRNG" || n == "DRBG")
					return new SecureRandom();
				return new SecureRandom(Org.BouncyCastle.Security.SecureRandom.GetInstance(algorithm), algorithm);
			}
			catch (global::System.Exception e) { throw new NoSuchAlgorithmException(algorithm + " SecureRandom not available", e); }
		}

		[IKVM.Attributes.Throws(new string[] { "java.security.NoSuchAlgorithmException" })]
		public static SecureRandom getInstance(string algorithm, Provider provider) { return getInstance(algorithm); }

		[IKVM.Attributes.Throws(new string[] { "java.security.NoSuchAlgorithmException", "java.security.NoSuchProviderException" })]
		public static SecureRandom getInstance(string algorithm, string provider) { return getInstance(algorithm); }

		public static SecureRandom getInstanceStrong() { return new SecureRandom(); }

		public virtual string getAlgorithm() { return algorithm; }

		public virtual void setSeed(byte[] seed) { if (rng != null) rng.SetSeed(seed); }

		public override void setSeed(long seed) { if (rng != null) rng.SetSeed(seed); }

		public override void nextBytes(byte[] bytes) { rng.NextBytes(bytes); }

		protected internal override int next(int bits)
		{
			var b = new byte[4];
			rng.NextBytes(b);
			int v = (b[0] << 24) | (b[1] << 16) | (b[2] << 8) | b[3];
			return (int)((uint)v >> (32 - bits));
		}

		public virtual byte[] generateSeed(int numBytes)
		{
			return Org.BouncyCastle.Security.SecureRandom.GetNextBytes(rng, numBytes);
		}

		public static byte[] getSeed(int numBytes) { return new SecureRandom().generateSeed(numBytes); }

		public override global::System.Random asSystemRandom() { return rng; }

		/// <summary>The BouncyCastle generator behind a Java random (a fresh one for a plain java.util.Random's seeded stream).</summary>
		internal static Org.BouncyCastle.Security.SecureRandom bc(java.util.Random r)
		{
			if (r is SecureRandom s) return s.rng;
			return new Org.BouncyCastle.Security.SecureRandom();
		}
	}
}
