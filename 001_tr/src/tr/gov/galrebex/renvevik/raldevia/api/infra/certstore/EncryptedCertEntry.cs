/*
 * Seals and unseals a byte payload under a password for the certificate store. One constructor
 * draws a fresh random 16-byte IV and salt for new data. The other splits a packed blob back into
 * IV, salt and ciphertext. Encrypt and Decrypt both get their key from CreateKeySpec, which uses
 * the password and the stored salt, and both pass the stored IV as cipher parameters. The blob
 * that Encrypt returns is the exact layout the unpacking constructor reads: 16 bytes of IV, then
 * 16 bytes of salt, then the ciphertext, so a round trip needs only the blob and the same
 * password.
 */
using System;
using System.Runtime.CompilerServices;
using System.Security.Cryptography.X509Certificates;
using IKVM.Attributes;
using IKVM.Runtime;



namespace tr.gov.galrebex.renvevik.raldevia.api.infra.certstore
{
	internal class EncryptedCertEntry : java.lang.Object
	{
		/// <summary>
		/// Sealing constructor: no ciphertext exists yet, and later Encrypt calls use the IV and
		/// salt drawn here.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		
		internal EncryptedCertEntry(global::tr.gov.galrebex.renvevik.raldevia.api.infra.certstore.CertStore certStore, string password)
		{
			this.password = null;
			this.iv = null;
			this.salt = null;
			this.encryptedData = null;
			this.certStore = certStore;
			this.iv = new byte[16];
			this.salt = new byte[16];
			this.password = password;
			// Random IV and salt mean two entries made with the same password still get different
			// keys and ciphertexts.
			global::tr.gov.galrebex.renvevik.raldevia.api.crypto.util.RandomUtil.generateRandom(this.iv);
			global::tr.gov.galrebex.renvevik.raldevia.api.crypto.util.RandomUtil.generateRandom(this.salt);
		}

		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] { "java.lang.Exception" })]
		internal virtual byte[] Encrypt(byte[] data)
		{
			global::tr.gov.galrebex.renvevik.raldevia.api.crypto.@params.PBEKeySpec keySpec = this.CreateKeySpec();
			byte[] cipherText = global::tr.gov.galrebex.renvevik.raldevia.api.crypto.util.CipherUtil.encrypt(global::tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.PBEAlg.pji, new global::tr.gov.galrebex.renvevik.raldevia.api.crypto.@params.ParamsWithIV(this.iv), keySpec, data);
			// The 32 extra bytes hold the IV and salt ahead of the ciphertext; for example, a
			// 48-byte ciphertext gives an 80-byte result with the ciphertext starting at index 32.
			// The result is only returned, not stored in encryptedData, and every call on one
			// instance reuses the same IV and salt.
			byte[] result = new byte[cipherText.Length + 32];
			ByteCodeHelper.arraycopy_primitive_1(this.iv, 0, result, 0, 16);
			ByteCodeHelper.arraycopy_primitive_1(this.salt, 0, result, 16, 16);
			ByteCodeHelper.arraycopy_primitive_1(cipherText, 0, result, 32, cipherText.Length);
			return result;
		}
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]

		internal EncryptedCertEntry(global::tr.gov.galrebex.renvevik.raldevia.api.infra.certstore.CertStore certStore, string password, byte[] packed)
		{
			this.password = null;
			this.iv = null;
			this.salt = null;
			this.encryptedData = null;
			this.certStore = certStore;
			this.iv = new byte[16];
			this.salt = new byte[16];
			this.encryptedData = new byte[packed.Length - 32];
			this.password = password;
			ByteCodeHelper.arraycopy_primitive_1(packed, 0, this.iv, 0, 16);
			ByteCodeHelper.arraycopy_primitive_1(packed, 16, this.salt, 0, 16);
			ByteCodeHelper.arraycopy_primitive_1(packed, 32, this.encryptedData, 0, this.encryptedData.Length);
		}

		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] { "java.lang.Exception" })]

		internal virtual byte[] Decrypt()
		{
			global::tr.gov.galrebex.renvevik.raldevia.api.crypto.@params.PBEKeySpec keySpec = this.CreateKeySpec();
			return global::tr.gov.galrebex.renvevik.raldevia.api.crypto.util.CipherUtil.decrypt(global::tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.PBEAlg.pji, new global::tr.gov.galrebex.renvevik.raldevia.api.crypto.@params.ParamsWithIV(this.iv), keySpec, this.encryptedData);
		}		
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] { "java.lang.Exception" })]

		private global::tr.gov.galrebex.renvevik.raldevia.api.crypto.@params.PBEKeySpec CreateKeySpec()
		{
			global::tr.gov.galrebex.renvevik.raldevia.api.crypto.@params.PBEKeySpec.InitializeStatics();
			// The salt and 2000 are fixed per instance, so Encrypt and Decrypt over the same
			// packed data derive the same key.
			global::tr.gov.galrebex.renvevik.raldevia.api.crypto.@params.PBEKeySpec keySpec = new global::tr.gov.galrebex.renvevik.raldevia.api.crypto.@params.PBEKeySpec(global::java.lang.String.instancehelper_toCharArray(this.password), this.salt, 2000);
			global::com.garlabex.asn1j.runtime.Asn1OctetString.InitializeStatics();
			global::com.garlabex.asn1j.runtime.Asn1OctetString ivOctets = new global::com.garlabex.asn1j.runtime.Asn1OctetString(this.iv);
			global::com.garlabex.asn1j.runtime.Asn1DerEncodeBuffer buffer = new global::com.garlabex.asn1j.runtime.Asn1DerEncodeBuffer();
			ivOctets.encode(buffer);
			global::com.garlabex.asn1j.runtime.Asn1OpenType.EmptyInitializer();
			global::com.garlabex.asn1j.runtime.Asn1OpenType parameters = new global::com.garlabex.asn1j.runtime.Asn1OpenType(buffer.getMsgCopy());
			global::tr.gov.galrebex.renvevik.raldevia.asn.x509.AlgorithmIdentifier.InitializeStatics();
			new global::tr.gov.galrebex.renvevik.raldevia.asn.x509.AlgorithmIdentifier(global::tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.CipherAlg.phe.getOID(), parameters);
			return keySpec;
		}

		/// <summary>
		/// Held as a string and turned into a fresh char array each time CreateKeySpec runs.
		/// </summary>
		private string password = null;

		private byte[] iv = null;

		private byte[] salt = null;

		private byte[] encryptedData = null;

		[ModifiersAttribute(Modifiers.Final)]
		
		internal global::tr.gov.galrebex.renvevik.raldevia.api.infra.certstore.CertStore certStore = null;
	}
}
