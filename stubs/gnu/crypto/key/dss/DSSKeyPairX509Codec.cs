// Stand-in for GNU Crypto's gnu.crypto.key.dss.DSSKeyPairX509Codec: DSA keys from and to X.509 / PKCS#8, through BouncyCastle.
namespace gnu.crypto.key.dss
{
	public class DSSKeyPairX509Codec : java.lang.Object, gnu.crypto.key.IKeyPairCodec
	{
		public virtual int getFormatID() { return gnu.crypto.key.IKeyPairCodec__Fields.X509_FORMAT; }

		public virtual byte[] encodePublicKey(java.security.PublicKey key)
		{
			if (!(key is java.security.interfaces.DSAPublicKey)) throw new java.lang.IllegalArgumentException("key");
			return key.getEncoded();
		}

		public virtual byte[] encodePrivateKey(java.security.PrivateKey key)
		{
			if (!(key is java.security.interfaces.DSAPrivateKey)) throw new java.lang.IllegalArgumentException("key");
			return key.getEncoded();
		}

		public virtual java.security.PublicKey decodePublicKey(byte[] input)
		{
			try { return java.security.KeyFactory.getInstance("DSA").generatePublic(new java.security.spec.X509EncodedKeySpec(input)); }
			catch (System.Exception e) { throw new java.lang.IllegalArgumentException(e.Message, e); }
		}

		public virtual java.security.PrivateKey decodePrivateKey(byte[] input)
		{
			try { return java.security.KeyFactory.getInstance("DSA").generatePrivate(new java.security.spec.PKCS8EncodedKeySpec(input)); }
			catch (System.Exception e) { throw new java.lang.IllegalArgumentException(e.Message, e); }
		}
	}
}
