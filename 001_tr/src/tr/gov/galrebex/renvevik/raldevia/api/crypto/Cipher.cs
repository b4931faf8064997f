namespace tr.gov.galrebex.renvevik.raldevia.api.crypto
{
	using Key = global::java.security.Key;
	using AlgorithmParams = tr.gov.galrebex.renvevik.raldevia.api.crypto.@params.AlgorithmParams;
	using CipherAlg = tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.CipherAlg;

	/// <summary>
	/// A provider's encryptor or decryptor: init with a key (or raw key bytes) and parameters,
	/// then process whole blocks and doFinal the last part. Block handling for arbitrary lengths
	/// is BufferedCipher's job, which wraps one of these.
	/// </summary>
	public abstract class Cipher : java.lang.Object
	{
		protected Cipher() { }

		[IKVM.Attributes.Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.CryptoException" })]
		public abstract void init(Key aKey, AlgorithmParams aParams);

		[IKVM.Attributes.Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.CryptoException" })]
		public abstract void init(byte[] aKey, AlgorithmParams aParams);

		[IKVM.Attributes.Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.CryptoException" })]
		public abstract void reset();

		[IKVM.Attributes.Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.CryptoException" })]
		public abstract byte[] process(byte[] aData);

		[IKVM.Attributes.Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.CryptoException" })]
		public abstract byte[] doFinal(byte[] aData);

		/// <summary>Block size in bytes; 0 for ciphers that take their input whole (RSA).</summary>
		public abstract int getBlockSize();

		public abstract bool isEncryptor();

		public abstract CipherAlg getCipherAlgorithm();
	}
}
