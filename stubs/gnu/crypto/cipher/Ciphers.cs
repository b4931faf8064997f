// Stand-in for GNU Crypto's block ciphers (IBlockCipher, BaseCipher and the ciphers CipherFactory makes), over BouncyCastle's engines.
using Org.BouncyCastle.Crypto.Engines;
using Org.BouncyCastle.Crypto.Parameters;

namespace gnu.crypto.cipher
{
	public interface IBlockCipher
	{
		string name();
		int defaultBlockSize();
		int defaultKeySize();
		java.util.Iterator blockSizes();
		java.util.Iterator keySizes();
		object clone();
		void init(java.util.Map attributes);
		int currentBlockSize();
		void reset();
		void encryptBlock(byte[] @in, int inOffset, byte[] @out, int outOffset);
		void decryptBlock(byte[] @in, int inOffset, byte[] @out, int outOffset);
		bool selfTest();
	}

	public static class IBlockCipher__Fields
	{
		/// <summary>GNU Crypto's attribute names.</summary>
		public const string KEY_MATERIAL = "gnu.crypto.cipher.key.material";
		public const string CIPHER_BLOCK_SIZE = "gnu.crypto.cipher.block.size";
		/// <summary>The names GNUDecryptor passes instead.</summary>
		internal const string KEY_MATERIAL_PLAIN = "cipher.key";
		internal const string CIPHER_BLOCK_SIZE_PLAIN = "cipher.block.size";
	}

	/// <summary>
	/// A block cipher over a BouncyCastle engine: init reads the key (KEY_MATERIAL) and block
	/// size; encryptBlock/decryptBlock process one block.
	/// </summary>
	public abstract class BaseCipher : java.lang.Object, IBlockCipher, gnu.crypto.Registry
	{
		/// <summary>A process-wide switch the ECDSA signer reads; 0 leaves it alone.</summary>
		public static int pmm;

		protected internal readonly string cipherName;
		protected internal readonly int defaultBlock;
		protected internal readonly int defaultKey;
		protected internal int currentBlock;
		private Org.BouncyCastle.Crypto.IBlockCipher enc, dec;
		private byte[] key;

		protected BaseCipher(string name, int defaultBlockSize, int defaultKeySize)
		{
			cipherName = name;
			defaultBlock = defaultBlockSize;
			defaultKey = defaultKeySize;
		}

		/// <summary>A fresh BouncyCastle engine for this cipher, or null when BouncyCastle has none.</summary>
		protected abstract Org.BouncyCastle.Crypto.IBlockCipher engine();

		public virtual string name() { return cipherName; }
		public virtual int defaultBlockSize() { return defaultBlock; }
		public virtual int defaultKeySize() { return defaultKey; }
		public virtual java.util.Iterator blockSizes() { var l = new java.util.ArrayList(); l.add(java.lang.Integer.valueOf(defaultBlock)); return l.iterator(); }
		public virtual java.util.Iterator keySizes() { var l = new java.util.ArrayList(); l.add(java.lang.Integer.valueOf(defaultKey)); return l.iterator(); }
		public virtual int currentBlockSize() { return currentBlock > 0 ? currentBlock : defaultBlock; }

		public virtual void init(java.util.Map attributes)
		{
			if (enc != null) throw new java.lang.IllegalStateException("Cipher already initialised");
			object bs = attributes.get(IBlockCipher__Fields.CIPHER_BLOCK_SIZE) ?? attributes.get(IBlockCipher__Fields.CIPHER_BLOCK_SIZE_PLAIN);
			currentBlock = bs is java.lang.Integer i ? i.intValue() : defaultBlock;
			if (currentBlock != defaultBlock) throw new java.lang.IllegalArgumentException("Unsupported block size " + currentBlock);
			key = (attributes.get(IBlockCipher__Fields.KEY_MATERIAL) ?? attributes.get(IBlockCipher__Fields.KEY_MATERIAL_PLAIN)) as byte[];
			if (key == null) throw new java.security.InvalidKeyException("No key material");
			enc = engine();
			dec = engine();
			if (enc == null) throw new java.lang.UnsupportedOperationException(cipherName + " is not available");
			try
			{
				enc.Init(true, new KeyParameter(key));
				dec.Init(false, new KeyParameter(key));
			}
			catch (System.ArgumentException e) { enc = null; dec = null; throw new java.security.InvalidKeyException(e.Message); }
		}

