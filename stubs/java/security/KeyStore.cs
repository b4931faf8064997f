// Stand-in for java.security.KeyStore: PKCS#12 stores over BouncyCastle's Pkcs12Store.
using Org.BouncyCastle.Pkcs;

namespace java.security
{
	public class KeyStore : java.lang.Object
	{
		private readonly string type;
		private Pkcs12Store store;

		private KeyStore(string type) { this.type = type; }

		[IKVM.Attributes.Throws(new string[] { "java.security.KeyStoreException" })]
		public static KeyStore getInstance(string type)
		{
			if (type == null) throw new java.lang.NullPointerException("null type name");
			string n = Bc.norm(type);
			if (n != "PKCS12" && n != "PKCS#12" && n != "PFX") throw new KeyStoreException(type + " not found");
			return new KeyStore(type);
		}

		[IKVM.Attributes.Throws(new string[] { "java.security.KeyStoreException" })]
		public static KeyStore getInstance(string type, Provider provider) { return getInstance(type); }

		[IKVM.Attributes.Throws(new string[] { "java.security.KeyStoreException", "java.security.NoSuchProviderException" })]
		public static KeyStore getInstance(string type, string provider) { return getInstance(type); }

		public static string getDefaultType() { return "pkcs12"; }

		public string getType() { return type; }
		public Provider getProvider() { return BouncyCastleProvider.Instance; }

		/// <summary>Reads a PKCS#12 file; a null stream makes an empty store. A wrong password is an IOException, as in Java.</summary>
		[IKVM.Attributes.Throws(new string[] { "java.io.IOException", "java.security.NoSuchAlgorithmException", "java.security.cert.CertificateException" })]
		public void load(java.io.InputStream stream, char[] password)
		{
			var s = new Pkcs12StoreBuilder().Build();
			if (stream != null)
			{
				byte[] data = Bc.readAll(stream);
				try
				{
					s.Load(new global::System.IO.MemoryStream(data), password ?? new char[0]);
				}
				catch (global::System.IO.IOException e)
				{
					throw new java.io.IOException(e.Message, new UnrecoverableKeyException(e.Message));
				}
				catch (global::System.Exception e)
				{
					throw new java.io.IOException(e.Message, e);
				}
			}
			store = s;
		}

		private void check()
		{
			if (store == null) throw new KeyStoreException("Uninitialized keystore");
		}

		[IKVM.Attributes.Throws(new string[] { "java.security.KeyStoreException" })]
		public java.util.Enumeration aliases()
		{
			check();
			var list = new java.util.ArrayList();
			foreach (string a in store.Aliases) list.add(a);
			return java.util.Collections.enumeration(list);
		}

		[IKVM.Attributes.Throws(new string[] { "java.security.KeyStoreException" })]
		public int size() { check(); return store.Count; }

		[IKVM.Attributes.Throws(new string[] { "java.security.KeyStoreException" })]
		public bool containsAlias(string alias) { check(); return store.ContainsAlias(alias); }

		[IKVM.Attributes.Throws(new string[] { "java.security.KeyStoreException" })]
		public bool isKeyEntry(string alias) { check(); return store.IsKeyEntry(alias); }

		[IKVM.Attributes.Throws(new string[] { "java.security.KeyStoreException" })]
		public bool isCertificateEntry(string alias) { check(); return store.IsCertificateEntry(alias); }

		/// <summary>The private key of the alias (PKCS#12 keys share the store password here); null for a certificate-only alias.</summary>
		[IKVM.Attributes.Throws(new string[] { "java.security.KeyStoreException", "java.security.NoSuchAlgorithmException", "java.security.UnrecoverableKeyException" })]
		public Key getKey(string alias, char[] password)
		{
			check();
			var entry = store.GetKey(alias);
			if (entry == null) return null;
			return Bc.fromBc(entry.Key);
		}

		[IKVM.Attributes.Throws(new string[] { "java.security.KeyStoreException" })]
		public cert.Certificate getCertificate(string alias)
		{
			check();
			var entry = store.GetCertificate(alias);
			if (entry == null)
			{
				var chain = store.GetCertificateChain(alias);
				if (chain == null || chain.Length == 0) return null;
				entry = chain[0];
			}
			return new cert.X509Certificate(entry.Certificate);
		}

		[IKVM.Attributes.Throws(new string[] { "java.security.KeyStoreException" })]
		public cert.Certificate[] getCertificateChain(string alias)
		{
			check();
			var chain = store.GetCertificateChain(alias);
			if (chain == null) return null;
			var result = new cert.Certificate[chain.Length];
			for (int i = 0; i < chain.Length; i++) result[i] = new cert.X509Certificate(chain[i].Certificate);
			return result;
		}
	}
}
