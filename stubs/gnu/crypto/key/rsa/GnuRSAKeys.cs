// Stand-in for GNU Crypto's RSA keys (GnuRSAPublicKey, GnuRSAPrivateKey); encodings (X.509 / PKCS#8) through BouncyCastle.
using BigInteger = java.math.BigInteger;

namespace gnu.crypto.key.rsa
{
	public class GnuRSAPublicKey : java.lang.Object, java.security.interfaces.RSAPublicKey
	{
		private readonly BigInteger n, e;

		/// <summary>Empty: calling it only makes sure the class is initialised.</summary>
		public static void InitializeStatics() { }

		public GnuRSAPublicKey(BigInteger n, BigInteger e) { this.n = n; this.e = e; }

		public virtual BigInteger getModulus() { return n; }
		public virtual BigInteger getPublicExponent() { return e; }
		public virtual BigInteger getN() { return n; }
		public virtual BigInteger getE() { return e; }
		public virtual string getAlgorithm() { return "RSA"; }
		public virtual string getFormat() { return "X.509"; }

		public virtual byte[] getEncoded()
		{
			return Org.BouncyCastle.X509.SubjectPublicKeyInfoFactory.CreateSubjectPublicKeyInfo(
				new Org.BouncyCastle.Crypto.Parameters.RsaKeyParameters(false, n.bc(), e.bc())).GetDerEncoded();
		}

		public override bool equals(object o) { return o is java.security.interfaces.RSAPublicKey k && n.equals(k.getModulus()) && e.equals(k.getPublicExponent()); }
		public override int hashCode() { return n.hashCode() ^ e.hashCode(); }
	}

	public class GnuRSAPrivateKey : java.lang.Object, java.security.interfaces.RSAPrivateCrtKey
	{
		private readonly BigInteger n, e, d, p, q, dP, dQ, qInv;

		/// <summary>Empty: calling it only makes sure the class is initialised.</summary>
		public static void InitializeStatics() { }

		public GnuRSAPrivateKey(BigInteger p, BigInteger q, BigInteger e, BigInteger d)
		{
			this.p = p; this.q = q; this.e = e; this.d = d;
			n = p.multiply(q);
			dP = d.mod(p.subtract(BigInteger.ONE));
			dQ = d.mod(q.subtract(BigInteger.ONE));
			qInv = q.modInverse(p);
		}

		public virtual BigInteger getModulus() { return n; }
		public virtual BigInteger getPrivateExponent() { return d; }
		public virtual BigInteger getPublicExponent() { return e; }
		public virtual BigInteger getPrimeP() { return p; }
		public virtual BigInteger getPrimeQ() { return q; }
		public virtual BigInteger getPrimeExponentP() { return dP; }
		public virtual BigInteger getPrimeExponentQ() { return dQ; }
		public virtual BigInteger getCrtCoefficient() { return qInv; }
		public virtual BigInteger getN() { return n; }
		public virtual string getAlgorithm() { return "RSA"; }
		public virtual string getFormat() { return "PKCS#8"; }

		public virtual byte[] getEncoded()
		{
			return Org.BouncyCastle.Pkcs.PrivateKeyInfoFactory.CreatePrivateKeyInfo(
				new Org.BouncyCastle.Crypto.Parameters.RsaPrivateCrtKeyParameters(n.bc(), e.bc(), d.bc(), p.bc(), q.bc(), dP.bc(), dQ.bc(), qInv.bc())).GetDerEncoded();
		}
	}
}
