// Stand-in for javax.crypto.spec: SecretKeySpec, IvParameterSpec, PBEKeySpec, OAEPParameterSpec, PSource.
namespace javax.crypto.spec
{
	public class SecretKeySpec : java.lang.Object, java.security.spec.KeySpec, javax.crypto.SecretKey, java.io.Serializable.__Interface
	{
		private readonly byte[] key;
		private readonly string algorithm;

		public SecretKeySpec(byte[] key, string algorithm)
		{
			if (key == null || algorithm == null) throw new java.lang.IllegalArgumentException("Missing argument");
			if (key.Length == 0) throw new java.lang.IllegalArgumentException("Empty key");
			this.key = (byte[])key.Clone();
			this.algorithm = algorithm;
		}

		public SecretKeySpec(byte[] key, int offset, int len, string algorithm)
		{
			if (key == null || algorithm == null) throw new java.lang.IllegalArgumentException("Missing argument");
			if (len == 0) throw new java.lang.IllegalArgumentException("Empty key");
			if (offset < 0 || len < 0 || key.Length - offset < len) throw new java.lang.ArrayIndexOutOfBoundsException("Invalid offset/length combination");
			this.key = new byte[len];
			global::System.Array.Copy(key, offset, this.key, 0, len);
			this.algorithm = algorithm;
		}

		public virtual string getAlgorithm() { return algorithm; }
		public virtual string getFormat() { return "RAW"; }
		public virtual byte[] getEncoded() { return (byte[])key.Clone(); }

		public override bool equals(object o)
		{
			return o is javax.crypto.SecretKey k && java.lang.String.instancehelper_equalsIgnoreCase(algorithm, k.getAlgorithm())
				&& global::Org.BouncyCastle.Utilities.Arrays.FixedTimeEquals(key, k.getEncoded());
		}

		public override int hashCode() { return global::Org.BouncyCastle.Utilities.Arrays.GetHashCode(key) ^ algorithm.ToLowerInvariant().GetHashCode(); }
	}

	public class IvParameterSpec : java.lang.Object, java.security.spec.AlgorithmParameterSpec
	{
		private readonly byte[] iv;
		public IvParameterSpec(byte[] iv)
		{
			if (iv == null) throw new java.lang.NullPointerException("IV missing");
			this.iv = (byte[])iv.Clone();
		}
		public IvParameterSpec(byte[] iv, int offset, int len)
		{
			if (iv == null) throw new java.lang.IllegalArgumentException("IV missing");
			this.iv = new byte[len];
			global::System.Array.Copy(iv, offset, this.iv, 0, len);
		}
		public virtual byte[] getIV() { return (byte[])iv.Clone(); }
	}

	public class PBEKeySpec : java.lang.Object, java.security.spec.KeySpec
	{
		private char[] password;
		private readonly byte[] salt;
		private readonly int iterationCount;
		private readonly int keyLength;

		public PBEKeySpec(char[] password) { this.password = password == null ? new char[0] : (char[])password.Clone(); }

		public PBEKeySpec(char[] password, byte[] salt, int iterationCount) : this(password, salt, iterationCount, 0) { }

		public PBEKeySpec(char[] password, byte[] salt, int iterationCount, int keyLength)
		{
			this.password = password == null ? new char[0] : (char[])password.Clone();
			if (salt == null) throw new java.lang.NullPointerException("the salt parameter must be non-null");
			if (salt.Length == 0) throw new java.lang.IllegalArgumentException("the salt parameter must be non-empty");
			if (iterationCount <= 0) throw new java.lang.IllegalArgumentException("invalid iterationCount value");
			if (keyLength < 0) throw new java.lang.IllegalArgumentException("invalid keyLength value");
			this.salt = (byte[])salt.Clone();
			this.iterationCount = iterationCount;
			this.keyLength = keyLength;
		}

		public void clearPassword() { if (password != null) global::System.Array.Clear(password, 0, password.Length); password = null; }
		public char[] getPassword()
		{
			if (password == null) throw new java.lang.IllegalStateException("password has been cleared");
			return (char[])password.Clone();
		}
		public byte[] getSalt() { return salt == null ? null : (byte[])salt.Clone(); }
		public int getIterationCount() { return iterationCount; }
		/// <summary>Key length in bits (0 when not given).</summary>
		public int getKeyLength() { return keyLength; }
	}

	public class PSource : java.lang.Object
	{
		private readonly string pSrcName;
		protected PSource(string pSrcName) { this.pSrcName = pSrcName; }
		public string getAlgorithm() { return pSrcName; }

		public sealed class PSpecified : PSource
		{
			public static readonly PSpecified DEFAULT = new PSpecified(new byte[0]);
			private readonly byte[] p;
			public PSpecified(byte[] p) : base("PSpecified") { this.p = (byte[])p.Clone(); }
			public byte[] getValue() { return (byte[])p.Clone(); }
		}
	}

	public class OAEPParameterSpec : java.lang.Object, java.security.spec.AlgorithmParameterSpec
	{
		public static readonly OAEPParameterSpec DEFAULT = new OAEPParameterSpec("SHA-1", "MGF1", java.security.spec.MGF1ParameterSpec.SHA1, PSource.PSpecified.DEFAULT);
		private readonly string mdName;
		private readonly string mgfName;
		private readonly java.security.spec.AlgorithmParameterSpec mgfSpec;
		private readonly PSource pSrc;

		public OAEPParameterSpec(string mdName, string mgfName, java.security.spec.AlgorithmParameterSpec mgfSpec, PSource pSrc)
		{
			this.mdName = mdName; this.mgfName = mgfName; this.mgfSpec = mgfSpec; this.pSrc = pSrc;
		}

		public string getDigestAlgorithm() { return mdName; }
		public string getMGFAlgorithm() { return mgfName; }
		public java.security.spec.AlgorithmParameterSpec getMGFParameters() { return mgfSpec; }
		public PSource getPSource() { return pSrc; }
	}
}
