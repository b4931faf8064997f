// Stand-in for java.security.MessageDigest and DigestInputStream, over BouncyCastle's digests.
using Org.BouncyCastle.Crypto;

namespace java.security
{
	public class MessageDigest : java.lang.Object
	{
		private readonly string algorithm;
		private readonly IDigest digestImpl;
		private Provider provider;

		private MessageDigest(string algorithm, IDigest d) { this.algorithm = algorithm; digestImpl = d; }

		[IKVM.Attributes.Throws(new string[] { "java.security.NoSuchAlgorithmException" })]
		public static MessageDigest getInstance(string algorithm)
		{
			if (algorithm == null) throw new java.lang.NullPointerException("null algorithm name");
			return new MessageDigest(algorithm, Bc.digest(algorithm)) { provider = BouncyCastleProvider.Instance };
		}

		[IKVM.Attributes.Throws(new string[] { "java.security.NoSuchAlgorithmException" })]
		public static MessageDigest getInstance(string algorithm, Provider provider)
		{
			var md = getInstance(algorithm);
			md.provider = provider;
			return md;
		}

		[IKVM.Attributes.Throws(new string[] { "java.security.NoSuchAlgorithmException", "java.security.NoSuchProviderException" })]
		public static MessageDigest getInstance(string algorithm, string provider) { return getInstance(algorithm); }

		public static bool isEqual(byte[] a, byte[] b)
		{
			if (a == b) return true;
			if (a == null || b == null || a.Length != b.Length) return false;
			int r = 0;
			for (int i = 0; i < a.Length; i++) r |= a[i] ^ b[i];
			return r == 0;
		}

		public string getAlgorithm() { return algorithm; }
		public Provider getProvider() { return provider; }
		public int getDigestLength() { return digestImpl.GetDigestSize(); }

		public void update(byte input) { digestImpl.Update(input); }
		public void update(byte[] input) { digestImpl.BlockUpdate(input, 0, input.Length); }
		public void update(byte[] input, int offset, int len)
		{
			if (input == null) throw new java.lang.IllegalArgumentException("No input buffer given");
			if (offset < 0 || len < 0 || offset > input.Length - len) throw new java.lang.IllegalArgumentException("Bad arguments");
			digestImpl.BlockUpdate(input, offset, len);
		}

		public byte[] digest()
		{
			var r = new byte[digestImpl.GetDigestSize()];
			digestImpl.DoFinal(r, 0);
			return r;
		}

		public byte[] digest(byte[] input)
		{
			update(input);
			return digest();
		}

		[IKVM.Attributes.Throws(new string[] { "java.security.DigestException" })]
		public int digest(byte[] buf, int offset, int len)
		{
			int size = digestImpl.GetDigestSize();
			if (len < size) throw new DigestException("partial digests not returned");
			if (buf == null || offset < 0 || offset > buf.Length - len) throw new java.lang.IllegalArgumentException("Bad arguments");
			digestImpl.DoFinal(buf, offset);
			return size;
		}

		public void reset() { digestImpl.Reset(); }

		public override string toString() { return algorithm + " Message Digest from " + (provider == null ? "BC" : provider.getName()); }
	}

	/// <summary>Updates its digest with every byte read through it (while on).</summary>
	public class DigestInputStream : java.io.FilterInputStream
	{
		protected internal MessageDigest digest;
		private bool isOn = true;

		public DigestInputStream(java.io.InputStream stream, MessageDigest digest) : base(stream) { this.digest = digest; }

		public virtual MessageDigest getMessageDigest() { return digest; }
		public virtual void setMessageDigest(MessageDigest digest) { this.digest = digest; }
		public virtual void on(bool on) { isOn = on; }

		public override int read()
		{
			int b = @in.read();
			if (isOn && b != -1) digest.update((byte)b);
			return b;
		}

		public override int read(byte[] b, int off, int len)
		{
			int n = @in.read(b, off, len);
			if (isOn && n > 0) digest.update(b, off, n);
			return n;
		}
	}

	/// <summary>Updates its digest with every byte written through it (while on).</summary>
	public class DigestOutputStream : java.io.FilterOutputStream
	{
		protected internal MessageDigest digest;
		private bool isOn = true;

		public DigestOutputStream(java.io.OutputStream stream, MessageDigest digest) : base(stream) { this.digest = digest; }

		public virtual MessageDigest getMessageDigest() { return digest; }
		public virtual void on(bool on) { isOn = on; }

		public override void write(int b)
		{
			if (isOn) digest.update((byte)b);
			@out.write(b);
		}

		public override void write(byte[] b, int off, int len)
		{
			if (isOn) digest.update(b, off, len);
			@out.write(b, off, len);
		}
	}
}
