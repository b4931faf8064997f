// Stand-in for GNU Crypto's RSA primitives and schemes (RSA, RSA_RAW, EME_PKCS1_V1_5, EME_OAEP, RSAPKCS1V1_5Signature, RSAPSSSignature, RSAISO9796d2Signature), over BouncyCastle.
using System;
using BigInteger = java.math.BigInteger;
using Org.BouncyCastle.Crypto.Parameters;

namespace gnu.crypto.sig.rsa
{
	public class RSA : java.lang.Object
	{
		private RSA() { }

		/// <summary>m^e mod n.</summary>
		public static BigInteger encrypt(java.security.PublicKey K, BigInteger m)
		{
			var k = (java.security.interfaces.RSAPublicKey)K;
			if (m.signum() < 0 || m.compareTo(k.getModulus()) >= 0) throw new java.lang.IllegalArgumentException("message representative out of range");
			return m.modPow(k.getPublicExponent(), k.getModulus());
		}

		/// <summary>c^d mod n (with the CRT when the key has its primes).</summary>
		public static BigInteger decrypt(java.security.PrivateKey K, BigInteger c)
		{
			var k = (java.security.interfaces.RSAPrivateKey)K;
			if (c.signum() < 0 || c.compareTo(k.getModulus()) >= 0) throw new java.lang.IllegalArgumentException("ciphertext representative out of range");
			AsymmetricKeyParameterHolder.check(k);
			return c.modPow(k.getPrivateExponent(), k.getModulus());
		}

		public static BigInteger sign(java.security.PrivateKey K, BigInteger m) { return decrypt(K, m); }

		public static BigInteger verify(java.security.PublicKey K, BigInteger s) { return encrypt(K, s); }

		/// <summary>I2OSP: the integer as exactly k bytes.</summary>
		internal static byte[] i2osp(BigInteger x, int k)
		{
			return Org.BouncyCastle.Utilities.BigIntegers.AsUnsignedByteArray(k, x.bc());
		}

		internal static int modulusLength(java.security.interfaces.RSAKey key) { return (key.getModulus().bitLength() + 7) / 8; }
	}

	internal static class AsymmetricKeyParameterHolder
	{
		internal static void check(java.security.interfaces.RSAPrivateKey k)
		{
			if (k.getPrivateExponent() == null) throw new java.lang.IllegalArgumentException("key");
		}
	}

	/// <summary>EME-PKCS1-v1_5 (RFC 8017 7.2): 00 02 PS 00 M with a random non-zero PS.</summary>
	public class EME_PKCS1_V1_5 : java.lang.Object
	{
		private readonly int k;

		private EME_PKCS1_V1_5(int k) { this.k = k; }

		public static EME_PKCS1_V1_5 getInstance(int k)
		{
			if (k < 0) throw new java.lang.IllegalArgumentException("k must be a positive integer");
			return new EME_PKCS1_V1_5(k);
		}

		public static EME_PKCS1_V1_5 getInstance(java.security.interfaces.RSAKey key)
		{
			return getInstance(RSA.modulusLength(key));
		}

		public virtual byte[] encode(byte[] M)
		{
			int psLen = k - M.Length - 3;
			if (psLen < 8) throw new java.lang.IllegalArgumentException("message too long");
			var em = new byte[k];
			em[1] = 0x02;
			var ps = new byte[psLen];
			gnu.crypto.util.PRNGBridge.nextBytes(ps);
			for (int i = 0; i < psLen; i++)
				while (ps[i] == 0) { var one = new byte[1]; gnu.crypto.util.PRNGBridge.nextBytes(one); ps[i] = one[0]; }
			Array.Copy(ps, 0, em, 2, psLen);
			Array.Copy(M, 0, em, 3 + psLen, M.Length);
			return em;
		}

		public virtual byte[] decode(byte[] EM)
		{
			if (EM.Length != k || EM[0] != 0x00 || EM[1] != 0x02) throw new java.lang.IllegalArgumentException("decryption error");
			int i = 2;
			while (i < k && EM[i] != 0) i++;
			if (i >= k || i - 2 < 8) throw new java.lang.IllegalArgumentException("decryption error");
			var m = new byte[k - i - 1];
			Array.Copy(EM, i + 1, m, 0, m.Length);
			return m;
		}
	}

