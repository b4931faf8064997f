// Stand-in for java.security.cert: Certificate, X509Certificate, CRL, X509CRL and CertificateFactory, over BouncyCastle's X.509 classes.
using System;
using BcCert = Org.BouncyCastle.X509.X509Certificate;
using BcCrl = Org.BouncyCastle.X509.X509Crl;

namespace java.security.cert
{
	public abstract class Certificate : java.lang.Object
	{
		private readonly string type;
		protected Certificate(string type) { this.type = type; }
		public string getType() { return type; }

		[IKVM.Attributes.Throws(new string[] { "java.security.cert.CertificateEncodingException" })]
		public abstract byte[] getEncoded();

		public abstract java.security.PublicKey getPublicKey();

		[IKVM.Attributes.Throws(new string[] { "java.security.cert.CertificateException", "java.security.NoSuchAlgorithmException", "java.security.InvalidKeyException", "java.security.NoSuchProviderException", "java.security.SignatureException" })]
		public abstract void verify(java.security.PublicKey key);

		public override bool equals(object o)
		{
			if (ReferenceEquals(this, o)) return true;
			if (!(o is Certificate c)) return false;
			try { return global::Org.BouncyCastle.Utilities.Arrays.AreEqual(getEncoded(), c.getEncoded()); }
			catch (CertificateEncodingException) { return false; }
		}

		public override int hashCode()
		{
			try { return global::Org.BouncyCastle.Utilities.Arrays.GetHashCode(getEncoded()); }
			catch (CertificateEncodingException) { return 0; }
		}
	}

	public class X509Certificate : Certificate
	{
		private readonly BcCert cert;

		internal X509Certificate(BcCert cert) : base("X.509") { this.cert = cert; }

		internal BcCert bc() { return cert; }

		public override byte[] getEncoded()
		{
			try { return cert.GetEncoded(); }
			catch (Exception e) { throw new CertificateEncodingException(e.Message, e); }
		}

		public override java.security.PublicKey getPublicKey()
		{
			return java.security.Bc.publicFromBc(cert.GetPublicKey());
		}

		public override void verify(java.security.PublicKey key)
		{
			try { cert.Verify(java.security.Bc.toBc(key)); }
			catch (java.security.InvalidKeyException) { throw; }
			catch (Exception e) { throw new java.security.SignatureException(e.Message, e); }
		}

		public virtual int getVersion() { return cert.Version; }
		public virtual java.math.BigInteger getSerialNumber() { return new java.math.BigInteger(cert.SerialNumber); }
		public virtual java.util.Date getNotBefore() { return toDate(cert.NotBefore); }
		public virtual java.util.Date getNotAfter() { return toDate(cert.NotAfter); }

		internal static java.util.Date toDate(DateTime t)
		{
			var utc = t.Kind == DateTimeKind.Local ? t.ToUniversalTime() : DateTime.SpecifyKind(t, DateTimeKind.Utc);
			return new java.util.Date((long)(utc - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalMilliseconds);
		}

		[IKVM.Attributes.Throws(new string[] { "java.security.cert.CertificateExpiredException", "java.security.cert.CertificateNotYetValidException" })]
		public virtual void checkValidity() { checkValidity(new java.util.Date()); }

		[IKVM.Attributes.Throws(new string[] { "java.security.cert.CertificateExpiredException", "java.security.cert.CertificateNotYetValidException" })]
		public virtual void checkValidity(java.util.Date date)
		{
			if (date.getTime() > getNotAfter().getTime()) throw new CertificateExpiredException("certificate expired on " + cert.NotAfter);
			if (date.getTime() < getNotBefore().getTime()) throw new CertificateNotYetValidException("certificate not valid till " + cert.NotBefore);
		}

		public virtual javax.security.auth.x500.X500Principal getSubjectX500Principal() { return new javax.security.auth.x500.X500Principal(cert.SubjectDN.GetEncoded()); }
		public virtual javax.security.auth.x500.X500Principal getIssuerX500Principal() { return new javax.security.auth.x500.X500Principal(cert.IssuerDN.GetEncoded()); }
		public virtual java.security.Principal getSubjectDN() { return getSubjectX500Principal(); }
		public virtual java.security.Principal getIssuerDN() { return getIssuerX500Principal(); }

		/// <summary>The nine KeyUsage bits, or null without the extension.</summary>
		public virtual bool[] getKeyUsage()
		{
			bool[] ku = cert.GetKeyUsage();
			if (ku == null) return null;
			if (ku.Length < 9) Array.Resize(ref ku, 9);
			return ku;
		}

		public virtual int getBasicConstraints() { return cert.GetBasicConstraints(); }

		/// <summary>The extension's value as a DER OCTET STRING (wrapping the extension value), or null.</summary>
		public virtual byte[] getExtensionValue(string oid)
		{
			var v = cert.GetExtensionValue(new Org.BouncyCastle.Asn1.DerObjectIdentifier(oid));
			return v == null ? null : v.GetDerEncoded();
		}

		public virtual string getSigAlgName() { return cert.SigAlgName; }
		public virtual string getSigAlgOID() { return cert.SigAlgOid; }
		public virtual byte[] getSigAlgParams() { return cert.GetSigAlgParams(); }
		public virtual byte[] getSignature() { return cert.GetSignature(); }

		[IKVM.Attributes.Throws(new string[] { "java.security.cert.CertificateEncodingException" })]
		public virtual byte[] getTBSCertificate() { return cert.GetTbsCertificate(); }

		public override string toString() { return cert.ToString(); }
	}

