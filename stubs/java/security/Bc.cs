// Stand-in plumbing of the JCA stand-in: Java keys and parameter specs to and from BouncyCastle's, and the key classes the stand-in hands out.
using System;
using BCI = Org.BouncyCastle.Math.BigInteger;
using BigInteger = java.math.BigInteger;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Parameters;
using Org.BouncyCastle.Math.EC;
using Org.BouncyCastle.Asn1;
using Org.BouncyCastle.Asn1.X9;
using java.security.interfaces;
using java.security.spec;

namespace java.security
{
	internal static class Bc
	{
		internal static BCI bc(BigInteger v) { return v == null ? null : v.bc(); }
		internal static BigInteger j(BCI v) { return v == null ? null : new BigInteger(v); }

		internal static global::System.Exception map(global::System.Exception e)
		{
			return IKVM.Runtime.ByteCodeHelper.MapToJava(e);
		}

		// ---- names ----------------------------------------------------------------------------

		/// <summary>Upper case without '-', '_', '/' and spaces: "SHA-256" and "sha256" meet.</summary>
		internal static string norm(string s)
		{
			var sb = new global::System.Text.StringBuilder();
			foreach (char c in s)
				if (c != '-' && c != '_' && c != ' ') sb.Append(char.ToUpperInvariant(c));
			return sb.ToString();
		}

		internal static string digestName(string javaName)
		{
			switch (norm(javaName))
			{
				case "SHA": case "SHA1": case "SHA160": return "SHA-1";
				case "SHA224": return "SHA-224";
				case "SHA256": return "SHA-256";
				case "SHA384": return "SHA-384";
				case "SHA512": return "SHA-512";
				case "MD5": return "MD5";
				case "MD2": return "MD2";
				case "RIPEMD160": case "RMD160": return "RIPEMD160";
				default: return javaName;
			}
		}

		internal static IDigest digest(string javaName)
		{
			try { return Org.BouncyCastle.Security.DigestUtilities.GetDigest(digestName(javaName)); }
			catch (global::System.Exception e) { throw new NoSuchAlgorithmException(javaName + " MessageDigest not available", e); }
		}

		// ---- EC parameters ----------------------------------------------------------------------

		private static readonly object curveLock = new object();
		private static global::System.Collections.Generic.List<DerObjectIdentifier> namedOids;

		/// <summary>The OID of the named curve with these domain parameters, or null.</summary>
		internal static DerObjectIdentifier findNamedCurve(ECDomainParameters dp)
		{
			if (dp is ECNamedDomainParameters nd) return nd.Name;
			lock (curveLock)
			{
				if (namedOids == null)
				{
					namedOids = new global::System.Collections.Generic.List<DerObjectIdentifier>();
					foreach (string n in ECNamedCurveTable.Names)
					{
						var oid = ECNamedCurveTable.GetOid(n);
						if (oid != null && !namedOids.Contains(oid)) namedOids.Add(oid);
					}
				}
			}
			foreach (var oid in namedOids)
			{
				var x9 = ECNamedCurveTable.GetByOid(oid);
				if (x9 != null && x9.N.Equals(dp.N) && x9.Curve.Equals(dp.Curve) && x9.G.Equals(dp.G)) return oid;
			}
			return null;
		}

		internal static ECDomainParameters named(DerObjectIdentifier oid)
		{
			var x9 = ECNamedCurveTable.GetByOid(oid);
			return x9 == null ? null : new ECNamedDomainParameters(oid, x9);
		}

		internal static ECDomainParameters named(string name)
		{
			DerObjectIdentifier oid = null;
			try { oid = ECNamedCurveTable.GetOid(name); } catch (global::System.Exception) { }
			if (oid == null)
			{
				try { oid = new DerObjectIdentifier(name); } catch (global::System.Exception) { }
			}
			if (oid == null) return null;
			return named(oid);
		}