	/// <summary>EME-OAEP (RFC 8017 7.1) with an empty label and MGF1 over the same hash.</summary>
	public class EME_OAEP : java.lang.Object
	{
		private readonly int k;
		private readonly gnu.crypto.hash.IMessageDigest hash;
		private readonly int hLen;

		private EME_OAEP(gnu.crypto.hash.IMessageDigest hash, int k)
		{
			this.hash = hash;
			this.k = k;
			hLen = hash.hashSize();
		}

		public static EME_OAEP getInstance(int k) { return getInstance("sha-160", k); }

		public static EME_OAEP getInstance(string mdName, int k)
		{
			var md = gnu.crypto.hash.HashFactory.getInstance(mdName);
			if (md == null) throw new java.lang.IllegalArgumentException("Unknown hash " + mdName);
			return new EME_OAEP(md, k);
		}

		private byte[] lHash()
		{
			hash.reset();
			return hash.digest();
		}

		private byte[] mgf1(byte[] seed, int len)
		{
			var r = new byte[len];
			int done = 0;
			for (int counter = 0; done < len; counter++)
			{
				hash.reset();
				hash.update(seed, 0, seed.Length);
				hash.update((byte)(counter >> 24)); hash.update((byte)(counter >> 16)); hash.update((byte)(counter >> 8)); hash.update((byte)counter);
				byte[] h = hash.digest();
				int n = Math.Min(h.Length, len - done);
				Array.Copy(h, 0, r, done, n);
				done += n;
			}
			return r;
		}

		public virtual byte[] encode(byte[] M)
		{
			if (M.Length > k - 2 * hLen - 2) throw new java.lang.IllegalArgumentException("message too long");
			var db = new byte[k - hLen - 1];
			Array.Copy(lHash(), 0, db, 0, hLen);
			db[db.Length - M.Length - 1] = 0x01;
			Array.Copy(M, 0, db, db.Length - M.Length, M.Length);
			var seed = new byte[hLen];
			gnu.crypto.util.PRNGBridge.nextBytes(seed);
			byte[] dbMask = mgf1(seed, db.Length);
			for (int i = 0; i < db.Length; i++) db[i] ^= dbMask[i];
			byte[] seedMask = mgf1(db, hLen);
			for (int i = 0; i < hLen; i++) seed[i] ^= seedMask[i];
			var em = new byte[k];
			Array.Copy(seed, 0, em, 1, hLen);
			Array.Copy(db, 0, em, 1 + hLen, db.Length);
			return em;
		}

		public virtual byte[] decode(byte[] EM)
		{
			if (EM.Length != k || k < 2 * hLen + 2 || EM[0] != 0) throw new java.lang.IllegalArgumentException("decryption error");
			var seed = new byte[hLen];
			var db = new byte[k - hLen - 1];
			Array.Copy(EM, 1, seed, 0, hLen);
			Array.Copy(EM, 1 + hLen, db, 0, db.Length);
			byte[] seedMask = mgf1(db, hLen);
			for (int i = 0; i < hLen; i++) seed[i] ^= seedMask[i];
			byte[] dbMask = mgf1(seed, db.Length);
			for (int i = 0; i < db.Length; i++) db[i] ^= dbMask[i];
			byte[] l = lHash();
			for (int i = 0; i < hLen; i++)
				if (db[i] != l[i]) throw new java.lang.IllegalArgumentException("decryption error");
			int j = hLen;
			while (j < db.Length && db[j] == 0) j++;
			if (j >= db.Length || db[j] != 0x01) throw new java.lang.IllegalArgumentException("decryption error");
			var m = new byte[db.Length - j - 1];
			Array.Copy(db, j + 1, m, 0, m.Length);
			return m;
		}
	}

