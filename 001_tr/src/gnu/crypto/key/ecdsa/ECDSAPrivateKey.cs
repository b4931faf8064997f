namespace gnu.crypto.key.ecdsa
{
	/// <summary>An ECDSA private key: the domain parameters and the secret scalar d.</summary>
	[global::System.Serializable]
	public class ECDSAPrivateKey : ECDSAKey, global::java.security.interfaces.ECPrivateKey
	{
		private readonly global::java.math.BigInteger mD;

		public ECDSAPrivateKey(global::gnu.crypto.sig.ecdsa.ecmath.curve.ECDomainParameter aParameters, global::java.math.BigInteger aD)
			: base(aParameters)
		{
			mD = aD;
		}

		public virtual global::java.math.BigInteger getMD() { return mD; }

		public virtual global::java.math.BigInteger getS() { return mD; }

		/// <summary>The PKCS#8 encoding.</summary>
		public override byte[] getEncoded()
		{
			return new ECDSAKeyPairX509Codec().encodePrivateKey(this);
		}

		public override string getFormat() { return "PKCS#8"; }

		[IKVM.Attributes.HideFromJava]
		protected ECDSAPrivateKey(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : base(info, context) { }
	}
}
