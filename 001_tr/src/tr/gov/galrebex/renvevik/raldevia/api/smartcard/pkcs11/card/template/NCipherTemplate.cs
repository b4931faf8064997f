/*
 * Supplies the card template for the nCipher card type. It builds PKCS#11 attribute lists for
 * creating or importing secret keys, returns a lazily created operations object, and reports ATR
 * hashes registered through a static list. Secret-key requests come in through
 * getSecretKeyCreateTemplate or getSecretKeyImportTemplate. These pass HMAC keys to private
 * builders and leave every other key to its own template. The HMAC builders look up the key's
 * digest algorithm in a static map, filled once by the static constructor, that pairs each digest
 * with a vendor key type and a key generation mechanism, and they write both values back onto the
 * key.
 */
namespace tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.card.template
{
	public class NCipherTemplate : CardTemplate
	{
		/// <summary>
		/// Vendor key type codes for HMAC keys; each one is the first element of a pair in
		/// mHMACKeyParams and goes into the key type attribute of the HMAC templates.
		/// </summary>
		public const long CKK_SHA_1_HMAC = 0x28L;
		public const long CKK_SHA256_HMAC = 0x2BL;
		public const long CKK_SHA384_HMAC = 0x2CL;
		public const long CKK_SHA512_HMAC = 0x2DL;
		public const long CKK_SHA224_HMAC = 0x2EL;
		/// <summary>
		/// NFCK_VENDOR_NCIPHER and CKM_NCIPHER hold the same value, and the HMAC key generation
		/// mechanisms below lie just above it, e.g. the SHA-1 mechanism is that value plus 3.
		/// </summary>
		public const long NFCK_VENDOR_NCIPHER = 0xde436972L;
		public const long CKM_NCIPHER = 0xde436972L;
		/// <summary>
		/// Key generation mechanisms, stored as the second element of each mHMACKeyParams pair and
		/// set on the key by the HMAC builders.
		/// </summary>
		public const long CKM_NC_SHA_1_HMAC_KEY_GEN = 0xde436975L;
		public const long CKM_NC_SHA224_HMAC_KEY_GEN = 0xde436996L;
		public const long CKM_NC_SHA256_HMAC_KEY_GEN = 0xde436997L;
		public const long CKM_NC_SHA384_HMAC_KEY_GEN = 0xde436998L;
		public const long CKM_NC_SHA512_HMAC_KEY_GEN = 0xde436999L;
		/// <summary>
		/// ATR hash strings appended by addATR and returned by getATRHashes; the list is static, so
		/// every instance shares it, and it keeps insertion order and duplicates.
		/// </summary>
		private static global::java.util.List mATRHashes;
		/// <summary>
		/// Maps a digest algorithm name to a Pair of key type (first) and generation mechanism
		/// (second); it is filled only in the static constructor.
		/// </summary>
		private static global::java.util.HashMap mHMACKeyParams;
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void NoOperation()
		{
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private global::java.util.List getHMACKeyCreateTemplate(global::tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.card.ops.key.HMACSecretKey aKey)
		{
			// Builds a secret-key template with these attributes: token, object class, key type,
			// label, value length, sign and verify.
			global::java.util.ArrayList template = new global::java.util.ArrayList();
			global::System.String digestAlg = aKey.getDigestAlgorithm();
			// A digest algorithm absent from the map gives null here, so the first
			// keyParams.first() call below throws before the key type attribute is added or the
			// key is changed.
			global::tr.gov.galrebex.renvevik.raldevia.api.common.util.bag.Pair keyParams = (global::tr.gov.galrebex.renvevik.raldevia.api.common.util.bag.Pair) mHMACKeyParams.get((object) digestAlg);
			template.add((object)new global::sun.security.pkcs11.wrapper.CK_ATTRIBUTE(1L, true));
			// Object class attribute with value 4, the PKCS#11 secret key class.
			template.add((object)new global::sun.security.pkcs11.wrapper.CK_ATTRIBUTE(0L, 4L));
			global::sun.security.pkcs11.wrapper.CK_ATTRIBUTE.InitializeStatics();
			template.add((object)new global::sun.security.pkcs11.wrapper.CK_ATTRIBUTE(256L, keyParams.first()));
			global::sun.security.pkcs11.wrapper.CK_ATTRIBUTE.InitializeStatics();
			template.add((object)new global::sun.security.pkcs11.wrapper.CK_ATTRIBUTE(3L, (global::System.Object) aKey.getLabel()));
			global::sun.security.pkcs11.wrapper.CK_ATTRIBUTE.InitializeStatics();
			// The value length comes from getKeySize, widened to long; this attribute is the only
			// one that differs from the import template, which carries the raw key value instead.
			template.add((object)new global::sun.security.pkcs11.wrapper.CK_ATTRIBUTE(353L, (long) aKey.getKeySize()));
			// Sign and verify are both set true, so the key can be used to compute and to check
			// HMACs.
			template.add((object)new global::sun.security.pkcs11.wrapper.CK_ATTRIBUTE(264L, true));
			template.add((object)new global::sun.security.pkcs11.wrapper.CK_ATTRIBUTE(266L, true));
			// Writes the mechanism and key type back onto the caller's key, so calling this getter
			// changes the key; for SHA-256 the key gets mechanism 0xde436997 and type 0x2B.
			aKey.setGenerationMechanism(((global::java.lang.Long) keyParams.second()).longValue());
			aKey.setKeyType(((global::java.lang.Long) keyParams.first()).longValue());
			return template;
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private global::java.util.List getHMACKeyImportTemplate(global::tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.card.ops.key.HMACSecretKey aKey)
		{
			// Builds the same attribute list as the create template, except that the raw key value
			// from getValue takes the place of the value length.
			global::java.util.ArrayList template = new global::java.util.ArrayList();
			global::System.String digestAlg = aKey.getDigestAlgorithm();
			global::tr.gov.galrebex.renvevik.raldevia.api.common.util.bag.Pair keyParams = (global::tr.gov.galrebex.renvevik.raldevia.api.common.util.bag.Pair) mHMACKeyParams.get((object) digestAlg);
			template.add((object)new global::sun.security.pkcs11.wrapper.CK_ATTRIBUTE(1L, true));
			template.add((object)new global::sun.security.pkcs11.wrapper.CK_ATTRIBUTE(0L, 4L));
			global::sun.security.pkcs11.wrapper.CK_ATTRIBUTE.InitializeStatics();
			template.add((object)new global::sun.security.pkcs11.wrapper.CK_ATTRIBUTE(256L, keyParams.first()));
			global::sun.security.pkcs11.wrapper.CK_ATTRIBUTE.InitializeStatics();
			template.add((object)new global::sun.security.pkcs11.wrapper.CK_ATTRIBUTE(3L, (global::System.Object) aKey.getLabel()));
			global::sun.security.pkcs11.wrapper.CK_ATTRIBUTE.InitializeStatics();
			template.add((object)new global::sun.security.pkcs11.wrapper.CK_ATTRIBUTE(17L, (global::System.Object) aKey.getValue()));
			template.add((object)new global::sun.security.pkcs11.wrapper.CK_ATTRIBUTE(264L, true));
			template.add((object)new global::sun.security.pkcs11.wrapper.CK_ATTRIBUTE(266L, true));
			// As in the create path, the key's mechanism and type are set from the same map pair.
			aKey.setGenerationMechanism(((global::java.lang.Long) keyParams.second()).longValue());
			aKey.setKeyType(((global::java.lang.Long) keyParams.first()).longValue());
			return template;
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public NCipherTemplate() : base(CardType.NCIPHER)
		{
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override global::tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.card.ops.IPKCS11Ops getPKCS11Ops()
		{
			// Creates the NCipherOps on the first call and stores it in the inherited mIslem, so
			// later calls return that same object.
			if (mIslem == null)
			{
				mIslem = new global::tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.card.ops.NCipherOps();
			}
			return mIslem;
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override global::java.util.List getSecretKeyCreateTemplate(global::tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.card.ops.key.SecretKey aKey)
		{
			// Only HMAC keys get the vendor-specific template; any other SecretKey supplies its
			// own creation template.
			if ((object)aKey is global::tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.card.ops.key.HMACSecretKey)
			{
				return this.getHMACKeyCreateTemplate((global::tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.card.ops.key.HMACSecretKey) (object) aKey);
			}
			return aKey.getCreationTemplate();
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override global::java.util.List getSecretKeyImportTemplate(global::tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.card.ops.key.SecretKey aKey)
		{
			// Same dispatch as for creation: HMAC keys use the vendor import template, and other
			// keys use their own.
			if ((object)aKey is global::tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.card.ops.key.HMACSecretKey)
			{
				return this.getHMACKeyImportTemplate((global::tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.card.ops.key.HMACSecretKey) (object) aKey);
			}
			return aKey.getImportTemplate();
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override global::System.String[] getATRHashes()
		{
			// Copies the shared list into a new String array, so callers get a snapshot that later
			// addATR calls do not change; an empty list gives an empty array.
			return (global::System.String[]) (global::System.Object) (global::System.Object[]) global::tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.card.template.NCipherTemplate.mATRHashes.toArray((global::System.Object[]) new global::System.String[0]);
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void addATR(global::System.String aATR)
		{
			// Appends to the static list, which affects every NCipherTemplate; the string is added
			// even if it is already present.
			global::tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.card.template.NCipherTemplate.mATRHashes.add((object) aATR);
		}
		static NCipherTemplate()
		{
			// Runs the base class's static setup before the fields below are built.
			global::tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.card.template.CardTemplate.InitializeStatics();
			global::tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.card.template.NCipherTemplate.mATRHashes = new global::java.util.ArrayList();
			global::tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.card.template.NCipherTemplate.mHMACKeyParams = new global::java.util.HashMap();
			// Registers five digests; e.g. DIGEST_SHA1 maps to key type 0x28 and mechanism
			// 0xde436975.
			global::tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.card.template.NCipherTemplate.mHMACKeyParams.put((object) global::tr.gov.galrebex.renvevik.raldevia.api.common.crypto.Algorithms.DIGEST_SHA1, (object) new global::tr.gov.galrebex.renvevik.raldevia.api.common.util.bag.Pair((object) global::java.lang.Long.valueOf(CKK_SHA_1_HMAC), (object) global::java.lang.Long.valueOf(CKM_NC_SHA_1_HMAC_KEY_GEN)));
			global::tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.card.template.NCipherTemplate.mHMACKeyParams.put((object) global::tr.gov.galrebex.renvevik.raldevia.api.common.crypto.Algorithms.DIGEST_SHA224, (object) new global::tr.gov.galrebex.renvevik.raldevia.api.common.util.bag.Pair((object) global::java.lang.Long.valueOf(CKK_SHA224_HMAC), (object) global::java.lang.Long.valueOf(CKM_NC_SHA224_HMAC_KEY_GEN)));
			global::tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.card.template.NCipherTemplate.mHMACKeyParams.put((object) global::tr.gov.galrebex.renvevik.raldevia.api.common.crypto.Algorithms.DIGEST_SHA256, (object) new global::tr.gov.galrebex.renvevik.raldevia.api.common.util.bag.Pair((object) global::java.lang.Long.valueOf(CKK_SHA256_HMAC), (object) global::java.lang.Long.valueOf(CKM_NC_SHA256_HMAC_KEY_GEN)));
			global::tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.card.template.NCipherTemplate.mHMACKeyParams.put((object) global::tr.gov.galrebex.renvevik.raldevia.api.common.crypto.Algorithms.DIGEST_SHA384, (object) new global::tr.gov.galrebex.renvevik.raldevia.api.common.util.bag.Pair((object) global::java.lang.Long.valueOf(CKK_SHA384_HMAC), (object) global::java.lang.Long.valueOf(CKM_NC_SHA384_HMAC_KEY_GEN)));
			global::tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.card.template.NCipherTemplate.mHMACKeyParams.put((object) global::tr.gov.galrebex.renvevik.raldevia.api.common.crypto.Algorithms.DIGEST_SHA512, (object) new global::tr.gov.galrebex.renvevik.raldevia.api.common.util.bag.Pair((object) global::java.lang.Long.valueOf(CKK_SHA512_HMAC), (object) global::java.lang.Long.valueOf(CKM_NC_SHA512_HMAC_KEY_GEN)));
		}
	}
}
