/*
 * Loads a password-protected key store from a stream when a parser is constructed, and collects,
 * for each alias in it, a pair of that alias's certificate (rebuilt as an ECertificate from its
 * encoded bytes) and its private key. The constructor stores the stream and password and then
 * calls LoadKeyStore, so getCertificatesAndKeys returns a filled list once construction succeeds.
 * The key store type and the messages come from a static string table that Decode builds when the
 * class is first used.
 */
using System;
using IKVM.Runtime;
using java.io;
using java.security;
using java.security.cert;
using java.util;
using tr.gov.galrebex.renvevik.raldevia.api.asn.x509;
using tr.gov.galrebex.renvevik.raldevia.api.common.util.bag;
using tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions;

namespace tr.gov.galrebex.renvevik.raldevia.api.crypto.util
{
	public class PfxParser : java.lang.Object
	{
		protected internal InputStream mPFX;

		protected internal char[] mPassword;

		/// <summary>
		/// Holds Pair(certificate, private key) entries in the order the key store enumerates its
		/// aliases; only LoadKeyStore adds to it.
		/// </summary>
		internal List CertificatesAndKeys;

		private static string[] Strings;

		private void LoadKeyStore()
		{
			try
			{
				// The key store type is read from the decoded string table, and load reads the
				// stream using the store password.
				KeyStore instance = KeyStore.getInstance(Strings[1]);
				instance.load(this.mPFX, this.mPassword);
				Enumeration enumeration = instance.aliases();
				while (enumeration.hasMoreElements())
				{
					string aAlias = (string)enumeration.nextElement();
					X509Certificate aCerti = (X509Certificate)instance.getCertificate(aAlias);
					ECertificate aCertificate = new ECertificate(aCerti.getEncoded());
					// The key is read with the store password, and getKey gives null for an alias
					// that has no key entry, so the pair's second element can be null.
					PrivateKey second = (PrivateKey)instance.getKey(aAlias, this.mPassword);
					Pair pair = new Pair(aCertificate, second);
					this.CertificatesAndKeys.add(pair);
				}
			}
			catch (Exception ex)
			{
				// Exceptions that have no Java mapping are rethrown unchanged, and all others are
				// wrapped in a CryptoException that carries the decoded message.
				java.lang.Exception mapped = ByteCodeHelper.MapException<java.lang.Exception>(ex, ByteCodeHelper.MapFlags.None);
				if (mapped == null)
				{
					throw;
				}
				throw new CryptoException(Strings[0], mapped);
			}
		}

		public virtual List getCertificatesAndKeys()
		{
			return this.CertificatesAndKeys;
		}

		public static void main(string[] args)
		{
			// Opens a key store from the file path and password in the string table and prints the
			// Base64 of the first entry's private key encoding; get(0) throws if the store has no
			// entries.
			PfxParser pfxParser = new PfxParser(new FileInputStream(Strings[3]), Strings[2].ToCharArray());
			java.lang.System.@out.println(global::tr.gov.galrebex.renvevik.raldevia.api.common.util.Base64.encode(((PrivateKey)((Pair)pfxParser.getCertificatesAndKeys().get(0)).second()).getEncoded()));
		}

		public PfxParser(InputStream aPFX, char[] aPassword)
		{
			// The list has to exist before LoadKeyStore runs, because loading adds to it.
			this.CertificatesAndKeys = new ArrayList();
			this.mPFX = aPFX;
			this.mPassword = aPassword;
			this.LoadKeyStore();
		}

		static PfxParser()
		{
			string[] array = new string[4];
			array[0] = Decode("W9TA\u00072\"H\u000E\u0005s9UG\u001Bukvh-");
			array[1] = Decode("B\0e}D ");
			array[2] = Decode("#y\u0015\u001A@$");
			array[3] = Decode("Fqzc4!\u0017G^\u001C?3KB\u0006{,HO\u0001g9Cr\u0001w8RJ\u0014f*z^\u0001 {\u0017\u001E)Q9_^\u0001},TO\u0005z\"Ec\u0014f.TG\u0014~\u0017um:Y\u0017gF\u0018w?mK\u000CQ.TZ[bz\u0014");
			PfxParser.Strings = array;
		}

		private static string Decode(string value)
		{
			// XORs each character with a key that repeats every five positions, so index 0 and
			// index 5 both use 18, and interns the result so equal decoded strings share one
			// instance.
			char[] chars = value.ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				int key;
				switch (i % 5)
				{
				case 0:
					key = 18;
					break;
				case 1:
					key = 75;
					break;
				case 2:
					key = 38;
					break;
				case 3:
					key = 46;
					break;
				default:
					key = 117;
					break;
				}
				chars[i] = (char)(chars[i] ^ key);
			}
			return string.Intern(new string(chars));
		}
	}
}