		internal static ECParameterSpec toSpec(ECDomainParameters dp)
		{
			ECCurve c = dp.Curve;
			ECField field;
			if (ECAlgorithms.IsFpCurve(c))
			{
				field = new ECFieldFp(j(c.Field.Characteristic));
			}
			else
			{
				int[] exps = ((Org.BouncyCastle.Math.Field.IPolynomialExtensionField)c.Field).MinimalPolynomial.GetExponentsPresent();
				int m = exps[exps.Length - 1];
				var ks = new int[exps.Length - 2];
				for (int i = 0; i < ks.Length; i++) ks[i] = exps[exps.Length - 2 - i];
				field = new ECFieldF2m(m, ks);
			}
			var curve = new EllipticCurve(field, j(c.A.ToBigInteger()), j(c.B.ToBigInteger()), dp.GetSeed());
			var g = dp.G.Normalize();
			var spec = new ECParameterSpec(curve, new spec.ECPoint(j(g.AffineXCoord.ToBigInteger()), j(g.AffineYCoord.ToBigInteger())), j(dp.N), dp.H.IntValue);
			var oid = findNamedCurve(dp);
			spec.curveOid = oid == null ? null : oid.Id;
			return spec;
		}

		internal static ECDomainParameters fromSpec(ECParameterSpec spec)
		{
			if (spec == null) throw new InvalidKeyException("No EC parameters");
			if (spec.curveOid != null)
			{
				var n = named(new DerObjectIdentifier(spec.curveOid));
				if (n != null) return n;
			}
			var ec = spec.getCurve();
			ECCurve curve;
			BCI order = bc(spec.getOrder()), cof = BCI.ValueOf(spec.getCofactor());
			if (ec.getField() is ECFieldFp fp)
			{
				curve = new FpCurve(bc(fp.getP()), bc(ec.getA()), bc(ec.getB()), order, cof);
			}
			else if (ec.getField() is ECFieldF2m f2m)
			{
				int[] ks = f2m.getMidTermsOfReductionPolynomial();
				if (ks.Length == 1) curve = new F2mCurve(f2m.getM(), ks[0], bc(ec.getA()), bc(ec.getB()), order, cof);
				else curve = new F2mCurve(f2m.getM(), ks[2], ks[1], ks[0], bc(ec.getA()), bc(ec.getB()), order, cof);
			}
			else throw new InvalidKeyException("Unknown EC field " + ec.getField());
			var g = curve.CreatePoint(bc(spec.getGenerator().getAffineX()), bc(spec.getGenerator().getAffineY()));
			var dp = new ECDomainParameters(curve, g, order, cof, ec.getSeed());
			var oid = findNamedCurve(dp);
			return oid != null ? named(oid) : dp;
		}

		// ---- keys ---------------------------------------------------------------------------------

		internal static AsymmetricKeyParameter toBc(Key key)
		{
			if (key == null) throw new InvalidKeyException("Key is null");
			if (key is BcKey b) return b.param;
			try
			{
				switch (key)
				{
					case RSAPrivateCrtKey k when k.getPublicExponent() != null && k.getPrimeP() != null:
						return new RsaPrivateCrtKeyParameters(bc(k.getModulus()), bc(k.getPublicExponent()), bc(k.getPrivateExponent()),
							bc(k.getPrimeP()), bc(k.getPrimeQ()), bc(k.getPrimeExponentP()), bc(k.getPrimeExponentQ()), bc(k.getCrtCoefficient()));
					case RSAPrivateKey k:
						return new RsaKeyParameters(true, bc(k.getModulus()), bc(k.getPrivateExponent()));
					case RSAPublicKey k:
						return new RsaKeyParameters(false, bc(k.getModulus()), bc(k.getPublicExponent()));
					case ECPublicKey k:
						{
							var dp = fromSpec(k.getParams());
							return new ECPublicKeyParameters("EC", dp.Curve.CreatePoint(bc(k.getW().getAffineX()), bc(k.getW().getAffineY())), dp);
						}
					case ECPrivateKey k:
						return new ECPrivateKeyParameters("EC", bc(k.getS()), fromSpec(k.getParams()));
					case DSAPublicKey k:
						return new DsaPublicKeyParameters(bc(k.getY()), new DsaParameters(bc(k.getParams().getP()), bc(k.getParams().getQ()), bc(k.getParams().getG())));
					case DSAPrivateKey k:
						return new DsaPrivateKeyParameters(bc(k.getX()), new DsaParameters(bc(k.getParams().getP()), bc(k.getParams().getQ()), bc(k.getParams().getG())));
				}
				string format = key.getFormat();
				byte[] enc = key.getEncoded();
				if (enc != null && format == "X.509") return Org.BouncyCastle.Security.PublicKeyFactory.CreateKey(enc);
				if (enc != null && format == "PKCS#8") return Org.BouncyCastle.Security.PrivateKeyFactory.CreateKey(enc);
			}
			catch (InvalidKeyException) { throw; }
			catch (global::System.Exception e) { throw new InvalidKeyException("Unusable key: " + e.Message, e); }
			throw new InvalidKeyException("Unsupported key type " + key.GetType().FullName);
		}