	/// <summary>Base of the RSA signature schemes: keys must be RSA keys.</summary>
	public abstract class RSASignatureBase : BaseSignature
	{
		protected RSASignatureBase(string name, gnu.crypto.hash.IMessageDigest md) : base(name, md) { }

		protected internal override void setupForVerification(java.security.PublicKey key)
		{
			if (!(key is java.security.interfaces.RSAPublicKey)) throw new java.lang.IllegalArgumentException("key");
			publicKey = key;
		}

		protected internal override void setupForSigning(java.security.PrivateKey key)
		{
			if (!(key is java.security.interfaces.RSAPrivateKey)) throw new java.lang.IllegalArgumentException("key");
			privateKey = key;
		}

		internal Org.BouncyCastle.Crypto.ICipherParameters bcKey(bool forSigning)
		{
			return forSigning ? (Org.BouncyCastle.Crypto.ICipherParameters)java.security.Bc.toBc(privateKey) : java.security.Bc.toBc(publicKey);
		}

		internal static gnu.crypto.hash.IMessageDigest hash(string mdName)
		{
			var md = gnu.crypto.hash.HashFactory.getInstance(mdName);
			if (md == null) throw new java.lang.IllegalArgumentException("Unknown hash " + mdName);
			return md;
		}

		internal static Org.BouncyCastle.Crypto.IDigest bcDigest(gnu.crypto.hash.IMessageDigest md)
		{
			return Org.BouncyCastle.Security.DigestUtilities.GetDigest(gnu.crypto.RegistryNames.bcDigest(md.name()));
		}
	}

	/// <summary>RSASSA-PKCS1-v1_5 over the digest of the data; the signature is a byte[] as long as the modulus.</summary>
	public class RSAPKCS1V1_5Signature : RSASignatureBase
	{
		private readonly string mdName;

		public RSAPKCS1V1_5Signature() : this("sha-160") { }

		public RSAPKCS1V1_5Signature(string mdName) : base("rsa-pkcs1-v1.5", hash(mdName)) { this.mdName = mdName; }

		private byte[] digestInfo(byte[] h)
		{
			var oid = Org.BouncyCastle.Security.DigestUtilities.GetObjectIdentifier(gnu.crypto.RegistryNames.bcDigest(md.name()));
			return new Org.BouncyCastle.Asn1.X509.DigestInfo(new Org.BouncyCastle.Asn1.X509.AlgorithmIdentifier(oid, Org.BouncyCastle.Asn1.DerNull.Instance), h).GetDerEncoded();
		}

		public override object clone() { return new RSAPKCS1V1_5Signature(mdName); }

		protected internal override object generateSignature()
		{
			byte[] t = digestInfo(md.digest());
			var enc = new Org.BouncyCastle.Crypto.Encodings.Pkcs1Encoding(new Org.BouncyCastle.Crypto.Engines.RsaBlindedEngine());
			enc.Init(true, bcKey(true));
			return enc.ProcessBlock(t, 0, t.Length);
		}

		protected internal override bool verifySignature(object sig)
		{
			byte[] t = digestInfo(md.digest());
			try
			{
				var enc = new Org.BouncyCastle.Crypto.Encodings.Pkcs1Encoding(new Org.BouncyCastle.Crypto.Engines.RsaBlindedEngine());
				enc.Init(false, bcKey(false));
				byte[] s = (byte[])sig;
				return Org.BouncyCastle.Utilities.Arrays.FixedTimeEquals(t, enc.ProcessBlock(s, 0, s.Length));
			}
			catch (Org.BouncyCastle.Crypto.InvalidCipherTextException) { return false; }
		}
	}

	/// <summary>RSASSA-PSS with MGF1 over the same digest and the given salt length.</summary>
	public class RSAPSSSignature : RSASignatureBase
	{
		private readonly string mdName;
		private readonly int sLen;

		/// <summary>Empty: calling it only makes sure the class is initialised.</summary>
		public static void InitializeStatics() { }

		public RSAPSSSignature() : this("sha-160", 0) { }

		public RSAPSSSignature(string mdName, int sLen) : base("rsa-pss", hash(mdName)) { this.mdName = mdName; this.sLen = sLen; }

