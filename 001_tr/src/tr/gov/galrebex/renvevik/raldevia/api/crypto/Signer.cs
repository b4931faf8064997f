namespace tr.gov.galrebex.renvevik.raldevia.api.crypto
{
	using PrivateKey = global::java.security.PrivateKey;
	using AlgorithmParameterSpec = global::java.security.spec.AlgorithmParameterSpec;
	using AlgorithmParams = tr.gov.galrebex.renvevik.raldevia.api.crypto.@params.AlgorithmParams;
	using SignatureAlg = tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.SignatureAlg;

	/// <summary>
	/// A provider's signer: init with the private key (and the algorithm's parameters, such as
	/// PSS), feed data through update and sign; sign(data) also takes a last part, or null. It is a
	/// BaseSigner, so it can sign for the signature formats directly.
	/// </summary>
	public abstract class Signer : java.lang.Object, tr.gov.galrebex.renvevik.raldevia.api.common.crypto.BaseSigner
	{
		protected Signer() { }

		[IKVM.Attributes.Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.CryptoException" })]
		public abstract void init(PrivateKey aPrivateKey);

		[IKVM.Attributes.Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.CryptoException" })]
		public abstract void init(PrivateKey aPrivateKey, AlgorithmParams aParams);

		public abstract void update(byte[] aData);

		public abstract void update(byte[] aData, int aOffset, int aLength);

		[IKVM.Attributes.Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.CryptoException" })]
		public abstract void reset();

		[IKVM.Attributes.Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.CryptoException" })]
		public abstract byte[] sign(byte[] aData);

		public abstract AlgorithmParameterSpec getAlgorithmParameterSpec();

		public abstract SignatureAlg getSignatureAlgorithm();

		public virtual string getSignatureAlgorithmStr()
		{
			return getSignatureAlgorithm().getName();
		}
	}
}