		internal static Key fromBc(AsymmetricKeyParameter p)
		{
			switch (p)
			{
				case RsaPrivateCrtKeyParameters k: return new BcRsaPrivateCrtKey(k);
				case RsaKeyParameters k when k.IsPrivate: return new BcRsaPrivateKey(k);
				case RsaKeyParameters k: return new BcRsaPublicKey(k);
				case ECPublicKeyParameters k: return new BcECPublicKey(k);
				case ECPrivateKeyParameters k: return new BcECPrivateKey(k);
				case DsaPublicKeyParameters k: return new BcDsaPublicKey(k);
				case DsaPrivateKeyParameters k: return new BcDsaPrivateKey(k);
			}
			throw new InvalidKeyException("Unsupported key " + p.GetType().Name);
		}

		internal static PublicKey publicFromBc(AsymmetricKeyParameter p) { return (PublicKey)fromBc(p); }
		internal static PrivateKey privateFromBc(AsymmetricKeyParameter p) { return (PrivateKey)fromBc(p); }

		internal static byte[] readAll(java.io.InputStream input)
		{
			var ms = new global::System.IO.MemoryStream();
			var buf = new byte[8192];
			int n;
			while ((n = input.read(buf, 0, buf.Length)) > 0) ms.Write(buf, 0, n);
			return ms.ToArray();
		}
	}

	/// <summary>A key the stand-in made: a BouncyCastle key parameter seen through the Java key interfaces.</summary>
	internal abstract class BcKey : java.lang.Object, Key
	{
		internal readonly AsymmetricKeyParameter param;
		protected BcKey(AsymmetricKeyParameter p) { param = p; }
		public abstract string getAlgorithm();
		public virtual string getFormat() { return param.IsPrivate ? "PKCS#8" : "X.509"; }
		public virtual byte[] getEncoded()
		{
			try
			{
				return param.IsPrivate
					? Org.BouncyCastle.Pkcs.PrivateKeyInfoFactory.CreatePrivateKeyInfo(param).GetDerEncoded()
					: Org.BouncyCastle.X509.SubjectPublicKeyInfoFactory.CreateSubjectPublicKeyInfo(param).GetDerEncoded();
			}
			catch (global::System.Exception) { return null; }
		}
		public override bool equals(object o) { return o is BcKey k && param.Equals(k.param); }
		public override int hashCode() { return param.GetHashCode(); }
		public override string toString() { return getAlgorithm() + (param.IsPrivate ? " private key" : " public key"); }
	}

	internal sealed class BcRsaPublicKey : BcKey, RSAPublicKey
	{
		private readonly RsaKeyParameters k;
		internal BcRsaPublicKey(RsaKeyParameters k) : base(k) { this.k = k; }
		public override string getAlgorithm() { return "RSA"; }
		public BigInteger getModulus() { return Bc.j(k.Modulus); }
		public BigInteger getPublicExponent() { return Bc.j(k.Exponent); }
	}

