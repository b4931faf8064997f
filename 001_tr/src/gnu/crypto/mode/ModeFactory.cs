namespace gnu.crypto.mode
{
	using IBlockCipher = gnu.crypto.cipher.IBlockCipher;

	/// <summary>
	/// Makes a block cipher mode (ecb, cbc, cfb, ofb, ctr) over a cipher from CipherFactory; null
	/// for an unknown mode or cipher, IllegalArgumentException for a block size the cipher lacks.
	/// </summary>
	public class ModeFactory : java.lang.Object, gnu.crypto.Registry
	{
		private ModeFactory() { }

		public static IMode getInstance(string mode, string cipher, int cipherBlockSize)
		{
			if (mode == null || cipher == null) return null;
			IBlockCipher c = gnu.crypto.cipher.CipherFactory.getInstance(cipher);
			if (c == null) return null;
			string m = mode.Trim().ToLowerInvariant();
			if (m != "ecb" && m != "cbc" && m != "cfb" && m != "ofb" && m != "ctr" && m != "icm") return null;
			if (cipherBlockSize != c.defaultBlockSize()) throw new java.lang.IllegalArgumentException("Block size " + cipherBlockSize + " not supported by " + cipher);
			return new BlockMode(m, c, cipherBlockSize);
		}

		public static java.util.Set getNames()
		{
			var s = new java.util.HashSet();
			foreach (var n in new[] { "ecb", "cbc", "cfb", "ofb", "ctr" }) s.add(n);
			return s;
		}
	}

	/// <summary>
	/// The modes over one block cipher. init takes the cipher's attributes plus the direction
	/// (IMode__Fields.STATE, encryption when absent) and the IV (zeros when absent).
	/// </summary>
	internal sealed class BlockMode : java.lang.Object, IMode
	{
		private readonly string mode;
		private readonly IBlockCipher cipher;
		private readonly int blockSize;
		private int state;
		private byte[] iv;
		private byte[] register;
		private bool ready;

		internal BlockMode(string mode, IBlockCipher cipher, int blockSize)
		{
			this.mode = mode;
			this.cipher = cipher;
			this.blockSize = blockSize;
		}

		public string name() { return mode + "(" + cipher.name() + ")"; }
		public int defaultBlockSize() { return blockSize; }
		public int defaultKeySize() { return cipher.defaultKeySize(); }
		public java.util.Iterator blockSizes() { return cipher.blockSizes(); }
		public java.util.Iterator keySizes() { return cipher.keySizes(); }
		public int currentBlockSize() { return blockSize; }
		public bool selfTest() { return cipher.selfTest(); }
		public override object clone() { return new BlockMode(mode, (IBlockCipher)cipher.clone(), blockSize); }

		public void init(java.util.Map attributes)
		{
			if (ready) throw new java.lang.IllegalStateException("Mode already initialised");
			object s = attributes.get(IMode__Fields.STATE) ?? attributes.get(IMode__Fields.STATE_PLAIN);
			state = s is java.lang.Integer i ? i.intValue() : IMode__Fields.ENCRYPTION;
			if (state != IMode__Fields.ENCRYPTION && state != IMode__Fields.DECRYPTION) throw new java.lang.IllegalArgumentException("Unknown state " + state);
			iv = (attributes.get(IMode__Fields.IV) ?? attributes.get(IMode__Fields.IV_PLAIN)) as byte[] ?? new byte[blockSize];
			if (iv.Length != blockSize) throw new java.lang.IllegalArgumentException("IV length " + iv.Length + " is not the block size " + blockSize);
			cipher.init(attributes);
			register = (byte[])iv.Clone();
			ready = true;
		}

		public void reset()
		{
			cipher.reset();
			ready = false;
			register = null;
		}

		public void encryptBlock(byte[] @in, int i, byte[] @out, int o) { process(true, @in, i, @out, o); }
		public void decryptBlock(byte[] @in, int i, byte[] @out, int o) { process(false, @in, i, @out, o); }

		public void update(byte[] @in, int i, byte[] @out, int o)
		{
			process(state == IMode__Fields.ENCRYPTION, @in, i, @out, o);
		}

		private void increment()
		{
			for (int k = register.Length - 1; k >= 0; k--)
				if (++register[k] != 0) break;
		}

		private void process(bool encrypt, byte[] @in, int i, byte[] @out, int o)
		{
			if (!ready) throw new java.lang.IllegalStateException("Mode not initialised");
			var t = new byte[blockSize];
			switch (mode)
			{
				case "ecb":
					if (encrypt) cipher.encryptBlock(@in, i, @out, o); else cipher.decryptBlock(@in, i, @out, o);
					break;
				case "cbc":
					if (encrypt)
					{
						for (int k = 0; k < blockSize; k++) t[k] = (byte)(@in[i + k] ^ register[k]);
						cipher.encryptBlock(t, 0, @out, o);
						System.Array.Copy(@out, o, register, 0, blockSize);
					}
					else
					{
						var c = new byte[blockSize];
						System.Array.Copy(@in, i, c, 0, blockSize);
						cipher.decryptBlock(c, 0, t, 0);
						for (int k = 0; k < blockSize; k++) @out[o + k] = (byte)(t[k] ^ register[k]);
						register = c;
					}
					break;
				case "cfb":
					{
						cipher.encryptBlock(register, 0, t, 0);
						var c = new byte[blockSize];
						for (int k = 0; k < blockSize; k++) { c[k] = @in[i + k]; @out[o + k] = (byte)(@in[i + k] ^ t[k]); }
						register = encrypt ? copy(@out, o) : c;
						break;
					}
				case "ofb":
					cipher.encryptBlock(register, 0, t, 0);
					register = t;
					for (int k = 0; k < blockSize; k++) @out[o + k] = (byte)(@in[i + k] ^ t[k]);
					break;
				default:
					cipher.encryptBlock(register, 0, t, 0);
					increment();
					for (int k = 0; k < blockSize; k++) @out[o + k] = (byte)(@in[i + k] ^ t[k]);
					break;
			}
		}

		private byte[] copy(byte[] b, int o)
		{
			var r = new byte[blockSize];
			System.Array.Copy(b, o, r, 0, blockSize);
			return r;
		}
	}
}
