// Stand-in for GNU Crypto's gnu.crypto.mode.IMode: a block cipher mode (its factory, which uses the present CipherFactory, lives with the sources).
namespace gnu.crypto.mode
{
	public interface IMode : gnu.crypto.cipher.IBlockCipher
	{
		/// <summary>Processes one block in the direction init chose.</summary>
		void update(byte[] @in, int inOffset, byte[] @out, int outOffset);
	}

	public static class IMode__Fields
	{
		/// <summary>GNU Crypto's attribute names: the direction (1 encrypt, 2 decrypt) and the IV.</summary>
		public const string STATE = "gnu.crypto.mode.state";
		public const string IV = "gnu.crypto.mode.iv";
		/// <summary>The names GNUDecryptor passes instead.</summary>
		internal const string STATE_PLAIN = "cipher.operation";
		internal const string IV_PLAIN = "cipher.state";
		public const int ENCRYPTION = 1;
		public const int DECRYPTION = 2;
	}
}