	public abstract class CRL : java.lang.Object
	{
		private readonly string type;
		protected CRL(string type) { this.type = type; }
		public string getType() { return type; }
		public abstract bool isRevoked(Certificate cert);
	}

	public class X509CRL : CRL
	{
		private readonly BcCrl crl;

		internal X509CRL(BcCrl crl) : base("X.509") { this.crl = crl; }

		[IKVM.Attributes.Throws(new string[] { "java.security.cert.CRLException" })]
		public virtual byte[] getEncoded()
		{
			try { return crl.GetEncoded(); }
			catch (Exception e) { throw new CRLException(e.Message, e); }
		}

		public override bool isRevoked(Certificate cert)
		{
			return cert is X509Certificate x && crl.IsRevoked(x.bc());
		}

		public virtual javax.security.auth.x500.X500Principal getIssuerX500Principal() { return new javax.security.auth.x500.X500Principal(crl.IssuerDN.GetEncoded()); }
		public virtual java.util.Date getThisUpdate() { return X509Certificate.toDate(crl.ThisUpdate); }
		public virtual java.util.Date getNextUpdate() { return crl.NextUpdate == null ? null : X509Certificate.toDate(crl.NextUpdate.Value); }

		public virtual void verify(java.security.PublicKey key)
		{
			try { crl.Verify(java.security.Bc.toBc(key)); }
			catch (java.security.InvalidKeyException) { throw; }
			catch (Exception e) { throw new java.security.SignatureException(e.Message, e); }
		}
	}

	public class CertificateFactory : java.lang.Object
	{
		private readonly string type;

		private CertificateFactory(string type) { this.type = type; }

		[IKVM.Attributes.Throws(new string[] { "java.security.cert.CertificateException" })]
		public static CertificateFactory getInstance(string type)
		{
			if (type == null) throw new java.lang.NullPointerException("null type name");
			string n = java.security.Bc.norm(type);
			if (n != "X.509" && n != "X509") throw new CertificateException(type + " not found");
			return new CertificateFactory(type);
		}

		[IKVM.Attributes.Throws(new string[] { "java.security.cert.CertificateException" })]
		public static CertificateFactory getInstance(string type, java.security.Provider provider) { return getInstance(type); }

		[IKVM.Attributes.Throws(new string[] { "java.security.cert.CertificateException", "java.security.NoSuchProviderException" })]
		public static CertificateFactory getInstance(string type, string provider) { return getInstance(type); }

		public string getType() { return type; }

		/// <summary>Reads one DER or PEM certificate from the stream.</summary>
		[IKVM.Attributes.Throws(new string[] { "java.security.cert.CertificateException" })]
		public Certificate generateCertificate(java.io.InputStream inStream)
		{
			BcCert c;
			try { c = new Org.BouncyCastle.X509.X509CertificateParser().ReadCertificate(java.security.Bc.readAll(inStream)); }
			catch (Exception e) { throw new CertificateParsingException(e.Message, e); }
			if (c == null) throw new CertificateException("Could not parse certificate: no certificate in the input");
			return new X509Certificate(c);
		}

		[IKVM.Attributes.Throws(new string[] { "java.security.cert.CertificateException" })]
		public java.util.Collection generateCertificates(java.io.InputStream inStream)
		{
			var list = new java.util.ArrayList();
			try
			{
				foreach (BcCert c in new Org.BouncyCastle.X509.X509CertificateParser().ReadCertificates(java.security.Bc.readAll(inStream)))
					list.add(new X509Certificate(c));
			}
			catch (Exception e) { throw new CertificateParsingException(e.Message, e); }
			return list;
		}

		[IKVM.Attributes.Throws(new string[] { "java.security.cert.CRLException" })]
		public CRL generateCRL(java.io.InputStream inStream)
		{
			BcCrl c;
			try { c = new Org.BouncyCastle.X509.X509CrlParser().ReadCrl(java.security.Bc.readAll(inStream)); }
			catch (Exception e) { throw new CRLException(e.Message, e); }
			if (c == null) throw new CRLException("Could not parse CRL");
			return new X509CRL(c);
		}
	}
}
