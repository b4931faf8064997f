/*
 * Builds PKCS#11 attribute templates for HMAC secret keys: each constructor records a digest name,
 * key type and generation mechanism, then adds a key-type attribute and, when given, the raw key
 * bytes. A signer variant adds two boolean attributes to the creation template.
 */
using System;
using sun.security.pkcs11.wrapper;
using tr.gov.galrebex.renvevik.raldevia.api.common.crypto;

namespace tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.card.keytemplate.symmetric
{
	[Serializable]
	public class HMACKeyTemplate : SecretKeyTemplate
	{
		internal string DigestAlgorithm;

		internal long KeyType;

		internal long GenerationMechanism;

		/// <summary>
		/// Decoded once at type initialisation, and getAlgorithm returns this cached, interned
		/// string.
		/// </summary>
		private static readonly string AlgorithmName = Decrypt("\u000C6\u0001RE\"0");

		public HMACKeyTemplate(string label)
			: base(label)
		{
			this.DigestAlgorithm = Algorithms.DIGEST_SHA1;
			this.KeyType = 16L;
			this.GenerationMechanism = 848L;
			this.add(new CK_ATTRIBUTE(256L, this.KeyType));
		}

		public HMACKeyTemplate(string label, int keySize)
			: base(label, keySize)
		{
			this.DigestAlgorithm = Algorithms.DIGEST_SHA1;
			this.KeyType = 16L;
			this.GenerationMechanism = 848L;
			this.add(new CK_ATTRIBUTE(256L, this.KeyType));
		}

		/// <summary>
		/// The key length becomes the key size, so a null key throws before the base constructor
		/// runs.
		/// </summary>
		public HMACKeyTemplate(string label, byte[] key)
			: this(label, key.Length)
		{
			this.add(new CK_ATTRIBUTE(17L, key));
		}

		/// <summary>
		/// Runs after the two-argument constructor, so the digest given here replaces the SHA-1
		/// default.
		/// </summary>
		public HMACKeyTemplate(string label, int keySize, string digestAlg)
			: this(label, keySize)
		{
			this.DigestAlgorithm = digestAlg;
		}

		public HMACKeyTemplate(string label, byte[] key, string digestAlg)
			: this(label, key.Length)
		{
			this.DigestAlgorithm = digestAlg;
			this.add(new CK_ATTRIBUTE(17L, key));
		}

		public virtual KeyTemplate getAsSignerTemplate()
		{
			return base.getAsCreationTemplate().@add(new CK_ATTRIBUTE(264L, true)).@add(new CK_ATTRIBUTE(266L, true));
		}

		public override long getGenerationMechanism()
		{
			return this.GenerationMechanism;
		}

		public virtual void setGenerationMechanism(long generationMechanism)
		{
			this.GenerationMechanism = generationMechanism;
		}

		public virtual long getKeyType()
		{
			return this.KeyType;
		}

		/// <summary>
		/// Only the field changes; the attribute added during construction keeps its earlier value.
		/// </summary>
		public virtual void setKeyType(long keyType)
		{
			this.KeyType = keyType;
		}

		public override string getAlgorithm()
		{
			return HMACKeyTemplate.AlgorithmName;
		}

		private static string Decrypt(string text)
		{
			char[] chars = text.ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				int mask;
				// Masks repeat every five characters: index 7 gives 7 % 5 = 2, so mask 111, and
				// indexes 3 and 4 share 55.
				switch (i % 5)
				{
				case 0:
					mask = 75;
					break;
				case 1:
					mask = 83;
					break;
				case 2:
					mask = 111;
					break;
				default:
					mask = 55;
					break;
				}
				chars[i] = (char)(chars[i] ^ mask);
			}
			return string.Intern(new string(chars));
		}
	}
}
