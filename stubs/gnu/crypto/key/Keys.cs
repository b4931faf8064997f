// Stand-in for GNU Crypto's gnu.crypto.key interfaces (IKeyPairGenerator, IKeyPairCodec).
namespace gnu.crypto.key
{
	public interface IKeyPairGenerator
	{
		string name();
		void setup(java.util.Map attributes);
		java.security.KeyPair generate();
	}

	public interface IKeyPairCodec
	{
		int getFormatID();
		byte[] encodePublicKey(java.security.PublicKey key);
		byte[] encodePrivateKey(java.security.PrivateKey key);
		java.security.PublicKey decodePublicKey(byte[] input);
		java.security.PrivateKey decodePrivateKey(byte[] input);
	}

	public static class IKeyPairCodec__Fields
	{
		public const int RAW_FORMAT = 1;
		public const int X509_FORMAT = 2;
		public const int PKCS8_FORMAT = 3;
		public const int ASN1_FORMAT = 4;
	}
}
