/*
 * Implements label-, serial- and handle-based operations on PKCS#11 token objects for PKCS11Ops.
 * Most methods build a CK_ATTRIBUTE search template of standard PKCS#11 codes, pass it to objeAra
 * to get matching object handles, and then test those handles, read attributes from the first one,
 * or hand it to a sign, verify, encrypt or decrypt call on the shared Pkcs11 wrapper. In these
 * templates, attribute 0 is CKA_CLASS, 1 is CKA_TOKEN and 3 is CKA_LABEL, and classes 2, 3 and 4
 * are public, private and secret key. The data, existence, update and delete calls delegate to
 * helpers, passing a private/public flag or a class code. Where several objects match, only the
 * first handle is used.
 */
using System;
using System.Runtime.CompilerServices;
namespace tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.card.ops
{
	public partial class PKCS11Ops : java.lang.Object, IPKCS11Ops
	{
		/// <summary>
		/// Lists the labels of token public-key objects (class 2) whose CKA_ENCRYPT (260) is true;
		/// GetStringAttributes turns the matches into the returned strings.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string[] getEncryptionKeyLabels(long aSessionID)
		{
			sun.security.pkcs11.wrapper.CK_ATTRIBUTE[] template = new sun.security.pkcs11.wrapper.CK_ATTRIBUTE[] { new sun.security.pkcs11.wrapper.CK_ATTRIBUTE(1L, true), new sun.security.pkcs11.wrapper.CK_ATTRIBUTE(0L, 2L), new sun.security.pkcs11.wrapper.CK_ATTRIBUTE(260L, true) };
			return this.GetStringAttributes(aSessionID, template);
		}

		/// <summary>
		/// Same search as getEncryptionKeyLabels, but it filters on CKA_WRAP (262) instead of
		/// CKA_ENCRYPT.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string[] getWrapperKeyLabels(long aSessionID)
		{
			sun.security.pkcs11.wrapper.CK_ATTRIBUTE[] template = new sun.security.pkcs11.wrapper.CK_ATTRIBUTE[] { new sun.security.pkcs11.wrapper.CK_ATTRIBUTE(1L, true), new sun.security.pkcs11.wrapper.CK_ATTRIBUTE(0L, 2L), new sun.security.pkcs11.wrapper.CK_ATTRIBUTE(262L, true) };
			return this.GetStringAttributes(aSessionID, template);
		}

		/// <summary>
		/// Unlike the two methods above, this one searches class 3 (private key) objects and
		/// filters on CKA_UNWRAP (263).
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string[] getUnwrapperKeyLabels(long aSessionID)
		{
			sun.security.pkcs11.wrapper.CK_ATTRIBUTE[] template = new sun.security.pkcs11.wrapper.CK_ATTRIBUTE[] { new sun.security.pkcs11.wrapper.CK_ATTRIBUTE(1L, true), new sun.security.pkcs11.wrapper.CK_ATTRIBUTE(0L, 3L), new sun.security.pkcs11.wrapper.CK_ATTRIBUTE(263L, true) };
			return this.GetStringAttributes(aSessionID, template);
		}

