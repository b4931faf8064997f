// Stand-in for GNU Crypto's gnu.crypto.pad (IPad, PadFactory, WrongPaddingException): PKCS#7 padding.
namespace gnu.crypto.pad
{
	public interface IPad
	{
		string name();
		void init(int blockSize);
		byte[] pad(byte[] @in, int offset, int length);
		int unpad(byte[] @in, int offset, int length);
		void reset();
		bool selfTest();
	}

	[global::System.Serializable]
	public class WrongPaddingException : java.lang.Exception
	{
		public WrongPaddingException() { }
		public WrongPaddingException(string message) : base(message) { }
		[IKVM.Attributes.HideFromJava] protected WrongPaddingException(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : base(info, context) { }
	}

	public class PadFactory : java.lang.Object, gnu.crypto.Registry
	{
		private PadFactory() { }

		/// <summary>"pkcs7" (also "pkcs5"); null for other names.</summary>
		public static IPad getInstance(string name)
		{
			string n = RegistryNames.norm(name);
			if (n == "pkcs7" || n == "pkcs5") return new PKCS7(n);
			return null;
		}
	}

	internal sealed class PKCS7 : java.lang.Object, IPad
	{
		private readonly string padName;
		private int blockSize;

		internal PKCS7(string name) { padName = name; }

		public string name() { return padName; }

		public void init(int blockSize)
		{
			if (blockSize < 2 || blockSize > 256) throw new java.lang.IllegalArgumentException("Illegal block size " + blockSize);
			this.blockSize = blockSize;
		}

		/// <summary>The padding bytes for a message of length bytes: blockSize - length mod blockSize bytes of that value.</summary>
		public byte[] pad(byte[] @in, int offset, int length)
		{
			int n = blockSize - length % blockSize;
			var r = new byte[n];
			for (int i = 0; i < n; i++) r[i] = (byte)n;
			return r;
		}

		/// <summary>The number of padding bytes at the end of the block.</summary>
		public int unpad(byte[] @in, int offset, int length)
		{
			if (length == 0) throw new WrongPaddingException("Empty input");
			int n = @in[offset + length - 1] & 0xFF;
			if (n == 0 || n > blockSize || n > length) throw new WrongPaddingException("Bad padding length " + n);
			for (int i = 1; i <= n; i++)
				if ((@in[offset + length - i] & 0xFF) != n) throw new WrongPaddingException("Bad padding byte");
			return n;
		}

		public void reset() { }
		public bool selfTest() { return true; }
	}
}
