// Stand-in for java.security.spec: the key and parameter specifications (plain value holders, as in Java).
using BigInteger = java.math.BigInteger;

namespace java.security.spec
{
	public interface AlgorithmParameterSpec { }

	public interface KeySpec { }

	public abstract class EncodedKeySpec : java.lang.Object, KeySpec
	{
		private readonly byte[] encoded;
		protected EncodedKeySpec(byte[] encodedKey) { encoded = (byte[])encodedKey.Clone(); }
		public virtual byte[] getEncoded() { return (byte[])encoded.Clone(); }
		public abstract string getFormat();
	}

	public class X509EncodedKeySpec : EncodedKeySpec
	{
		public X509EncodedKeySpec(byte[] encodedKey) : base(encodedKey) { }
		public override string getFormat() { return "X.509"; }
	}

	public class PKCS8EncodedKeySpec : EncodedKeySpec
	{
		public PKCS8EncodedKeySpec(byte[] encodedKey) : base(encodedKey) { }
		public override string getFormat() { return "PKCS#8"; }
	}

	public class RSAPublicKeySpec : java.lang.Object, KeySpec
	{
		private readonly BigInteger modulus, publicExponent;
		public RSAPublicKeySpec(BigInteger modulus, BigInteger publicExponent) { this.modulus = modulus; this.publicExponent = publicExponent; }
		public virtual BigInteger getModulus() { return modulus; }
		public virtual BigInteger getPublicExponent() { return publicExponent; }
	}

	public class RSAPrivateKeySpec : java.lang.Object, KeySpec
	{
		private readonly BigInteger modulus, privateExponent;
		public RSAPrivateKeySpec(BigInteger modulus, BigInteger privateExponent) { this.modulus = modulus; this.privateExponent = privateExponent; }
		public virtual BigInteger getModulus() { return modulus; }
		public virtual BigInteger getPrivateExponent() { return privateExponent; }
	}

	public class RSAPrivateCrtKeySpec : RSAPrivateKeySpec
	{
		private readonly BigInteger publicExponent, primeP, primeQ, primeExponentP, primeExponentQ, crtCoefficient;
		public RSAPrivateCrtKeySpec(BigInteger modulus, BigInteger publicExponent, BigInteger privateExponent, BigInteger primeP, BigInteger primeQ,
			BigInteger primeExponentP, BigInteger primeExponentQ, BigInteger crtCoefficient) : base(modulus, privateExponent)
		{
			this.publicExponent = publicExponent; this.primeP = primeP; this.primeQ = primeQ;
			this.primeExponentP = primeExponentP; this.primeExponentQ = primeExponentQ; this.crtCoefficient = crtCoefficient;
		}
		public virtual BigInteger getPublicExponent() { return publicExponent; }
		public virtual BigInteger getPrimeP() { return primeP; }
		public virtual BigInteger getPrimeQ() { return primeQ; }
		public virtual BigInteger getPrimeExponentP() { return primeExponentP; }
		public virtual BigInteger getPrimeExponentQ() { return primeExponentQ; }
		public virtual BigInteger getCrtCoefficient() { return crtCoefficient; }
	}

	public class RSAKeyGenParameterSpec : java.lang.Object, AlgorithmParameterSpec
	{
		public static readonly BigInteger F0 = BigInteger.valueOf(3);
		public static readonly BigInteger F4 = BigInteger.valueOf(65537);
		private readonly int keysize;
		private readonly BigInteger publicExponent;
		public RSAKeyGenParameterSpec(int keysize, BigInteger publicExponent) { this.keysize = keysize; this.publicExponent = publicExponent; }
		public virtual int getKeysize() { return keysize; }
		public virtual BigInteger getPublicExponent() { return publicExponent; }
	}

	public interface ECField
	{
		int getFieldSize();
	}

	public class ECFieldFp : java.lang.Object, ECField
	{
		private readonly BigInteger p;
		public ECFieldFp(BigInteger p) { this.p = p; }
		public virtual BigInteger getP() { return p; }
		public virtual int getFieldSize() { return p.bitLength(); }
		public override bool equals(object o) { return o is ECFieldFp f && p.equals(f.p); }
		public override int hashCode() { return p.hashCode(); }
	}

	public class ECFieldF2m : java.lang.Object, ECField
	{
		private readonly int m;
		private readonly int[] ks;
		private readonly BigInteger rp;

