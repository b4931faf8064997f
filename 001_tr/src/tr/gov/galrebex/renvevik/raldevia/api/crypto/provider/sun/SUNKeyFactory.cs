/*
 * Adapts the Java security and javax.crypto key APIs to the library's KeyFactory interface: it
 * decodes encoded public and private keys, builds keys from RSA and EC specs, derives
 * password-based secret keys and generates symmetric keys. Each asymmetric path gets a
 * java.security.KeyFactory from GetKeyFactory, which uses the provider given to the constructor
 * or, when that is null, the default provider search. Java exceptions raised along the way are
 * wrapped in CryptoException with a text from the static messages table. Unsupported spec types
 * raise UnknownElement. The table is built once in the static constructor through DecodeText.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using tr.gov.galrebex.renvevik.raldevia.api.crypto.alg;
using tr.gov.galrebex.renvevik.raldevia.api.crypto.@params;
using tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions;
using tr.gov.galrebex.renvevik.raldevia.api.crypto.util;
namespace tr.gov.galrebex.renvevik.raldevia.api.crypto.provider.sun
{
	public class SUNKeyFactory : global::System.Object, global::tr.gov.galrebex.renvevik.raldevia.api.crypto.KeyFactory
	{
		/// <summary>
		/// Optional JCA provider; null means every lookup in this class goes through the default
		/// provider search instead of one fixed provider.
		/// </summary>
		internal global::java.security.Provider provider;
		/// <summary>
		/// Nine texts, indices 0 to 8, filled by the static constructor; each error path reads a
		/// fixed index, so reordering the array changes which message each failure carries.
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static string[] messages;
		/// <summary>
		/// Empty on purpose: calling any static member runs the static constructor first, so a call
		/// here guarantees messages is populated.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void StaticInitTrigger()
		{
		}
		/// <summary>
		/// Leaves provider null, so all lookups use the default provider order.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public SUNKeyFactory()
		{
			this.provider = null;
		}
		/// <summary>
		/// Resolves the factory by the name SUNProviderUtil.getKeyPairGenName gives for alg, from
		/// the fixed provider if one was set, otherwise from the first installed provider that
		/// supports that name; NoSuchAlgorithmException reaches the callers, which wrap it.
		/// </summary>
		[ThrowsAttribute(new string[]{ "java.security.NoSuchAlgorithmException", "tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.CryptoException" })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private global::java.security.KeyFactory GetKeyFactory(global::tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.AsymmetricAlg alg)
		{
			if (this.provider == null)
			{
				return global::java.security.KeyFactory.getInstance(global::tr.gov.galrebex.renvevik.raldevia.api.crypto.provider.sun.SUNProviderUtil.getKeyPairGenName(alg));
			}
			return global::java.security.KeyFactory.getInstance(global::tr.gov.galrebex.renvevik.raldevia.api.crypto.provider.sun.SUNProviderUtil.getKeyPairGenName(alg), this.provider);
		}
		/// <summary>
		/// Binds every later lookup to aProvider; passing null gives the same behaviour as the
		/// default constructor.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public SUNKeyFactory(global::java.security.Provider aProvider)
		{
			this.provider = null;
			this.provider = aProvider;
		}
		/// <summary>
		/// Treats aBytes as an X.509 SubjectPublicKeyInfo encoding and parses it with the factory
		/// for aAsymmetricAlg.
		/// </summary>
		[ThrowsAttribute(new string[]{ "tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.CryptoException" })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual global::java.security.PublicKey decodePublicKey(global::tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.AsymmetricAlg aAsymmetricAlg, byte[] aBytes)
		{
			try
			{
				global::java.security.spec.X509EncodedKeySpec keySpec = new global::java.security.spec.X509EncodedKeySpec(aBytes);
				return this.GetKeyFactory(aAsymmetricAlg).generatePublic(keySpec);
			}
			catch (global::System.Exception x)
			{
				// MapException turns the caught exception into a java.lang.Exception when it is
				// one; a bad encoding, an unknown algorithm or a null input all end up wrapped in
				// CryptoException with messages[4].
				global::java.lang.Exception ex = global::IKVM.Runtime.ByteCodeHelper.MapException<global::java.lang.Exception>(x, global::IKVM.Runtime.ByteCodeHelper.MapFlags.None);
				if (ex != null)
				{
					global::System.Exception e = ex;
					string text = global::tr.gov.galrebex.renvevik.raldevia.api.crypto.provider.sun.SUNKeyFactory.messages[4];
					throw new global::tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.CryptoException(text, e);
				}
				// Reached only when the exception does not map to java.lang.Exception, for example
				// a Java Error; it is rethrown unchanged.
				throw;
			}
		}
		/// <summary>
		/// Same flow as decodePublicKey but for a PKCS#8 private key encoding, with messages[0] as
		/// the wrapping text.
		/// </summary>
		[ThrowsAttribute(new string[]{ "tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.CryptoException" })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual global::java.security.PrivateKey decodePrivateKey(global::tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.AsymmetricAlg aAsymmetricAlg, byte[] aBytes)
		{
			try
			{
				global::java.security.spec.PKCS8EncodedKeySpec keySpec = new global::java.security.spec.PKCS8EncodedKeySpec(aBytes);
				return this.GetKeyFactory(aAsymmetricAlg).generatePrivate(keySpec);
			}
			catch (global::System.Exception x)
			{
				global::java.lang.Exception ex = global::IKVM.Runtime.ByteCodeHelper.MapException<global::java.lang.Exception>(x, global::IKVM.Runtime.ByteCodeHelper.MapFlags.None);
				if (ex != null)
				{
					global::System.Exception e = ex;
					string text = global::tr.gov.galrebex.renvevik.raldevia.api.crypto.provider.sun.SUNKeyFactory.messages[0];
					throw new global::tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.CryptoException(text, e);
				}
				throw;
			}
		}
		/// <summary>
		/// Only the library's own PBEKeySpec is supported; its fields are copied into a
		/// javax.crypto PBEKeySpec and turned into a key by the SecretKeyFactory whose algorithm
		/// name is messages[2].
		/// </summary>
		[ThrowsAttribute(new string[]{ "tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.CryptoException" })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual global::javax.crypto.SecretKey generateSecretKey(global::tr.gov.galrebex.renvevik.raldevia.api.crypto.@params.KeySpec aKeySpec)
		{
			if (aKeySpec is global::tr.gov.galrebex.renvevik.raldevia.api.crypto.@params.PBEKeySpec)
			{
				try
				{
					global::tr.gov.galrebex.renvevik.raldevia.api.crypto.@params.PBEKeySpec pBEKeySpec = (global::tr.gov.galrebex.renvevik.raldevia.api.crypto.@params.PBEKeySpec)aKeySpec;
					// getKeyLength is multiplied by 8 because the javax spec takes bits: a length
					// of 32 becomes 256 bits.
					global::javax.crypto.spec.PBEKeySpec keySpec = new global::javax.crypto.spec.PBEKeySpec(pBEKeySpec.getPassword(), pBEKeySpec.getSalt(), pBEKeySpec.getIterationCount(), pBEKeySpec.getKeyLength() * 8);
					// This lookup never uses the provider field, so it always goes through the
					// default provider search.
					return global::javax.crypto.SecretKeyFactory.getInstance(global::tr.gov.galrebex.renvevik.raldevia.api.crypto.provider.sun.SUNKeyFactory.messages[2]).generateSecret(keySpec);
				}
				catch (global::System.Exception x)
				{
					global::java.lang.Exception ex = global::IKVM.Runtime.ByteCodeHelper.MapException<global::java.lang.Exception>(x, global::IKVM.Runtime.ByteCodeHelper.MapFlags.None);
					if (ex != null)
					{
						global::System.Exception e = ex;
						string text = global::tr.gov.galrebex.renvevik.raldevia.api.crypto.provider.sun.SUNKeyFactory.messages[3];
						throw new global::tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.CryptoException(text, e);
					}
					throw;
				}
			}
			// Any other spec type, null included, falls through to here; the message is
			// messages[1] followed by the spec's string form.
			string text2 = new global::java.lang.StringBuilder().append(global::tr.gov.galrebex.renvevik.raldevia.api.crypto.provider.sun.SUNKeyFactory.messages[1]).append(aKeySpec).toString();
			throw new global::tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.UnknownElement(text2);
		}
		/// <summary>
		/// Builds a KeyGenerator for the name SUNProviderUtil.getCipherName gives for alg, from the
		/// fixed provider when one is set, and draws a fresh random key of keyLength bits.
		/// </summary>
		[ThrowsAttribute(new string[]{ "tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.CryptoException" })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual global::javax.crypto.SecretKey generateSecretKey(global::tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.CipherAlg alg, int keyLength)
		{
			try
			{
				global::javax.crypto.KeyGenerator keyGenerator;
				if (this.provider == null)
				{
					keyGenerator = global::javax.crypto.KeyGenerator.getInstance(global::tr.gov.galrebex.renvevik.raldevia.api.crypto.provider.sun.SUNProviderUtil.getCipherName(alg));
				}
				else
				{
					keyGenerator = global::javax.crypto.KeyGenerator.getInstance(global::tr.gov.galrebex.renvevik.raldevia.api.crypto.provider.sun.SUNProviderUtil.getCipherName(alg), this.provider);
				}
				keyGenerator.init(keyLength);
				return keyGenerator.generateKey();
			}
			catch (global::java.security.NoSuchAlgorithmException ex)
			{
				// Only NoSuchAlgorithmException is wrapped here, with its own message appended to
				// messages[5]; any other exception thrown by init or generateKey reaches the
				// caller unwrapped.
				string text = new global::java.lang.StringBuilder().append(global::tr.gov.galrebex.renvevik.raldevia.api.crypto.provider.sun.SUNKeyFactory.messages[5]).append(ex.getMessage()).toString();
				throw new global::tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.CryptoException(text, ex);
			}
		}
		/// <summary>
		/// Returns raw random bytes from RandomUtil without a KeyGenerator; integer division
		/// truncates the length, so 128 bits give 16 bytes and 100 bits give 12 bytes (96 bits).
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual byte[] generateKey(global::tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.CipherAlg aAlg, int aBitLength)
		{
			return global::tr.gov.galrebex.renvevik.raldevia.api.crypto.util.RandomUtil.generateRandom(aBitLength / 8);
		}
		/// <summary>
		/// Picks the factory from the runtime type of the spec: RSAPublicKeySpec goes to the
		/// AsymmetricAlg.pgs factory and ECPublicKeySpec to AsymmetricAlg.pgu. Both failure paths
		/// use messages[8].
		/// </summary>
		[ThrowsAttribute(new string[]{ "tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.CryptoException" })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual global::java.security.PublicKey generatePublicKey(global::java.security.spec.KeySpec aKeySpec)
		{
			if (aKeySpec is global::java.security.spec.RSAPublicKeySpec)
			{
				try
				{
					return this.GetKeyFactory(global::tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.AsymmetricAlg.pgs).generatePublic(aKeySpec);
				}
				catch (global::System.Exception x)
				{
					global::java.lang.Exception ex = global::IKVM.Runtime.ByteCodeHelper.MapException<global::java.lang.Exception>(x, global::IKVM.Runtime.ByteCodeHelper.MapFlags.None);
					if (ex != null)
					{
						global::System.Exception e = ex;
						string text = global::tr.gov.galrebex.renvevik.raldevia.api.crypto.provider.sun.SUNKeyFactory.messages[8];
						throw new global::tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.CryptoException(text, e);
					}
					throw;
				}
			}
			if (aKeySpec is global::java.security.spec.ECPublicKeySpec)
			{
				try
				{
					return this.GetKeyFactory(global::tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.AsymmetricAlg.pgu).generatePublic(aKeySpec);
				}
				catch (global::System.Exception x2)
				{
					global::java.lang.Exception ex2 = global::IKVM.Runtime.ByteCodeHelper.MapException<global::java.lang.Exception>(x2, global::IKVM.Runtime.ByteCodeHelper.MapFlags.None);
					if (ex2 != null)
					{
						global::System.Exception e2 = ex2;
						string text = global::tr.gov.galrebex.renvevik.raldevia.api.crypto.provider.sun.SUNKeyFactory.messages[8];
						throw new global::tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.CryptoException(text, e2);
					}
					throw;
				}
			}
			// Neither public spec type matched, including a null spec, so UnknownElement is thrown
			// with the spec's string form appended.
			string text2 = new global::java.lang.StringBuilder().append(global::tr.gov.galrebex.renvevik.raldevia.api.crypto.provider.sun.SUNKeyFactory.messages[1]).append(aKeySpec).toString();
			throw new global::tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.UnknownElement(text2);
		}
		/// <summary>
		/// Mirrors generatePublicKey for private keys, with messages[7] for RSA failures and
		/// messages[6] for EC failures.
		/// </summary>
		[ThrowsAttribute(new string[]{ "tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.CryptoException" })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual global::java.security.PrivateKey generatePrivateKey(global::java.security.spec.KeySpec aKeySpec)
		{
			// RSAPrivateCrtKeySpec is a subclass of RSAPrivateKeySpec, so both the CRT form and
			// the plain modulus/exponent form go to the AsymmetricAlg.pgs factory.
			if (aKeySpec is global::java.security.spec.RSAPrivateCrtKeySpec || aKeySpec is global::java.security.spec.RSAPrivateKeySpec)
			{
				try
				{
					return this.GetKeyFactory(global::tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.AsymmetricAlg.pgs).generatePrivate(aKeySpec);
				}
				catch (global::System.Exception x2)
				{
					global::java.lang.Exception ex2 = global::IKVM.Runtime.ByteCodeHelper.MapException<global::java.lang.Exception>(x2, global::IKVM.Runtime.ByteCodeHelper.MapFlags.None);
					if (ex2 != null)
					{
						global::System.Exception e = ex2;
						string text = global::tr.gov.galrebex.renvevik.raldevia.api.crypto.provider.sun.SUNKeyFactory.messages[7];
						throw new global::tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.CryptoException(text, e);
					}
					throw;
				}
			}
			if (aKeySpec is global::java.security.spec.ECPrivateKeySpec)
			{
				try
				{
					return this.GetKeyFactory(global::tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.AsymmetricAlg.pgu).generatePrivate(aKeySpec);
				}
				catch (global::System.Exception x3)
				{
					global::java.lang.Exception ex3 = global::IKVM.Runtime.ByteCodeHelper.MapException<global::java.lang.Exception>(x3, global::IKVM.Runtime.ByteCodeHelper.MapFlags.None);
					if (ex3 != null)
					{
						global::System.Exception e2 = ex3;
						string text = global::tr.gov.galrebex.renvevik.raldevia.api.crypto.provider.sun.SUNKeyFactory.messages[6];
						throw new global::tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.CryptoException(text, e2);
					}
					throw;
				}
			}
			string text2 = new global::java.lang.StringBuilder().append(global::tr.gov.galrebex.renvevik.raldevia.api.crypto.provider.sun.SUNKeyFactory.messages[1]).append(aKeySpec).toString();
			throw new global::tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.UnknownElement(text2);
		}
		/// <summary>
		/// Fills messages once per application domain, before any instance or static member is
		/// used.
		/// </summary>
		static SUNKeyFactory()
		{
			global::tr.gov.galrebex.renvevik.raldevia.api.crypto.provider.sun.SUNKeyFactory.messages = new string[]
			{
				DecodeText("o+C\u0002NA<\rFEM'IG\0^:DTAZ-\rIEWh"),
				DecodeText("{&FLOY&\rIEWh^REMh"),
				DecodeText("~\nfff\u001C\u001FDVHf%LAsf\t\u001C"),
				DecodeText("k:_MR\u000E/HLE\\)YKNIh}`e\u000E#H["),
				DecodeText("o+C\u0002NA<\rFEM'IG\0^=ONIMhFGY\u000E"),
				DecodeText("k:_MR\u000E?EKLKhJGNK:LVIA&\rqEM:HV\0e-T\u0018"),
				DecodeText("k:_MR\u000E/HLE\\)YKNIhHAD])\rRRG>LVE\u000E#H["),
				DecodeText("k:_MR\u000E/HLE\\)YKNIh_QA\u000E8_KVO<H\u0002KK1"),
				DecodeText("k:_MR\u000E/HLE\\)YKNIh_QA\u000E8X@LG+\rIEW")
			};
		}
		/// <summary>
		/// XORs each character with a mask that repeats every five positions and returns the
		/// interned result; running it again on its output gives back the input.
		/// </summary>
		private static string DecodeText(string encoded)
		{
			char[] chars = encoded.ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				int mask;
				// The position modulo 5 picks the mask: position 7 gives 7 % 5 = 2 and mask 45,
				// and position 10 wraps back to mask 46.
				switch (i % 5)
				{
				case 0:
					mask = 46;
					break;
				case 1:
					mask = 72;
					break;
				case 2:
					mask = 45;
					break;
				case 3:
					mask = 34;
					break;
				default:
					mask = 32;
					break;
				}
				chars[i] = (char)(chars[i] ^ mask);
			}
			// Interning returns the shared string instance, so equal texts produce one copy.
			return string.Intern(new string(chars));
		}
	}
}
