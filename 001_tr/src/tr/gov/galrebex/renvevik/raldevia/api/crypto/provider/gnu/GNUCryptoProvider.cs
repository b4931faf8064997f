/*
 * Acts as a factory for the crypto operation objects behind the CryptoProvider interface, and
 * builds a new object on every call with no caching. The encryptor and decryptor getters pick one
 * of three classes: a PBEAlg type test comes first, then a case-insensitive name-prefix test
 * against the static field z, and anything else falls through to the general class. The only
 * shared state is z, which the static constructor sets once before any instance method can read
 * it. Wrapping and unwrapping use the same class, told apart only by a boolean flag.
 */
using System;

using IKVM.Attributes;
using IKVM.Runtime;

using j = global::java;

namespace tr.gov.galrebex.renvevik.raldevia.api.crypto.provider.gnu
{
	/// <summary>
	/// Holds no instance fields, so one instance can be shared and its methods called in any order.
	/// </summary>
	public class GNUCryptoProvider : global::java.lang.Object, tr.gov.galrebex.renvevik.raldevia.api.crypto.provider.CryptoProvider
	{
		/// <summary>
		/// A prefix that marks algorithm names as asymmetric. It is compared against lowercased
		/// names, so the name's case never affects the match.
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static string z;
		
		/// <summary>
		/// Does nothing itself; z is already set by the static constructor by the time any code
		/// reaches this class.
		/// </summary>
		public static void EnsureInitialized()
		{
		}
		
		public GNUCryptoProvider()
		{
		}
		
		[Throws(new string[]{"tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.CryptoException"})]
		public virtual global::tr.gov.galrebex.renvevik.raldevia.api.crypto.Cipher getEncryptor(tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.CipherAlg aCipherAlg)
		{
			// The PBE test runs before the name test, so a PBEAlg always gets the PBE encryptor,
			// even when its name also starts with z.
			if (aCipherAlg is tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.PBEAlg)
			{
				// Static setup of the PBE class is run before the constructor, so the new instance
				// finds it ready.
				tr.gov.galrebex.renvevik.raldevia.api.crypto.provider.core.PBEEncryptor.InitializeStatics();
				return new tr.gov.galrebex.renvevik.raldevia.api.crypto.provider.core.PBEEncryptor((tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.PBEAlg) aCipherAlg);
			}
			// Lowercasing the name first means "AbC…" and "abc…" give the same result. Matching
			// names get the asymmetric encryptor.
			if (global::java.lang.String.instancehelper_startsWith(global::java.lang.String.instancehelper_toLowerCase(aCipherAlg.getName()), GNUCryptoProvider.z))
			{
				return new tr.gov.galrebex.renvevik.raldevia.api.crypto.provider.gnu.GNUAsymmetricEncryptor(aCipherAlg);
			}
			// Fallback for every algorithm that is neither PBE nor prefix-matched.
			return new tr.gov.galrebex.renvevik.raldevia.api.crypto.provider.gnu.GNUEncryptor(aCipherAlg);
		}
		
		[Throws(new string[]{"tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.CryptoException"})]
		public virtual global::tr.gov.galrebex.renvevik.raldevia.api.crypto.Cipher getDecryptor(tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.CipherAlg aCipherAlg)
		{
			// Follows exactly the same three-way choice as getEncryptor. If the rule changes, both
			// methods must change together or the pairs will no longer match.
			if (aCipherAlg is tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.PBEAlg)
			{
				tr.gov.galrebex.renvevik.raldevia.api.crypto.provider.core.PBEDecryptor.InitializeStatics();
				return new tr.gov.galrebex.renvevik.raldevia.api.crypto.provider.core.PBEDecryptor((tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.PBEAlg) aCipherAlg);
			}
			if (global::java.lang.String.instancehelper_startsWith(global::java.lang.String.instancehelper_toLowerCase(aCipherAlg.getName()), GNUCryptoProvider.z))
			{
				return new tr.gov.galrebex.renvevik.raldevia.api.crypto.provider.gnu.GNUAsymmetricDecryptor(aCipherAlg);
			}
			return new tr.gov.galrebex.renvevik.raldevia.api.crypto.provider.gnu.GNUDecryptor(aCipherAlg);
		}
		
		[Throws(new string[]{"tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.CryptoException"})]
		public virtual global::tr.gov.galrebex.renvevik.raldevia.api.crypto.Digester getDigester(tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.DigestAlg aDigestAlg)
		{
			// Like the getters below, this returns a fresh object that wraps the given algorithm.
			return new tr.gov.galrebex.renvevik.raldevia.api.crypto.provider.gnu.GNUDigester(aDigestAlg);
		}
		