		public ECFieldF2m(int m) { this.m = m; ks = null; rp = null; }

		/// <summary>ks: the middle terms of the reduction polynomial, highest first (1 for a trinomial, 3 for a pentanomial).</summary>
		public ECFieldF2m(int m, int[] ks)
		{
			this.m = m;
			this.ks = (int[])ks.Clone();
			var r = BigInteger.ONE.setBit(m);
			foreach (int k in ks) r = r.setBit(k);
			rp = r;
		}

		public ECFieldF2m(int m, BigInteger rp)
		{
			this.m = m;
			this.rp = rp;
			var terms = new global::System.Collections.Generic.List<int>();
			for (int i = m - 1; i > 0; i--) if (rp.testBit(i)) terms.Add(i);
			ks = terms.ToArray();
		}

		public virtual int getFieldSize() { return m; }
		public virtual int getM() { return m; }
		public virtual int[] getMidTermsOfReductionPolynomial() { return ks == null ? null : (int[])ks.Clone(); }
		public virtual BigInteger getReductionPolynomial() { return rp; }
		public override bool equals(object o) { return o is ECFieldF2m f && m == f.m && ((rp == null && f.rp == null) || (rp != null && rp.equals(f.rp))); }
		public override int hashCode() { return m; }
	}

	public class EllipticCurve : java.lang.Object
	{
		private readonly ECField field;
		private readonly BigInteger a, b;
		private readonly byte[] seed;
		public EllipticCurve(ECField field, BigInteger a, BigInteger b) : this(field, a, b, null) { }
		public EllipticCurve(ECField field, BigInteger a, BigInteger b, byte[] seed) { this.field = field; this.a = a; this.b = b; this.seed = seed; }
		public virtual ECField getField() { return field; }
		public virtual BigInteger getA() { return a; }
		public virtual BigInteger getB() { return b; }
		public virtual byte[] getSeed() { return seed == null ? null : (byte[])seed.Clone(); }
		public override bool equals(object o) { return o is EllipticCurve c && field.Equals(c.field) && a.equals(c.a) && b.equals(c.b); }
		public override int hashCode() { return field.GetHashCode() << 6 + (a.hashCode() << 4) + (b.hashCode() << 2); }
	}

	public class ECPoint : java.lang.Object
	{
		public static readonly ECPoint POINT_INFINITY = new ECPoint();
		private readonly BigInteger x, y;
		private ECPoint() { }
		public ECPoint(BigInteger x, BigInteger y)
		{
			if (x == null || y == null) throw new java.lang.NullPointerException();
			this.x = x; this.y = y;
		}
		public virtual BigInteger getAffineX() { return x; }
		public virtual BigInteger getAffineY() { return y; }
		public override bool equals(object o)
		{
			if (ReferenceEquals(this, o)) return true;
			if (this == POINT_INFINITY || !(o is ECPoint p) || p == POINT_INFINITY) return false;
			return x.equals(p.x) && y.equals(p.y);
		}
		public override int hashCode() { return this == POINT_INFINITY ? 0 : x.hashCode() << 5 + y.hashCode(); }
	}

	public class ECParameterSpec : java.lang.Object, AlgorithmParameterSpec
	{
		private readonly EllipticCurve curve;
		private readonly ECPoint g;
		private readonly BigInteger n;
		private readonly int h;

		/// <summary>The named curve's OID when the parameters came from one (keeps the named form when keys are encoded).</summary>
		internal string curveOid;

		public ECParameterSpec(EllipticCurve curve, ECPoint g, BigInteger n, int h)
		{
			this.curve = curve; this.g = g; this.n = n; this.h = h;
		}

		public virtual EllipticCurve getCurve() { return curve; }
		public virtual ECPoint getGenerator() { return g; }
		public virtual BigInteger getOrder() { return n; }
		public virtual int getCofactor() { return h; }
	}

	public class ECGenParameterSpec : java.lang.Object, AlgorithmParameterSpec
	{
		private readonly string name;
		public ECGenParameterSpec(string stdName) { if (stdName == null) throw new java.lang.NullPointerException(); name = stdName; }
		public virtual string getName() { return name; }
	}

	public class ECPublicKeySpec : java.lang.Object, KeySpec
	{
		private readonly ECPoint w;
		private readonly ECParameterSpec @params;
		public ECPublicKeySpec(ECPoint w, ECParameterSpec @params) { this.w = w; this.@params = @params; }
		public virtual ECPoint getW() { return w; }
		public virtual ECParameterSpec getParams() { return @params; }
	}

