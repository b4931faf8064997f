namespace tr.gov.galrebex.renvevik.raldevia.api.crypto.@params
{
	using DigestAlg = tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.DigestAlg;

	/// <summary>
	/// A password, salt and iteration count from which KeyFactory.generateSecretKey derives a
	/// key of getKeyLength() bytes (32 unless given) with the digest (the provider's default when
	/// null).
	/// </summary>
	public class PBEKeySpec : java.lang.Object, KeySpec
	{
		public const int DEFAULT_KEY_LENGTH = 32;

		private readonly char[] password;
		private readonly byte[] salt;
		private readonly int iterationCount;
		private readonly int keyLength;
		private readonly DigestAlg digestAlg;

		/// <summary>Empty: calling it only makes sure the class is initialised.</summary>
		public static void InitializeStatics() { }

		public PBEKeySpec(char[] aPassword, byte[] aSalt, int aIterationCount)
			: this(aPassword, aSalt, aIterationCount, DEFAULT_KEY_LENGTH, null) { }

		public PBEKeySpec(char[] aPassword, byte[] aSalt, int aIterationCount, int aKeyLength)
			: this(aPassword, aSalt, aIterationCount, aKeyLength, null) { }

		public PBEKeySpec(char[] aPassword, byte[] aSalt, int aIterationCount, int aKeyLength, DigestAlg aDigestAlg)
		{
			password = aPassword;
			salt = aSalt;
			iterationCount = aIterationCount;
			keyLength = aKeyLength;
			digestAlg = aDigestAlg;
		}

		public virtual char[] getPassword() { return password; }

		public virtual byte[] getSalt() { return salt; }

		public virtual int getIterationCount() { return iterationCount; }

		/// <summary>Key length in bytes.</summary>
		public virtual int getKeyLength() { return keyLength; }

		public virtual DigestAlg getDigestAlg() { return digestAlg; }
	}
}
