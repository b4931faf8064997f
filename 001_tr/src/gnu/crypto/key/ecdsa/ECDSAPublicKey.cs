namespace gnu.crypto.key.ecdsa
{
	/// <summary>An ECDSA public key: the domain parameters and the public point Q.</summary>
	[global::System.Serializable]
	public class ECDSAPublicKey : ECDSAKey, global::java.security.interfaces.ECPublicKey
	{
		private readonly global::gnu.crypto.sig.ecdsa.ecmath.curve.ECGNUPoint mQ;

		public ECDSAPublicKey(global::gnu.crypto.sig.ecdsa.ecmath.curve.ECDomainParameter aParameters, global::gnu.crypto.sig.ecdsa.ecmath.curve.ECGNUPoint aQ)
			: base(aParameters)
		{
			mQ = aQ;
		}

		public virtual global::gnu.crypto.sig.ecdsa.ecmath.curve.ECGNUPoint getMQ() { return mQ; }

		public virtual global::java.security.spec.ECPoint getW()
		{
			return new global::java.security.spec.ECPoint(mQ.getAffineX(), mQ.getAffineY());
		}

		/// <summary>The X.509 SubjectPublicKeyInfo encoding.</summary>
		public override byte[] getEncoded()
		{
			return new ECDSAKeyPairX509Codec().encodePublicKey(this);
		}

		public override string getFormat() { return "X.509"; }

		public override bool equals(object o)
		{
			return o is ECDSAPublicKey k && mQ.equals(k.mQ) && getMParameters().equals(k.getMParameters());
		}

		public override int hashCode() { return mQ.hashCode(); }

		[IKVM.Attributes.HideFromJava]
		protected ECDSAPublicKey(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : base(info, context) { }
	}
}