	internal sealed class BcRsaPrivateKey : BcKey, RSAPrivateKey
	{
		private readonly RsaKeyParameters k;
		internal BcRsaPrivateKey(RsaKeyParameters k) : base(k) { this.k = k; }
		public override string getAlgorithm() { return "RSA"; }
		public BigInteger getModulus() { return Bc.j(k.Modulus); }
		public BigInteger getPrivateExponent() { return Bc.j(k.Exponent); }
	}

	internal sealed class BcRsaPrivateCrtKey : BcKey, RSAPrivateCrtKey
	{
		private readonly RsaPrivateCrtKeyParameters k;
		internal BcRsaPrivateCrtKey(RsaPrivateCrtKeyParameters k) : base(k) { this.k = k; }
		public override string getAlgorithm() { return "RSA"; }
		public BigInteger getModulus() { return Bc.j(k.Modulus); }
		public BigInteger getPrivateExponent() { return Bc.j(k.Exponent); }
		public BigInteger getPublicExponent() { return Bc.j(k.PublicExponent); }
		public BigInteger getPrimeP() { return Bc.j(k.P); }
		public BigInteger getPrimeQ() { return Bc.j(k.Q); }
		public BigInteger getPrimeExponentP() { return Bc.j(k.DP); }
		public BigInteger getPrimeExponentQ() { return Bc.j(k.DQ); }
		public BigInteger getCrtCoefficient() { return Bc.j(k.QInv); }
	}

	internal sealed class BcECPublicKey : BcKey, ECPublicKey
	{
		private readonly ECPublicKeyParameters k;
		private ECParameterSpec spec;
		internal BcECPublicKey(ECPublicKeyParameters k) : base(k) { this.k = k; }
		public override string getAlgorithm() { return "EC"; }
		public spec.ECPoint getW()
		{
			var q = k.Q.Normalize();
			return new spec.ECPoint(Bc.j(q.AffineXCoord.ToBigInteger()), Bc.j(q.AffineYCoord.ToBigInteger()));
		}
		public ECParameterSpec getParams() { return spec ?? (spec = Bc.toSpec(k.Parameters)); }
	}

	internal sealed class BcECPrivateKey : BcKey, ECPrivateKey
	{
		private readonly ECPrivateKeyParameters k;
		private ECParameterSpec spec;
		internal BcECPrivateKey(ECPrivateKeyParameters k) : base(k) { this.k = k; }
		public override string getAlgorithm() { return "EC"; }
		public BigInteger getS() { return Bc.j(k.D); }
		public ECParameterSpec getParams() { return spec ?? (spec = Bc.toSpec(k.Parameters)); }
	}

	internal sealed class BcDsaPublicKey : BcKey, DSAPublicKey
	{
		private readonly DsaPublicKeyParameters k;
		internal BcDsaPublicKey(DsaPublicKeyParameters k) : base(k) { this.k = k; }
		public override string getAlgorithm() { return "DSA"; }
		public BigInteger getY() { return Bc.j(k.Y); }
		public DSAParams getParams() { return new DSAParameterSpec(Bc.j(k.Parameters.P), Bc.j(k.Parameters.Q), Bc.j(k.Parameters.G)); }
	}

	internal sealed class BcDsaPrivateKey : BcKey, DSAPrivateKey
	{
		private readonly DsaPrivateKeyParameters k;
		internal BcDsaPrivateKey(DsaPrivateKeyParameters k) : base(k) { this.k = k; }
		public override string getAlgorithm() { return "DSA"; }
		public BigInteger getX() { return Bc.j(k.X); }
		public DSAParams getParams() { return new DSAParameterSpec(Bc.j(k.Parameters.P), Bc.j(k.Parameters.Q), Bc.j(k.Parameters.G)); }
	}
}