	public class ECPrivateKeySpec : java.lang.Object, KeySpec
	{
		private readonly BigInteger s;
		private readonly ECParameterSpec @params;
		public ECPrivateKeySpec(BigInteger s, ECParameterSpec @params) { this.s = s; this.@params = @params; }
		public virtual BigInteger getS() { return s; }
		public virtual ECParameterSpec getParams() { return @params; }
	}

	public class MGF1ParameterSpec : java.lang.Object, AlgorithmParameterSpec
	{
		public static readonly MGF1ParameterSpec SHA1 = new MGF1ParameterSpec("SHA-1");
		public static readonly MGF1ParameterSpec SHA224 = new MGF1ParameterSpec("SHA-224");
		public static readonly MGF1ParameterSpec SHA256 = new MGF1ParameterSpec("SHA-256");
		public static readonly MGF1ParameterSpec SHA384 = new MGF1ParameterSpec("SHA-384");
		public static readonly MGF1ParameterSpec SHA512 = new MGF1ParameterSpec("SHA-512");
		private readonly string mdName;
		public MGF1ParameterSpec(string mdName) { if (mdName == null) throw new java.lang.NullPointerException(); this.mdName = mdName; }
		public virtual string getDigestAlgorithm() { return mdName; }
	}

	public class PSSParameterSpec : java.lang.Object, AlgorithmParameterSpec
	{
		public static readonly PSSParameterSpec DEFAULT = new PSSParameterSpec();
		private readonly string mdName;
		private readonly string mgfName;
		private readonly AlgorithmParameterSpec mgfSpec;
		private readonly int saltLen;
		private readonly int trailerField;

		private PSSParameterSpec() : this("SHA-1", "MGF1", MGF1ParameterSpec.SHA1, 20, 1) { }

		public PSSParameterSpec(int saltLen) : this("SHA-1", "MGF1", MGF1ParameterSpec.SHA1, saltLen, 1) { }

		public PSSParameterSpec(string mdName, string mgfName, AlgorithmParameterSpec mgfSpec, int saltLen, int trailerField)
		{
			if (saltLen < 0) throw new java.lang.IllegalArgumentException("negative saltLen value: " + saltLen);
			this.mdName = mdName; this.mgfName = mgfName; this.mgfSpec = mgfSpec; this.saltLen = saltLen; this.trailerField = trailerField;
		}

		public virtual string getDigestAlgorithm() { return mdName; }
		public virtual string getMGFAlgorithm() { return mgfName; }
		public virtual AlgorithmParameterSpec getMGFParameters() { return mgfSpec; }
		public virtual int getSaltLength() { return saltLen; }
		public virtual int getTrailerField() { return trailerField; }
	}

	public class DSAParameterSpec : java.lang.Object, AlgorithmParameterSpec, java.security.interfaces.DSAParams
	{
		private readonly BigInteger p, q, g;
		public DSAParameterSpec(BigInteger p, BigInteger q, BigInteger g) { this.p = p; this.q = q; this.g = g; }
		public virtual BigInteger getP() { return p; }
		public virtual BigInteger getQ() { return q; }
		public virtual BigInteger getG() { return g; }
	}

	public class DSAPublicKeySpec : java.lang.Object, KeySpec
	{
		private readonly BigInteger y, p, q, g;
		public DSAPublicKeySpec(BigInteger y, BigInteger p, BigInteger q, BigInteger g) { this.y = y; this.p = p; this.q = q; this.g = g; }
		public virtual BigInteger getY() { return y; }
		public virtual BigInteger getP() { return p; }
		public virtual BigInteger getQ() { return q; }
		public virtual BigInteger getG() { return g; }
	}

	public class DSAPrivateKeySpec : java.lang.Object, KeySpec
	{
		private readonly BigInteger x, p, q, g;
		public DSAPrivateKeySpec(BigInteger x, BigInteger p, BigInteger q, BigInteger g) { this.x = x; this.p = p; this.q = q; this.g = g; }
		public virtual BigInteger getX() { return x; }
		public virtual BigInteger getP() { return p; }
		public virtual BigInteger getQ() { return q; }
		public virtual BigInteger getG() { return g; }
	}
}