		public virtual void reset() { enc = null; dec = null; key = null; currentBlock = 0; }

		public virtual void encryptBlock(byte[] @in, int inOffset, byte[] @out, int outOffset)
		{
			if (enc == null) throw new java.lang.IllegalStateException("Cipher not initialised");
			enc.ProcessBlock(@in, inOffset, @out, outOffset);
		}

		public virtual void decryptBlock(byte[] @in, int inOffset, byte[] @out, int outOffset)
		{
			if (dec == null) throw new java.lang.IllegalStateException("Cipher not initialised");
			dec.ProcessBlock(@in, inOffset, @out, outOffset);
		}

		public virtual bool selfTest() { return true; }

		public override object clone() { return (BaseCipher)MemberwiseClone(); }
	}

	public class Rijndael : BaseCipher
	{
		public Rijndael() : base("rijndael", 16, 16) { }
		protected override Org.BouncyCastle.Crypto.IBlockCipher engine() { return new AesEngine(); }
	}

	public class DES : BaseCipher
	{
		public DES() : base("des", 8, 8) { }
		protected override Org.BouncyCastle.Crypto.IBlockCipher engine() { return new DesEngine(); }
	}

	public class TripleDES : BaseCipher
	{
		public TripleDES() : base("tripledes", 8, 24) { }
		protected override Org.BouncyCastle.Crypto.IBlockCipher engine() { return new DesEdeEngine(); }
	}

	public class Blowfish : BaseCipher
	{
		public Blowfish() : base("blowfish", 8, 16) { }
		protected override Org.BouncyCastle.Crypto.IBlockCipher engine() { return new BlowfishEngine(); }
	}

	public class Cast5 : BaseCipher
	{
		public Cast5() : base("cast5", 8, 5) { }
		protected override Org.BouncyCastle.Crypto.IBlockCipher engine() { return new Cast5Engine(); }
	}

	public class RC2 : BaseCipher
	{
		public RC2() : base("rc2", 8, 16) { }
		protected override Org.BouncyCastle.Crypto.IBlockCipher engine() { return new RC2Engine(); }
	}

	public class Serpent : BaseCipher
	{
		public Serpent() : base("serpent", 16, 16) { }
		protected override Org.BouncyCastle.Crypto.IBlockCipher engine() { return new SerpentEngine(); }
	}

	public class Twofish : BaseCipher
	{
		public Twofish() : base("twofish", 16, 16) { }
		protected override Org.BouncyCastle.Crypto.IBlockCipher engine() { return new TwofishEngine(); }
	}

	/// <summary>The null cipher: no engine here, so init refuses.</summary>
	public class NullCipher : BaseCipher
	{
		public NullCipher() : base("null", 16, 16) { }
		protected override Org.BouncyCastle.Crypto.IBlockCipher engine() { return null; }
	}

	/// <summary>Anubis: BouncyCastle has no engine, so init refuses.</summary>
	public class Anubis : BaseCipher
	{
		public Anubis() : base("anubis", 16, 16) { }
		protected override Org.BouncyCastle.Crypto.IBlockCipher engine() { return null; }
	}

	/// <summary>Khazad: BouncyCastle has no engine, so init refuses.</summary>
	public class Khazad : BaseCipher
	{
		public Khazad() : base("khazad", 8, 16) { }
		protected override Org.BouncyCastle.Crypto.IBlockCipher engine() { return null; }
	}

	/// <summary>Square: BouncyCastle has no engine, so init refuses.</summary>
	public class Square : BaseCipher
	{
		public Square() : base("square", 16, 16) { }
		protected override Org.BouncyCastle.Crypto.IBlockCipher engine() { return null; }
	}
}
