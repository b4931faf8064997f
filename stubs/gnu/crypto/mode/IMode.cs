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
		/// <summary>The attribute names of this build, as the decryptor passes them: the direction (1 encrypt, 2 decrypt) and the IV.</summary>
		public const string STATE = "cipher.operation";
		public const string IV = "cipher.state";
		public const int ENCRYPTION = 1;
		public const int DECRYPTION = 2;
	}
}
