// Stand-in for GNU Crypto's gnu.crypto.sig.dss.DSSSignature: DSA over SHA-1 (BouncyCastle's DsaSigner), DER-encoded (r, s).
namespace gnu.crypto.sig.dss
{
	public class DSSSignature : BaseSignature
	{
		public DSSSignature() : base("dss", gnu.crypto.hash.HashFactory.getInstance("sha-160")) { }

		public override object clone() { return new DSSSignature(); }

		protected internal override void setupForVerification(java.security.PublicKey key)
		{
			if (!(key is java.security.interfaces.DSAPublicKey)) throw new java.lang.IllegalArgumentException("key");
			publicKey = key;
		}

		protected internal override void setupForSigning(java.security.PrivateKey key)
		{
			if (!(key is java.security.interfaces.DSAPrivateKey)) throw new java.lang.IllegalArgumentException("key");
			privateKey = key;
		}

		protected internal override object generateSignature()
		{
			var s = new Org.BouncyCastle.Crypto.Signers.DsaSigner();
			s.Init(true, new Org.BouncyCastle.Crypto.Parameters.ParametersWithRandom(java.security.Bc.toBc(privateKey), gnu.crypto.util.PRNGBridge.random()));
			var rs = s.GenerateSignature(md.digest());
			return new Org.BouncyCastle.Asn1.DerSequence(new Org.BouncyCastle.Asn1.DerInteger(rs[0]), new Org.BouncyCastle.Asn1.DerInteger(rs[1])).GetDerEncoded();
		}

		protected internal override bool verifySignature(object sig)
		{
			try
			{
				var seq = Org.BouncyCastle.Asn1.Asn1Sequence.GetInstance((byte[])sig);
				var s = new Org.BouncyCastle.Crypto.Signers.DsaSigner();
				s.Init(false, java.security.Bc.toBc(publicKey));
				return s.VerifySignature(md.digest(), Org.BouncyCastle.Asn1.DerInteger.GetInstance(seq[0]).Value, Org.BouncyCastle.Asn1.DerInteger.GetInstance(seq[1]).Value);
			}
			catch (System.Exception) { return false; }
		}
	}
}