		[Throws(new string[]{"tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.CryptoException"})]
		public virtual global::tr.gov.galrebex.renvevik.raldevia.api.crypto.Signer getSigner(tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.SignatureAlg aSignatureAlg)
		{
			return new tr.gov.galrebex.renvevik.raldevia.api.crypto.provider.gnu.GNUSigner(aSignatureAlg);
		}
		
		[Throws(new string[]{"tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.CryptoException"})]
		public virtual global::tr.gov.galrebex.renvevik.raldevia.api.crypto.Verifier getVerifier(tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.SignatureAlg aSignatureAlg)
		{
			return new tr.gov.galrebex.renvevik.raldevia.api.crypto.provider.gnu.GNUVerifier(aSignatureAlg);
		}
		
		[Throws(new string[]{"tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.CryptoException"})]
		public virtual global::tr.gov.galrebex.renvevik.raldevia.api.crypto.MAC getMAC(tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.MACAlg aMACAlg)
		{
			return new tr.gov.galrebex.renvevik.raldevia.api.crypto.provider.gnu.GNUMAC(aMACAlg);
		}
		
		[Throws(new string[]{"tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.CryptoException"})]
		public virtual global::tr.gov.galrebex.renvevik.raldevia.api.crypto.Wrapper getWrapper(tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.WrapAlg aWrapAlg)
		{
			// Passing true gives a wrapping instance; getUnwrapper passes false to the same class.
			return new tr.gov.galrebex.renvevik.raldevia.api.crypto.provider.gnu.GNUAESWrapper(aWrapAlg, true);
		}
		
		[Throws(new string[]{"tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.CryptoException"})]
		public virtual global::tr.gov.galrebex.renvevik.raldevia.api.crypto.Wrapper getUnwrapper(tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.WrapAlg aWrapAlg)
		{
			return new tr.gov.galrebex.renvevik.raldevia.api.crypto.provider.gnu.GNUAESWrapper(aWrapAlg, false);
		}
		
		[Throws(new string[]{"tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.CryptoException"})]
		public virtual global::tr.gov.galrebex.renvevik.raldevia.api.crypto.KeyAgreement getKeyAgreement(tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.KeyAgreementAlg aKeyAgreementAlg)
		{
			return new tr.gov.galrebex.renvevik.raldevia.api.crypto.provider.gnu.GNUKeyAgreement(aKeyAgreementAlg);
		}
		
		[Throws(new string[]{"tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.CryptoException"})]
		public virtual global::tr.gov.galrebex.renvevik.raldevia.api.crypto.KeyFactory getKeyFactory()
		{
			return new tr.gov.galrebex.renvevik.raldevia.api.crypto.provider.gnu.GNUKeyFactory();
		}
		
		[Throws(new string[]{"tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.CryptoException"})]
		public virtual global::tr.gov.galrebex.renvevik.raldevia.api.crypto.KeyPairGenerator getKeyPairGenerator(tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.AsymmetricAlg aAsymmetricAlg)
		{
			return new tr.gov.galrebex.renvevik.raldevia.api.crypto.provider.gnu.GNUKeyPairGenerator(aAsymmetricAlg);
		}
		
		public virtual global::tr.gov.galrebex.renvevik.raldevia.api.crypto.RandomGenerator getRandomGenerator()
		{
			return new tr.gov.galrebex.renvevik.raldevia.api.crypto.provider.gnu.GNURandomGenerator();
		}
		
		/// <summary>
		/// Always reports non-FIPS mode for this provider.
		/// </summary>
		public virtual bool isFipsMode()
		{
			return false;
		}
		
		/// <summary>
		/// Nothing is released here, because the provider keeps no resources of its own.
		/// </summary>
		public virtual void destroyProvider()
		{
		}
		
		/// <summary>
		/// Runs once per type, before z is first used, and builds z from the literal one character
		/// at a time.
		/// </summary>
		static GNUCryptoProvider()
		{
			char[] charArray = global::java.lang.String.instancehelper_toCharArray("\u001FF#");
			for (int i = 0; i < charArray.Length; i++)
			{
				int key;
				// The key cycles with index mod 5, so index 5 would reuse the key of index 0
				// (109). The literal has three characters, so only the first three keys apply
				// here.
				switch (i % 5)
				{
					case 0:
						key = 109;
						break;
					case 1:
						key = 53;
						break;
					case 2:
						key = 66;
						break;
					case 3:
						key = 8;
						break;
					default:
						key = 31;
						break;
				}
				// XOR with the chosen key gives the stored character.
				charArray[i] = (char) (charArray[i] ^ key);
			}
			// Interning lets later lookups of an equal string share this one instance.
			GNUCryptoProvider.z = global::java.lang.String.instancehelper_intern(global::java.lang.String.newhelper(charArray));
		}
	}
}