		public override object clone() { return new RSAPSSSignature(mdName, sLen); }

		private Org.BouncyCastle.Crypto.Signers.PssSigner signer(bool forSigning)
		{
			var s = Org.BouncyCastle.Crypto.Signers.PssSigner.CreateRawSigner(new Org.BouncyCastle.Crypto.Engines.RsaBlindedEngine(), bcDigest(md), bcDigest(md), sLen, Org.BouncyCastle.Crypto.Signers.PssSigner.TrailerImplicit);
			var k = bcKey(forSigning);
			s.Init(forSigning, forSigning ? new ParametersWithRandom(k, gnu.crypto.util.PRNGBridge.random()) : k);
			return s;
		}

		protected internal override object generateSignature()
		{
			byte[] h = md.digest();
			var s = signer(true);
			s.BlockUpdate(h, 0, h.Length);
			return s.GenerateSignature();
		}

		protected internal override bool verifySignature(object sig)
		{
			byte[] h = md.digest();
			var s = signer(false);
			s.BlockUpdate(h, 0, h.Length);
			return s.VerifySignature((byte[])sig);
		}
	}

	/// <summary>ISO/IEC 9796-2 scheme 1 (implicit or explicit trailer); the data is collected and signed whole.</summary>
	public class RSAISO9796d2Signature : RSASignatureBase
	{
		private readonly string mdName;
		private readonly bool implicitTrailer;
		private System.IO.MemoryStream data = new System.IO.MemoryStream();

		public RSAISO9796d2Signature(string mdName, bool implicitTrailer) : base("rsa-iso9796-2", hash(mdName))
		{
			this.mdName = mdName;
			this.implicitTrailer = implicitTrailer;
		}

		public override object clone() { return new RSAISO9796d2Signature(mdName, implicitTrailer); }

		protected internal override void init() { base.init(); data = new System.IO.MemoryStream(); }

		public override void update(byte b) { data.WriteByte(b); }
		public override void update(byte[] buffer, int offset, int length) { data.Write(buffer, offset, length); }

		private Org.BouncyCastle.Crypto.Signers.Iso9796d2Signer signer(bool forSigning)
		{
			var s = new Org.BouncyCastle.Crypto.Signers.Iso9796d2Signer(new Org.BouncyCastle.Crypto.Engines.RsaBlindedEngine(), bcDigest(md), implicitTrailer);
			s.Init(forSigning, bcKey(forSigning));
			byte[] m = data.ToArray();
			data = new System.IO.MemoryStream();
			s.BlockUpdate(m, 0, m.Length);
			return s;
		}

		protected internal override object generateSignature() { return signer(true).GenerateSignature(); }

		protected internal override bool verifySignature(object sig) { return signer(false).VerifySignature((byte[])sig); }
	}

	/// <summary>Raw RSA: the data itself (as an integer) is exponentiated; the signature has the modulus length.</summary>
	public class RSA_RAW : RSASignatureBase
	{
		private System.IO.MemoryStream data = new System.IO.MemoryStream();

		public RSA_RAW() : base("rsa-raw", null) { }

		public override object clone() { return new RSA_RAW(); }

		protected internal override void init() { base.init(); data = new System.IO.MemoryStream(); }

		public override void update(byte b) { data.WriteByte(b); }
		public override void update(byte[] buffer, int offset, int length) { data.Write(buffer, offset, length); }

		protected internal override object generateSignature()
		{
			var k = (java.security.interfaces.RSAKey)privateKey;
			byte[] m = data.ToArray();
			data = new System.IO.MemoryStream();
			return RSA.i2osp(RSA.sign(privateKey, new BigInteger(1, m)), RSA.modulusLength(k));
		}

		protected internal override bool verifySignature(object sig)
		{
			byte[] m = data.ToArray();
			data = new System.IO.MemoryStream();
			BigInteger v = RSA.verify(publicKey, new BigInteger(1, (byte[])sig));
			return v.equals(new BigInteger(1, m));
		}
	}
}
