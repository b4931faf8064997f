// Stand-in for the hardware random-number card interface (com.sun.crypto.provider.RENVEVIKCryptoCard): no card here, so the handle stands for the platform generator.
namespace com.sun.crypto.provider
{
	public class RENVEVIKCryptoCard : java.lang.Object
	{
		private static readonly Org.BouncyCastle.Security.SecureRandom random = new Org.BouncyCastle.Security.SecureRandom();

		/// <summary>Opens the card interface; the stand-in hands out handle 1.</summary>
		public static long openInterface(int aSlot)
		{
			return 1L;
		}

		/// <summary>Fills aLength bytes of aBuffer from aOffset; an unopened handle is refused.</summary>
		public static void getRandomBytes(long aHandle, byte[] aBuffer, int aOffset, int aLength)
		{
			if (aHandle <= 0) throw new java.lang.IllegalStateException("Card interface not open");
			var b = new byte[aLength];
			lock (random) random.NextBytes(b);
			System.Array.Copy(b, 0, aBuffer, aOffset, aLength);
		}
	}
}
