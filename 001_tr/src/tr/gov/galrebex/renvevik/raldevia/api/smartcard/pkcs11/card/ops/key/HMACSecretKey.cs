/*
 * Describes a generic secret key for HMAC on a PKCS#11 token. It holds a digest algorithm name
 * plus a key type and generation mechanism that, unlike in the AES and DES3 keys, are settable
 * fields. Every constructor starts from SHA-1, CKK_GENERIC_SECRET (16) and
 * CKM_GENERIC_SECRET_KEY_GEN (848), then stores the label and the size or value in the inherited
 * fields. getCreationTemplate serves generating a key of c bytes on the token and
 * getImportTemplate serves loading a known value; both mark the object as a token secret key that
 * can sign and verify.
 */
using System;
using IKVM.Attributes;
using java.util;
using sun.security.pkcs11.wrapper;
using tr.gov.galrebex.renvevik.raldevia.api.common.crypto;

namespace tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.card.ops.key
{
	[Obsolete]
	public class HMACSecretKey : SecretKey
	{
		/// <summary>
		/// Defaults to Algorithms.DIGEST_SHA1; only the constructors taking aDigestAlg replace it,
		/// and nothing here checks it against the key type.
		/// </summary>
		internal string DigestAlgorithmName;

		internal long KeyTypeValue;

		internal long GenerationMechanismValue;

		public override long getKeyType()
		{
			return this.KeyTypeValue;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public HMACSecretKey(string aLabel, int aKeySize)
		{
			DigestAlgorithmName = Algorithms.DIGEST_SHA1;
			KeyTypeValue = 16L;
			GenerationMechanismValue = 848L;
			a = aLabel;
			// There is no range check, so any size, including zero or a negative number, is stored
			// as given.
			c = aKeySize;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public HMACSecretKey(string aLabel, int aKeySize, string aDigestAlg)
		{
			DigestAlgorithmName = Algorithms.DIGEST_SHA1;
			KeyTypeValue = 16L;
			GenerationMechanismValue = 848L;
			a = aLabel;
			c = aKeySize;
			DigestAlgorithmName = aDigestAlg;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public HMACSecretKey(string aLabel, byte[] aValue)
		{
			DigestAlgorithmName = Algorithms.DIGEST_SHA1;
			KeyTypeValue = 16L;
			GenerationMechanismValue = 848L;
			// The size comes from the value, so a null aValue throws NullReferenceException here.
			c = aValue.Length;
			b = aValue;
			a = aLabel;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public HMACSecretKey(string aLabel, byte[] aValue, string aDigestAlg)
		{
			DigestAlgorithmName = Algorithms.DIGEST_SHA1;
			KeyTypeValue = 16L;
			GenerationMechanismValue = 848L;
			c = aValue.Length;
			b = aValue;
			a = aLabel;
			DigestAlgorithmName = aDigestAlg;
		}

		public override long getGenerationMechanism()
		{
			return this.GenerationMechanismValue;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[Signature("()Ljava/util/List<Lsun/security/pkcs11/wrapper/CK_ATTRIBUTE;>;")]
		public override List getCreationTemplate()
		{
			// Adds CKA_TOKEN true, CKA_CLASS CKO_SECRET_KEY, CKA_KEY_TYPE fixed at
			// CKK_GENERIC_SECRET rather than taken from KeyTypeValue, CKA_LABEL, CKA_VALUE_LEN
			// from getKeySize, and CKA_SIGN and CKA_VERIFY true.
			ArrayList template = new ArrayList();
			template.@add((object)new CK_ATTRIBUTE(1L, true));
			template.@add((object)new CK_ATTRIBUTE(0L, 4L));
			template.@add((object)new CK_ATTRIBUTE(256L, 16L));
			template.@add((object)new CK_ATTRIBUTE(3L, (object)this.getLabel()));
			template.@add((object)new CK_ATTRIBUTE(353L, (long)this.getKeySize()));
			template.@add((object)new CK_ATTRIBUTE(264L, true));
			template.@add((object)new CK_ATTRIBUTE(266L, true));
			return template;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[Signature("()Ljava/util/List<Lsun/security/pkcs11/wrapper/CK_ATTRIBUTE;>;")]
		public override List getImportTemplate()
		{
			int num = (SecretKey.d ? 1 : 0);

			// Unlike the creation template, CKA_KEY_TYPE here follows getKeyType, so setKeyType
			// takes effect. CKA_VALUE carries the raw bytes and CKA_VALUE_LEN their count; for
			// example, a 20-byte value gives 20.
			ArrayList template = new ArrayList();
			template.@add((object)new CK_ATTRIBUTE(1L, true));
			template.@add((object)new CK_ATTRIBUTE(0L, 4L));
			template.@add((object)new CK_ATTRIBUTE(3L, (object)this.getLabel()));
			template.@add((object)new CK_ATTRIBUTE(256L, this.getKeyType()));
			template.@add((object)new CK_ATTRIBUTE(17L, (object)this.getValue()));
			template.@add((object)new CK_ATTRIBUTE(353L, (long)this.getValue().Length));
			template.@add((object)new CK_ATTRIBUTE(264L, true));
			template.@add((object)new CK_ATTRIBUTE(266L, true));

			if (num != 0)
			{
				SmartCardException.IsEnabled = !SmartCardException.IsEnabled;
			}

			return template;
		}

		public virtual string getDigestAlgorithm()
		{
			return this.DigestAlgorithmName;
		}

		/// <summary>
		/// Accepts any long without checking it and changes only what getGenerationMechanism
		/// returns.
		/// </summary>
		public virtual void setGenerationMechanism(long aMechanism)
		{
			this.GenerationMechanismValue = aMechanism;
		}

		/// <summary>
		/// Accepts any long; it affects getKeyType and the import template but not the creation
		/// template.
		/// </summary>
		public virtual void setKeyType(long aKeyType)
		{
			this.KeyTypeValue = aKeyType;
		}
	}
}