		/// <summary>
		/// Returns true when at least one token object carries this exact label. The template has
		/// no CKA_CLASS entry, so data objects, certificates and keys all count.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool isObjectExist(long aSessionID, string aLabel)
		{
			sun.security.pkcs11.wrapper.CK_ATTRIBUTE[] template = new sun.security.pkcs11.wrapper.CK_ATTRIBUTE[] { new sun.security.pkcs11.wrapper.CK_ATTRIBUTE(1L, true), new sun.security.pkcs11.wrapper.CK_ATTRIBUTE(3L, aLabel) };
			long[] array = objeAra(aSessionID, template);
			if (array.Length > 0)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Both writers go through CreateDataObject and differ only in the final flag: true here,
		/// false in writePublicData.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void writePrivateData(long aSessionID, string aLabel, byte[] aData)
		{
			CreateDataObject(aSessionID, aLabel, aData, true);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void writePublicData(long aSessionID, string aLabel, byte[] aData)
		{
			CreateDataObject(aSessionID, aLabel, aData, false);
		}

		/// <summary>
		/// Passes class code 0 (data object) together with the private flag. readCertificate by
		/// label reuses the same helper with class 1 and the public flag, and the Signature
		/// attribute declares the result as a list of byte arrays.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("(JLjava/lang/String;)Ljava/util/List<[B>;")]
		public virtual global::java.util.List readPrivateData(long aSessionID, string aLabel)
		{
			return FindValuesByLabel(aSessionID, aLabel, true, 0L);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("(JLjava/lang/String;)Ljava/util/List<[B>;")]
		public virtual global::java.util.List readPublicData(long aSessionID, string aLabel)
		{
			return FindValuesByLabel(aSessionID, aLabel, false, 0L);
		}

		/// <summary>
		/// The three existence checks differ only in the class code handed to ObjectExists: 3 for a
		/// private key, 2 for a public key and 1 for a certificate.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool isPrivateKeyExist(long aSessionID, string aLabel)
		{
			return ObjectExists(aSessionID, aLabel, 3L);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool isPublicKeyExist(long aSessionID, string aLabel)
		{
			return ObjectExists(aSessionID, aLabel, 2L);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool isCertificateExist(long aSessionID, string aLabel)
		{
			return ObjectExists(aSessionID, aLabel, 1L);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("(JLjava/lang/String;)Ljava/util/List<[B>;")]
		public virtual global::java.util.List readCertificate(long aSessionID, string aLabel)
		{
			return FindValuesByLabel(aSessionID, aLabel, false, 1L);
		}

		/// <summary>
		/// Finds a public token certificate (class 1, CKA_TOKEN true, CKA_PRIVATE false) whose
		/// CKA_SERIAL_NUMBER (130) equals the given bytes, then reads CKA_VALUE (17) of the first
		/// match. A certificate stored with CKA_PRIVATE true does not match this template.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual byte[] readCertificate(long aSessionID, byte[] aCertSerialNo)
		{
			sun.security.pkcs11.wrapper.CK_ATTRIBUTE[] template = new sun.security.pkcs11.wrapper.CK_ATTRIBUTE[] { new sun.security.pkcs11.wrapper.CK_ATTRIBUTE(0L, 1L), new sun.security.pkcs11.wrapper.CK_ATTRIBUTE(1L, true), new sun.security.pkcs11.wrapper.CK_ATTRIBUTE(2L, false), new sun.security.pkcs11.wrapper.CK_ATTRIBUTE(130L, aCertSerialNo) };
			long[] array = objeAra(aSessionID, template);
			if (array.Length == 0)
			{
				string text = ErrorMessages[0];
				throw new SmartCardException(text);
			}
			// A CK_ATTRIBUTE built with only a type carries no value. C_GetAttributeValue fills
			// pValue in place, which is why the result is read back from certTemplate.
			sun.security.pkcs11.wrapper.CK_ATTRIBUTE[] certTemplate = new sun.security.pkcs11.wrapper.CK_ATTRIBUTE[] { new sun.security.pkcs11.wrapper.CK_ATTRIBUTE(17L) };
			Pkcs11.C_GetAttributeValue(aSessionID, array[0], certTemplate);
			return (byte[]) certTemplate[0].pValue;
		}

		/// <summary>
		/// Takes the first public key (class 2) with the label and lets GetPublicKeySpec build the
		/// KeySpec from its handle. The template has no CKA_TOKEN entry, so session keys match too.
		/// If nothing matches, the exception message starts with the label.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual global::java.security.spec.KeySpec readPublicKeySpec(long aSessionID, string aLabel)
		{
			sun.security.pkcs11.wrapper.CK_ATTRIBUTE[] template = new sun.security.pkcs11.wrapper.CK_ATTRIBUTE[] { new sun.security.pkcs11.wrapper.CK_ATTRIBUTE(0L, 2L), new sun.security.pkcs11.wrapper.CK_ATTRIBUTE(3L, aLabel) };
			long[] array = objeAra(aSessionID, template);
			if (array.Length == 0)
			{
				string text = new global::java.lang.StringBuilder().append(aLabel).append(ErrorMessages[14]).toString();
				throw new SmartCardException(text);
			}
			return GetPublicKeySpec(aSessionID, array[0]);
		}

		/// <summary>
		/// Runs two lookups. ReadCertificateValue turns the serial into a byte array, which is then
		/// matched against the CKA_ID (258) of token public keys, so the key must carry exactly
		/// that array as its id. On a miss, the message starts with the array as printed by
		/// Arrays.toString, for example [1, 2].
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual global::java.security.spec.KeySpec readPublicKeySpec(long aSessionID, byte[] aCertSerialNo)
		{
			byte[] array = ReadCertificateValue(aSessionID, aCertSerialNo);
			sun.security.pkcs11.wrapper.CK_ATTRIBUTE[] keyTemplate = new sun.security.pkcs11.wrapper.CK_ATTRIBUTE[] { new sun.security.pkcs11.wrapper.CK_ATTRIBUTE(0L, 2L), new sun.security.pkcs11.wrapper.CK_ATTRIBUTE(1L, true), new sun.security.pkcs11.wrapper.CK_ATTRIBUTE(258L, array) };
			long[] array2 = objeAra(aSessionID, keyTemplate);
			if (array2.Length == 0)
			{
				string text = new global::java.lang.StringBuilder().append(global::java.util.Arrays.toString(array)).append(ErrorMessages[21])
					.toString();
				throw new SmartCardException(text);
			}
			return GetPublicKeySpec(aSessionID, array2[0]);
		}

		/// <summary>
		/// Follows the same chain as readPublicKeySpec by serial, but searches class 3 private keys
		/// and returns the raw handle instead of reading anything from it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual long getPrivateKeyObjIDFromCertificateSerial(long aSessionID, byte[] aCertSerialNo)
		{
			byte[] array = ReadCertificateValue(aSessionID, aCertSerialNo);
			sun.security.pkcs11.wrapper.CK_ATTRIBUTE[] keyTemplate = new sun.security.pkcs11.wrapper.CK_ATTRIBUTE[] { new sun.security.pkcs11.wrapper.CK_ATTRIBUTE(0L, 3L), new sun.security.pkcs11.wrapper.CK_ATTRIBUTE(1L, true), new sun.security.pkcs11.wrapper.CK_ATTRIBUTE(258L, array) };
			long[] array2 = objeAra(aSessionID, keyTemplate);
			if (array2.Length == 0)
			{
				string text = new global::java.lang.StringBuilder().append(global::java.util.Arrays.toString(array)).append(ErrorMessages[8])
					.toString();
				throw new SmartCardException(text);
			}
			return array2[0];
		}

		/// <summary>
		/// Both updaters go through SetDataValue and differ only in the private flag.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void updatePrivateData(long aSessionID, string aLabel, byte[] aValue)
		{
			SetDataValue(aSessionID, aLabel, aValue, true);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void updatePublicData(long aSessionID, string aLabel, byte[] aValue)
		{
			SetDataValue(aSessionID, aLabel, aValue, false);
		}

		/// <summary>
		/// deletePrivateObject and deletePrivateData take the same arguments but call different
		/// helpers, DestroyObjectsByLabel and DestroyObjectsOfType, so their matching can differ
		/// even though both take a label.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void deletePrivateObject(long aSessionID, string aLabel)
		{
			DestroyObjectsByLabel(aSessionID, aLabel, true);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void deletePublicObject(long aSessionID, string aLabel)
		{
			DestroyObjectsByLabel(aSessionID, aLabel, false);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void deletePrivateData(long aSessionID, string aLabel)
		{
			DestroyObjectsOfType(aSessionID, aLabel, true);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void deletePublicData(long aSessionID, string aLabel)
		{
			DestroyObjectsOfType(aSessionID, aLabel, false);
		}

		/// <summary>
		/// The caller-chosen length sizes the buffer, which C_GenerateRandom fills in place. A
		/// negative length throws before the token is touched.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual byte[] getRandomData(long aSessionID, int aDataLength)
		{
			byte[] randomBuffer = new byte[aDataLength];
			Pkcs11.C_GenerateRandom(aSessionID, randomBuffer);
			return randomBuffer;
		}

		/// <summary>
		/// PKCS#11 pads the serial number in CK_TOKEN_INFO with blanks, so the text is trimmed
		/// before encoding with the platform default charset. For example, '1234' followed by
		/// twelve spaces becomes the four bytes of '1234'.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual byte[] getTokenSerialNo(long aSlotID)
			{
			char[] serialCharArray = Pkcs11.C_GetTokenInfo(aSlotID).serialNumber;
			string text = global::java.lang.String.newhelper(serialCharArray);
			return global::java.lang.String.instancehelper_getBytes(global::java.lang.String.instancehelper_trim(text));
			}

		/// <summary>
		/// Looks first for a token private key (class 3) with the label. Only if none exists does
		/// it overwrite the class entry at index 2 and look for a token secret key (class 4). The
		/// first handle found is used for a single-part sign.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual byte[] signData(long aSessionID, string aKeyLabel, byte[] aImzalanacak, sun.security.pkcs11.wrapper.CK_MECHANISM aMechanism)
		{
			sun.security.pkcs11.wrapper.CK_ATTRIBUTE[] template = new sun.security.pkcs11.wrapper.CK_ATTRIBUTE[] { new sun.security.pkcs11.wrapper.CK_ATTRIBUTE(3L, aKeyLabel), new sun.security.pkcs11.wrapper.CK_ATTRIBUTE(1L, true), new sun.security.pkcs11.wrapper.CK_ATTRIBUTE(0L, 3L) };
			long[] array = objeAra(aSessionID, template);
			if (array.Length == 0)
			{
				template[2] = new sun.security.pkcs11.wrapper.CK_ATTRIBUTE(0L, 4L);
				array = objeAra(aSessionID, template);
				if (array.Length == 0)
				{
					string text = new global::java.lang.StringBuilder().append(aKeyLabel).append(ErrorMessages[8])
						.toString();
					throw new SmartCardException(text);
				}
			}
			// C_SignInit and C_Sign must run in this order on the same session, and the whole
			// input is signed in one call.
			Pkcs11.C_SignInit(aSessionID, aMechanism, array[0]);
			byte[] imza = Pkcs11.C_Sign(aSessionID, aImzalanacak);
			return imza;
		}

		/// <summary>
		/// Mirrors signData's search, trying a public key and then a secret key. It takes a bare
		/// mechanism code and wraps it in a CK_MECHANISM with no parameter, whatever the variable
		/// name suggests. The method returns nothing, so a failed check can only surface as an
		/// exception from C_Verify.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void verifyData(long aSessionID, string aKeyLabel, byte[] aData, byte[] aImza, long aMechanism)
		{
			sun.security.pkcs11.wrapper.CK_ATTRIBUTE[] template = new sun.security.pkcs11.wrapper.CK_ATTRIBUTE[] { new sun.security.pkcs11.wrapper.CK_ATTRIBUTE(3L, aKeyLabel), new sun.security.pkcs11.wrapper.CK_ATTRIBUTE(1L, true), new sun.security.pkcs11.wrapper.CK_ATTRIBUTE(0L, 2L) };
			long[] array = objeAra(aSessionID, template);
			if (array.Length == 0)
			{
				template[2] = new sun.security.pkcs11.wrapper.CK_ATTRIBUTE(0L, 4L);
				array = objeAra(aSessionID, template);
				if (array.Length == 0)
				{
					string text = new global::java.lang.StringBuilder().append(aKeyLabel).append(ErrorMessages[14])
						.toString();
					throw new SmartCardException(text);
				}
			}
			sun.security.pkcs11.wrapper.CK_MECHANISM sha1RsaPkcsMechanism = new sun.security.pkcs11.wrapper.CK_MECHANISM();
			sha1RsaPkcsMechanism.mechanism = aMechanism;
			Pkcs11.C_VerifyInit(aSessionID, sha1RsaPkcsMechanism, array[0]);
			Pkcs11.C_Verify(aSessionID, aData, aImza);
		}

		/// <summary>
		/// Finds the key the same way verifyData does: a token public key first, then a token
		/// secret key.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual byte[] encryptData(long aSessionID, string aKeyLabel, byte[] aData, sun.security.pkcs11.wrapper.CK_MECHANISM aMechanism)
		{
			sun.security.pkcs11.wrapper.CK_ATTRIBUTE[] template = new sun.security.pkcs11.wrapper.CK_ATTRIBUTE[] { new sun.security.pkcs11.wrapper.CK_ATTRIBUTE(3L, aKeyLabel), new sun.security.pkcs11.wrapper.CK_ATTRIBUTE(1L, true), new sun.security.pkcs11.wrapper.CK_ATTRIBUTE(0L, 2L) };
			long[] array = objeAra(aSessionID, template);
			if (array.Length == 0)
			{
				template[2] = new sun.security.pkcs11.wrapper.CK_ATTRIBUTE(0L, 4L);
				array = objeAra(aSessionID, template);
				if (array.Length == 0)
				{
					string text = new global::java.lang.StringBuilder().append(aKeyLabel).append(ErrorMessages[8])
						.toString();
					throw new SmartCardException(text);
				}
			}
			// The output buffer is fixed at 512 bytes and passed as the maximum length, so the
			// ciphertext must fit in it. A 4096-bit RSA key produces exactly 512 bytes, the
			// largest result this buffer can hold. Only the encryptedSize bytes actually written
			// are copied out.
			byte[] encryptedData = new byte[512];
			Pkcs11.C_EncryptInit(aSessionID, aMechanism, array[0]);
			int encryptedSize = Pkcs11.C_Encrypt(aSessionID, aData, 0, aData.Length, encryptedData, 0, 512);
			byte[] encData = new byte[encryptedSize];
			Array.Copy(encryptedData, 0, encData, 0, encryptedSize);
			return encData;
		}

		/// <summary>
		/// The input goes through NormalizeUnsignedBytes before use. The template has no CKA_TOKEN
		/// entry, so session keys match too. A private key (class 3) is tried before a secret key
		/// (class 4), which replaces the class entry at index 1.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual byte[] decryptData(long aSessionID, string aKeyLabel, byte[] aData, sun.security.pkcs11.wrapper.CK_MECHANISM aMechanism)
		{
			byte[] data = NormalizeUnsignedBytes(aData);
			sun.security.pkcs11.wrapper.CK_ATTRIBUTE[] template = new sun.security.pkcs11.wrapper.CK_ATTRIBUTE[] { new sun.security.pkcs11.wrapper.CK_ATTRIBUTE(3L, aKeyLabel), new sun.security.pkcs11.wrapper.CK_ATTRIBUTE(0L, 3L) };
			long[] array = objeAra(aSessionID, template);
			if (array.Length == 0)
			{
				template[1] = new sun.security.pkcs11.wrapper.CK_ATTRIBUTE(0L, 4L);
				array = objeAra(aSessionID, template);
				if (array.Length == 0)
				{
					string text = new global::java.lang.StringBuilder().append(aKeyLabel).append(ErrorMessages[8])
						.toString();
					throw new SmartCardException(text);
				}
			}
			// The plaintext must fit the fixed 1024-byte buffer. decryptedSize trims the copy to
			// the bytes actually produced; for example, 256 bytes of RSA-2048 ciphertext may yield
			// a 32-byte result.
			byte[] decryptedData = new byte[1024];
			Pkcs11.C_DecryptInit(aSessionID, aMechanism, array[0]);
			int decryptedSize = Pkcs11.C_Decrypt(aSessionID, data, 0, data.Length, decryptedData, 0, decryptedData.Length);
			byte[] decData = new byte[decryptedSize];
			Array.Copy(decryptedData, 0, decData, 0, decryptedSize);
			return decData;
		}
	}
}
