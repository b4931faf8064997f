/*
 * Acts as a factory that hands out crypto objects built directly over the SUN classes of this
 * namespace. Each getter builds a fresh instance on every call, and the provider holds no fields,
 * so callers share no state through it. Cipher and wrap objects get a null second argument plus a
 * boolean that is true for encrypting or wrapping and false for the reverse. Exceptions thrown by
 * those constructors, declared as CryptoException, reach the caller unchanged.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;
using tr.gov.galrebex.renvevik.raldevia.api.crypto;
using tr.gov.galrebex.renvevik.raldevia.api.crypto.alg;
using tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions;

namespace tr.gov.galrebex.renvevik.raldevia.api.crypto.provider.sun
{
	[Implements(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.crypto.CryptoProvider" })]
	public class SUNCryptoProvider : global::java.lang.Object, CryptoProvider
	{
		[LineNumberTable(48)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public SUNCryptoProvider()
			: base()
		{
		}

		[LineNumberTable(51)]
		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.CryptoException" })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual Cipher getEncryptor(CipherAlg aCipherAlg)
		{
			// Same construction as getDecryptor except that the flag is true. The algorithm is
			// passed on as is, and this method does no checking of its own.
			return new SUNCipher(aCipherAlg, null, true);
		}

		[LineNumberTable(56)]
		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.CryptoException" })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual Cipher getDecryptor(CipherAlg aCipherAlg)
		{
			return new SUNCipher(aCipherAlg, null, false);
		}

		[LineNumberTable(61)]
		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.CryptoException" })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual Digester getDigester(DigestAlg aDigestAlg)
		{
			// The single-argument constructor looks the digest up with no explicit provider, and a
			// failed lookup is raised as UnknownElement.
			return new SUNDigester(aDigestAlg);
		}

		[LineNumberTable(66)]
		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.CryptoException" })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual Signer getSigner(SignatureAlg aSignatureAlg)
		{
			return new SUNSigner(aSignatureAlg);
		}

		[LineNumberTable(71)]
		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.CryptoException" })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual Verifier getVerifier(SignatureAlg aSignatureAlg)
		{
			return new SUNVerifier(aSignatureAlg);
		}

		[LineNumberTable(76)]
		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.CryptoException" })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual MAC getMAC(MACAlg aMACAlg)
		{
			return new SUNMAC(aMACAlg);
		}

		[LineNumberTable(81)]
		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.CryptoException" })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual Wrapper getWrapper(WrapAlg aWrapAlg)
		{
			// Wrapping and unwrapping mirror the cipher pair: one class, with true for wrap and
			// false for unwrap.
			return new SUNWrapper(aWrapAlg, null, true);
		}

		[LineNumberTable(85)]
		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.CryptoException" })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual Wrapper getUnwrapper(WrapAlg aWrapAlg)
		{
			return new SUNWrapper(aWrapAlg, null, false);
		}

		[LineNumberTable(90)]
		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.CryptoException" })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual KeyAgreement getKeyAgreement(KeyAgreementAlg aKeyAgreementAlg)
		{
			// The returned object is not yet initialized, so callers must call init on it before
			// generateKey.
			return new SUNKeyAgreement(aKeyAgreementAlg);
		}

		[LineNumberTable(95)]
		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.CryptoException" })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual KeyFactory getKeyFactory()
		{
			// Unlike the other getters, this one takes no algorithm.
			return new SUNKeyFactory();
		}

		[LineNumberTable(100)]
		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.CryptoException" })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual KeyPairGenerator getKeyPairGenerator(AsymmetricAlg aAsymmetricAlg)
		{
			return new SUNKeyPairGenerator(aAsymmetricAlg);
		}

		[LineNumberTable(104)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual RandomGenerator getRandomGenerator()
		{
			// This is the only getter with no declared CryptoException.
			return new SUNRandomGenerator();
		}

		[LineNumberTable(108)]
		public virtual bool isFipsMode()
		{
			// Always reports non-FIPS mode; nothing in this class changes that.
			return false;
		}

		// There is nothing to release because the provider keeps no state, and objects already
		// handed out are not affected.
		[LineNumberTable(112)]
		public virtual void destroyProvider()
		{
		}
	}
}
