/*
 * Signs data with a private key and certificate taken from a password-protected key store that is
 * read from a stream or a file. Both constructors go through LoadKeyStore, which records the
 * signature algorithm, scans the store's aliases and keeps the first entry whose certificate
 * allows digital signatures. sign then passes that key and algorithm to SignUtil. The static
 * initializer fills messages once, and LoadKeyStore reads it for the store type, the console text
 * and the error raised when no entry qualifies.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace tr.gov.galrebex.renvevik.raldevia.api.signature.util
{
	public class PfxSigner : global::java.lang.Object, global::tr.gov.galrebex.renvevik.raldevia.api.common.crypto.BaseSigner
	{
		
		#region Fields
		
		private string signatureAlgorithmName;
		
		private tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.SignatureAlg m_SignatureAlg;
		
		private global::tr.gov.galrebex.renvevik.raldevia.api.asn.x509.ECertificate signersCertificate;
		
		private global::java.security.PrivateKey privateKey;
		
		/// <summary>
		/// Built by Decode in the static constructor. Index 3 is the key store type, 0 and 2 prefix
		/// console lines, and 1 is the message thrown when no alias qualifies.
		/// </summary>
		private static string[] messages;
		
		#endregion
		
		#region Constructors
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void LoadKeyStore(tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.SignatureAlg aSignatureAlg, global::java.io.InputStream aPfxStream, char[] aPassword)
		{
			try
			{
				signatureAlgorithmName = aSignatureAlg.getName();
				m_SignatureAlg = aSignatureAlg;
				global::java.security.KeyStore instance = global::java.security.KeyStore.getInstance(messages[3]);
				instance.load(aPfxStream, aPassword);
			
				global::java.lang.System.@out.println(new global::java.lang.StringBuilder().append(messages[2]).append(instance.size()).toString());
				global::java.util.Enumeration enumeration = instance.aliases();
				
				// Each alias overwrites privateKey and signersCertificate. The loop stops at the
				// first certificate whose key usage has the digital signature bit. Otherwise it
				// clears the certificate, so a store with no such entry leaves it null.
				while (enumeration.hasMoreElements())
				{
					string s = (string)enumeration.nextElement();
					global::java.lang.System.@out.println(new global::java.lang.StringBuilder().append(messages[0]).append(s).toString());
					privateKey = (global::java.security.PrivateKey)instance.getKey(s, aPassword);
					global::java.security.cert.Certificate certificate = instance.getCertificate(s);

					this.signersCertificate = new global::tr.gov.galrebex.renvevik.raldevia.api.asn.x509.ECertificate(certificate.getEncoded());
						
					if (this.signersCertificate.getExtensions().getKeyUsage().isDigitalSignature())
					{
						break;
					}

					this.signersCertificate = null;
				}
			}
			catch (global::System.Exception ex)
			{
				// A failure with no Java mapping is rethrown unchanged. Any other failure is
				// wrapped in RALDEVIARuntimeException.
				global::java.lang.Exception mapped = global::IKVM.Runtime.ByteCodeHelper.MapException<global::java.lang.Exception>(ex, global::IKVM.Runtime.ByteCodeHelper.MapFlags.None);
				if (mapped == null)
				{
					throw;
				}
				throw new global::tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIARuntimeException(mapped);
			}

			// This check sits outside the try, so its exception is thrown as it is and is not
			// wrapped by the catch above.
			if (this.signersCertificate == null)
			{
				throw new global::tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIARuntimeException(messages[1]);
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public PfxSigner(tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.SignatureAlg aSignatureAlg, global::java.io.InputStream aPfxStream, char[] aPassword)
		{
			LoadKeyStore(aSignatureAlg, aPfxStream, aPassword);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public PfxSigner(tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.SignatureAlg aSignatureAlg, string aPfxFilePath, char[] aPassword)
		{
			global::java.io.FileInputStream pfxStream = null;
			try
			{
				pfxStream = new global::java.io.FileInputStream(aPfxFilePath);
				LoadKeyStore(aSignatureAlg, pfxStream, aPassword);
			}
			catch (global::System.Exception ex)
			{
				// This also covers failures from opening the file, not only from loading the
				// store.
				global::java.lang.Exception mapped = global::IKVM.Runtime.ByteCodeHelper.MapException<global::java.lang.Exception>(ex, global::IKVM.Runtime.ByteCodeHelper.MapFlags.None);
				if (mapped == null)
				{
					throw;
				}
				throw new global::tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIARuntimeException(mapped);
			}
			finally
			{
				// The stream is closed whether loading succeeded or threw. It stays null if
				// opening the file failed.
				if (pfxStream != null)
				{
					pfxStream.close();
				}
			}
		}
		
		#endregion

		#region Implemented Interfaces
		
		#region BaseSigner
		
		[Throws(new string[] {
			"tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException"
        })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual byte[] sign(byte[] aData)
		{
            // Uses the algorithm and key chosen by LoadKeyStore. getSignersCertificate returns the
            // certificate from the same alias.
            return tr.gov.galrebex.renvevik.raldevia.api.crypto.util.SignUtil.sign(m_SignatureAlg, aData, privateKey);
		}

		public virtual global::System.String getSignatureAlgorithmStr()
		{
			return signatureAlgorithmName;
		}
		
		public virtual global::java.security.spec.AlgorithmParameterSpec getAlgorithmParameterSpec()
		{
			// No extra algorithm parameters are supplied, so callers get null.
			return null;
		}
		
		public virtual tr.gov.galrebex.renvevik.raldevia.api.asn.x509.ECertificate getSignersCertificate()
		{
			return signersCertificate;
		}

		#endregion
		
		#endregion

		#region Static Initializer
		
		static PfxSigner()
		{
			messages = new string[]
			{
				Decode("\u001C\r,~t][e"),
				Decode(""),
				Decode("\u000E\u0008?z=]"),
				Decode("-*\u0006L6O")
			};
		}

		/// <summary>
		/// Each character is XORed with a mask chosen by its index modulo 5: 125, 97, 69, 31 or 7.
		/// For example, index 7 gives 7 % 5 = 2, so mask 69. Applying the same masks again restores
		/// the input, and the result is interned.
		/// </summary>
		private static string Decode(string value)
		{
			char[] chars = value.ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				int mask;
				switch (i % 5)
				{
				case 0:
					mask = 125;
					break;
				case 1:
					mask = 97;
					break;
				case 2:
					mask = 69;
					break;
				case 3:
					mask = 31;
					break;
				default:
					mask = 7;
					break;
				}
				chars[i] = (char)(chars[i] ^ mask);
			}
			return string.Intern(new string(chars));
		}
		
		#endregion
	}
}
