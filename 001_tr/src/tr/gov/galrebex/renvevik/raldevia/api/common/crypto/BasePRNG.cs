namespace tr.gov.galrebex.renvevik.raldevia.api.common.crypto
{
	/// <summary>
	/// Base of the pseudo-random generators: init runs setup with the attributes and fills the
	/// first block; bytes are then served from buffer, refilled by fillBlock when used up.
	/// </summary>
	public abstract class BasePRNG : java.lang.Object, IRandom
	{
		protected internal string name_;
		protected internal bool initialised;
		protected internal byte[] buffer;
		protected internal int ndx;

		protected internal BasePRNG(string name)
		{
			name_ = name;
			initialised = false;
			buffer = new byte[0];
		}

		public virtual string name() { return name_; }

		public virtual void init(java.util.Map attributes)
		{
			setup(attributes);
			ndx = 0;
			initialised = false;
			try
			{
				fillBlock();
				initialised = true;
			}
			catch (LimitReachedException)
			{
				initialised = true;
			}
		}

		public virtual bool isInitialised() { return initialised; }

		[IKVM.Attributes.Throws(new string[] { "java.lang.IllegalStateException", "tr.gov.galrebex.renvevik.raldevia.api.common.crypto.LimitReachedException" })]
		public virtual byte nextByte()
		{
			if (!initialised) throw new java.lang.IllegalStateException();
			if (ndx >= buffer.Length)
			{
				fillBlock();
				ndx = 0;
			}
			return buffer[ndx++];
		}

		[IKVM.Attributes.Throws(new string[] { "java.lang.IllegalStateException", "tr.gov.galrebex.renvevik.raldevia.api.common.crypto.LimitReachedException" })]
		public virtual void nextBytes(byte[] @out, int offset, int length)
		{
			if (!initialised) throw new java.lang.IllegalStateException("not initialized");
			if (offset < 0 || length < 0 || offset + length > @out.Length) throw new java.lang.ArrayIndexOutOfBoundsException("offset=" + offset + " length=" + length);
			int done = 0;
			while (done < length)
			{
				if (ndx >= buffer.Length)
				{
					fillBlock();
					ndx = 0;
				}
				int n = System.Math.Min(buffer.Length - ndx, length - done);
				System.Array.Copy(buffer, ndx, @out, offset + done, n);
				ndx += n;
				done += n;
			}
		}

		public virtual void nextBytes(byte[] @out) { nextBytes(@out, 0, @out.Length); }

		public abstract override object clone();

		public abstract void setup(java.util.Map attributes);

		[IKVM.Attributes.Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.common.crypto.LimitReachedException" })]
		public abstract void fillBlock();
	}

	/// <summary>Seed bytes for the seeded generators, taken from the platform's generator.</summary>
	public class MemorySeed : java.lang.Object, ISeed
	{
		private static readonly Org.BouncyCastle.Security.SecureRandom random = new Org.BouncyCastle.Security.SecureRandom();

		public MemorySeed() { }

		public virtual byte[] getSeed(int aLength)
		{
			var seed = new byte[aLength];
			lock (random) random.NextBytes(seed);
			return seed;
		}
	}
}
