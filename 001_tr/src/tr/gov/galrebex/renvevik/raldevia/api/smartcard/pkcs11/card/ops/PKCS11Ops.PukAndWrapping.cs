/*
 * These methods manage a token over an open PKCS#11 session: changing the PUK and unblocking the
 * PIN, relabelling objects, finding key handles by label, and wrapping, unwrapping and creating or
 * importing key pairs. The PUK and PIN calls go through a lazily built ESYAPKCS11 helper held in
 * the shared raldeviaPkcs11 field. The other calls go through Pkcs11 and the handle search
 * objeAra. Lookups by label often try one object class and then fall back to secret keys, reusing
 * the same template. Unwrapped key handles are returned by writing them into the caller's
 * KeyTemplate.
 */
using System;
using IKVM.Attributes;
using java.lang;
using java.math;
using java.security;
using java.security.interfaces;
using java.security.spec;
using java.util;
using sun.security.pkcs11.wrapper;
using tr.gov.galrebex.renvevik.raldevia.api.common;
using tr.gov.galrebex.renvevik.raldevia.api.common.util;
using tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11;
using tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.card.keytemplate;
using tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.card.keytemplate.asymmetric;
using tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.card.keytemplate.asymmetric.ec;
using tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.card.keytemplate.asymmetric.rsa;


namespace tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.card.ops
{
	public partial class PKCS11Ops : java.lang.Object, IPKCS11Ops
	{
		[Throws(new string[] { "sun.security.pkcs11.wrapper.PKCS11Exception" })]
		protected internal virtual void changePUK(byte[] aOldPUK, byte[] aNewPUK, long aSessionID)
		{
			// The library name is needed twice: once to build the helper on first use, and again
			// on every ChangePUK call.
			string text = cardType.getLibName();
			// The helper is built only once and then kept in the field, so unBlockPIN reuses the
			// same instance.
			if (raldeviaPkcs11 == null)
			{
				raldeviaPkcs11 = new ESYAPKCS11(text);
			}
			int num = raldeviaPkcs11.ChangePUK(aOldPUK, aOldPUK.Length, aNewPUK, aNewPUK.Length, (int) aSessionID, text);
			// Any nonzero return code is treated as failure and thrown as a PKCS11Exception
			// carrying that code.
			if (num != 0)
			{
				throw new PKCS11Exception((long) num);
			}
		}

		[Throws(new string[] { "sun.security.pkcs11.wrapper.PKCS11Exception" })]
		protected internal virtual void unBlockPIN(byte[] aPUK, byte[] aUserPIN, long aSessionID)
		{
			string text = cardType.getLibName();
			// This uses the same lazy setup as changePUK, so whichever of the two runs first
			// creates the shared helper.
			if (raldeviaPkcs11 == null)
			{
				raldeviaPkcs11 = new ESYAPKCS11(text);
			}
			int num = raldeviaPkcs11.UnBlockPIN(aPUK, aPUK.Length, aUserPIN, aUserPIN.Length, (int) aSessionID, text);
			if (num != 0)
			{
				throw new PKCS11Exception((long) num);
			}
		}

		[Throws(new string[] { "sun.security.pkcs11.wrapper.PKCS11Exception", "tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.SmartCardException" })]
		public virtual void changeLabel(long aSessionID, string aOldLabel, string aNewLabel)
		{
			// The search is limited to token objects (CKA_TOKEN true) whose label equals
			// aOldLabel, so session objects with that label are left alone.
			CK_ATTRIBUTE[] template = new CK_ATTRIBUTE[2]
			{
				new CK_ATTRIBUTE(PKCS11Constants.__Fields.CKA_TOKEN, true),
				new CK_ATTRIBUTE(PKCS11Constants.__Fields.CKA_LABEL, aOldLabel)
			};
			long[] array = objeAra(aSessionID, template);
			// If no object matches, the method throws, and the message starts with the old label.
			if (array.Length == 0)
			{
				string text = new java.lang.StringBuilder().append(aOldLabel).append(ErrorMessages[11]).ToString();
				throw new SmartCardException(text);
			}
			CK_ATTRIBUTE[] template2 = new CK_ATTRIBUTE[1] { new CK_ATTRIBUTE(PKCS11Constants.__Fields.CKA_LABEL, aNewLabel) };
			// Every match gets the new label, not only the first, so duplicate labels are all
			// renamed together.
			for (int i = 0; i < array.Length; i++)
			{
				Pkcs11.C_SetAttributeValue(aSessionID, array[i], template2);
			}
		}

		protected internal virtual byte[] toByteArray(BigInteger aX)
		{
			// BigInteger.toByteArray returns two's complement and adds a zero sign byte when the
			// top bit is set. For example, 128 gives {0x00, 0x80}, which is trimmed to {0x80}.
			byte[] array = aX.toByteArray();
			// Only one leading zero byte is removed. A value of 0 gives {0x00} and so returns an
			// empty array, while negative values keep their leading byte.
			if (array[0] == 0)
			{
				byte[] array2 = new byte[checked(array.Length - 1)];
				Array.Copy(array, 1, array2, 0, array2.Length);
				array = array2;
			}
			return array;
		}

		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException" })]
		public virtual byte[] generateRSAPrivateKey(long aSessionID, int keySize)
		{
			// Every call ends by throwing a RuntimeException. keySize and the session are never
			// used.
			string text = ErrorMessages[7];
			throw new java.lang.RuntimeException(text);
		}

		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.SmartCardException", "sun.security.pkcs11.wrapper.PKCS11Exception" })]
		public virtual byte[] getModulusOfKey(long aSessionID, long aObjID)
		{
			CK_ATTRIBUTE[] array = new CK_ATTRIBUTE[1] { new CK_ATTRIBUTE(PKCS11Constants.__Fields.CKA_MODULUS) };
			// getAttributeValue fills in pValue of the passed template, and that filled value is
			// then cast to a byte array.
			getAttributeValue(aSessionID, aObjID, array);
			return (byte[])array[0].pValue;
		}

		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.SmartCardException", "sun.security.pkcs11.wrapper.PKCS11Exception" })]
		public virtual long getObjIDFromPublicKeyLabel(long aSessionID, string aLabel)
		{
			return FindObjectHandle(aSessionID, aLabel, PKCS11Constants.__Fields.CKO_PUBLIC_KEY);
		}

		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.SmartCardException", "sun.security.pkcs11.wrapper.PKCS11Exception" })]
		public virtual long getObjIDFromPrivateKeyLabel(long aSessionID, string aLabel)
		{
			// The search first looks for a private key with this label. If none is found, it swaps
			// the class to secret key and searches again before giving up.
			CK_ATTRIBUTE[] template = new CK_ATTRIBUTE[2]
			{
				new CK_ATTRIBUTE(PKCS11Constants.__Fields.CKA_CLASS, PKCS11Constants.__Fields.CKO_PRIVATE_KEY),
				new CK_ATTRIBUTE(PKCS11Constants.__Fields.CKA_LABEL, aLabel)
			};
			long[] array = objeAra(aSessionID, template);
			if (array.Length == 0)
			{
				template[0] = new CK_ATTRIBUTE(PKCS11Constants.__Fields.CKA_CLASS, PKCS11Constants.__Fields.CKO_SECRET_KEY);
				array = objeAra(aSessionID, template);
				if (array.Length == 0)
				{
					string text = new java.lang.StringBuilder().append(aLabel).append(ErrorMessages[8]).ToString();
					throw new SmartCardException(text);
				}
			}
			// When several objects match, the first handle returned is used.
			return array[0];
		}

		[Throws(new string[] { "sun.security.pkcs11.wrapper.PKCS11Exception", "tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.SmartCardException" })]
		public virtual byte[] wrapKey(long aSessionID, CK_MECHANISM aMechanism, string wrapperKeyLabel, string aKeyLabel)
		{
			CK_ATTRIBUTE[] template = new CK_ATTRIBUTE[2]
			{
				new CK_ATTRIBUTE(PKCS11Constants.__Fields.CKA_LABEL, wrapperKeyLabel),
				new CK_ATTRIBUTE(PKCS11Constants.__Fields.CKA_CLASS, PKCS11Constants.__Fields.CKO_PUBLIC_KEY)
			};
			long[] array = objeAra(aSessionID, template);
			if (array.Length == 0)
			{
				// The same template is reused by changing only its class value, so the second
				// search looks for a secret key with the same label instead of a public key.
				template[1].pValue = java.lang.Long.valueOf(PKCS11Constants.__Fields.CKO_SECRET_KEY);
				array = objeAra(aSessionID, template);
				if (array.Length == 0)
				{
					string text = new java.lang.StringBuilder().append(wrapperKeyLabel).append(ErrorMessages[18]).ToString();
					throw new SmartCardException(text);
				}
			}
			// The key to wrap is matched by label and CKA_PRIVATE true, with no restriction on its
			// class.
			CK_ATTRIBUTE[] template2 = new CK_ATTRIBUTE[2]
			{
				new CK_ATTRIBUTE(PKCS11Constants.__Fields.CKA_LABEL, aKeyLabel),
				new CK_ATTRIBUTE(PKCS11Constants.__Fields.CKA_PRIVATE, true)
			};
			long[] array2 = objeAra(aSessionID, template2);
			if (array2.Length == 0)
			{
				// A missing key to wrap produces the same message suffix as a missing wrapping
				// key. Only the label at the front of the message tells the two cases apart.
				string text2 = new java.lang.StringBuilder().append(aKeyLabel).append(ErrorMessages[18]).ToString();
				throw new SmartCardException(text2);
			}
			return Pkcs11.C_WrapKey(aSessionID, aMechanism, array[0], array2[0]);
		}

		[Throws(new string[] { "sun.security.pkcs11.wrapper.PKCS11Exception", "tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.SmartCardException" })]
		public virtual byte[] wrapKey(long aSessionID, CK_MECHANISM aMechanism, KeyTemplate wrapperKeyLabel, KeyTemplate aKeyLabel)
		{
			// CreateMissingKeys runs first for both templates, and only then are their key ids
			// read and passed to C_WrapKey.
			CreateMissingKeys(aSessionID, new KeyTemplate[2] { wrapperKeyLabel, aKeyLabel });
			return Pkcs11.C_WrapKey(aSessionID, aMechanism, wrapperKeyLabel.getKeyId(), aKeyLabel.getKeyId());
		}

		[Throws(new string[] { "sun.security.pkcs11.wrapper.PKCS11Exception", "tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.SmartCardException" })]
		public virtual void unwrapKey(long aSessionID, CK_MECHANISM aMechanism, string unwrapperKeyLabel, byte[] aWrappedKey, KeyTemplate aUnwrappedKeyTemplate)
		{
			CK_ATTRIBUTE[] template = new CK_ATTRIBUTE[2]
			{
				new CK_ATTRIBUTE(PKCS11Constants.__Fields.CKA_LABEL, unwrapperKeyLabel),
				new CK_ATTRIBUTE(PKCS11Constants.__Fields.CKA_CLASS, PKCS11Constants.__Fields.CKO_PRIVATE_KEY)
			};
			long[] array = objeAra(aSessionID, template);
			if (array.Length == 0)
			{
				// This works like wrapKey by label, but the first search is for a private key,
				// with a secret key as the fallback.
				template[1].pValue = java.lang.Long.valueOf(PKCS11Constants.__Fields.CKO_SECRET_KEY);
				array = objeAra(aSessionID, template);
				if (array.Length == 0)
				{
					string text = new java.lang.StringBuilder().append(unwrapperKeyLabel).append(ErrorMessages[18]).ToString();
					throw new SmartCardException(text);
				}
			}
			// The new key's attributes come from the template. The handle returned by C_UnwrapKey
			// is then written back into that same template, which is how the caller gets the
			// result.
			long keyId = Pkcs11.C_UnwrapKey(aSessionID, aMechanism, array[0], aWrappedKey, aUnwrappedKeyTemplate.getAttributesAsArr());
			aUnwrappedKeyTemplate.setKeyId(keyId);
		}

		[Throws(new string[] { "sun.security.pkcs11.wrapper.PKCS11Exception", "tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.SmartCardException" })]
		public virtual void unwrapKey(long aSessionID, CK_MECHANISM aMechanism, KeyTemplate unwrapperKeyTemplate, byte[] aWrappedKey, KeyTemplate aUnwrappedKeyTemplate)
		{
			// Only the unwrapping key goes through CreateMissingKeys. The unwrapped template only
			// supplies attributes and receives the new handle.
			CreateMissingKeys(aSessionID, new KeyTemplate[1] { unwrapperKeyTemplate });
			long keyId = Pkcs11.C_UnwrapKey(aSessionID, aMechanism, unwrapperKeyTemplate.getKeyId(), aWrappedKey, aUnwrappedKeyTemplate.getAttributesAsArr());
			aUnwrappedKeyTemplate.setKeyId(keyId);
		}

		[Throws(new string[] { "sun.security.pkcs11.wrapper.PKCS11Exception", "tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.SmartCardException" })]
		public virtual void unwrapKey(long aSessionID, CK_MECHANISM aMechanism, byte[] certSerialNumber, byte[] aWrappedKey, KeyTemplate aUnwrappedKeyTemplate)
		{
			// The data returned for the certificate serial is used as the CKA_ID when searching
			// for the matching private key.
			byte[] array = ReadCertificateData(aSessionID, certSerialNumber);
			CK_ATTRIBUTE[] template = new CK_ATTRIBUTE[2]
			{
				new CK_ATTRIBUTE(PKCS11Constants.__Fields.CKA_ID, array),
				new CK_ATTRIBUTE(PKCS11Constants.__Fields.CKA_CLASS, PKCS11Constants.__Fields.CKO_PRIVATE_KEY)
			};
			long[] array2 = objeAra(aSessionID, template);
			// Unlike the label-based overloads, there is no fallback to a secret key here. If no
			// private key has that ID, the method throws, and the message includes the serial
			// number as text.
			if (array2.Length == 0)
			{
				string text = new java.lang.StringBuilder().append(StringUtil.toString(certSerialNumber)).append(ErrorMessages[19]).ToString();
				throw new SmartCardException(text);
			}
			long keyId = Pkcs11.C_UnwrapKey(aSessionID, aMechanism, array2[0], aWrappedKey, aUnwrappedKeyTemplate.getAttributesAsArr());
			aUnwrappedKeyTemplate.setKeyId(keyId);
		}

		[Throws(new string[] { "sun.security.pkcs11.wrapper.PKCS11Exception", "java.io.IOException", "tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.SmartCardException" })]
		public virtual KeySpec createKeyPair(long aSessionID, KeyPairTemplate template)
		{
			// Dispatch happens on the runtime type: RSA templates go to the RSA overload and EC
			// templates to GenerateEcKeyPair.
			if (template is RSAKeyPairTemplate)
			{
				return createKeyPair(aSessionID, (RSAKeyPairTemplate) template);
			}
			if (template is ECKeyPairTemplate)
			{
				return GenerateEcKeyPair(aSessionID, (ECKeyPairTemplate) template);
			}
			// Any other template type, including null (because the is checks are false for null),
			// ends in a RALDEVIARuntimeException whose message includes the template.
			string text = new java.lang.StringBuilder().append(ErrorMessages[1]).append(template).ToString();
			throw new RALDEVIARuntimeException(text);
		}

		[Throws(new string[] { "sun.security.pkcs11.wrapper.PKCS11Exception" })]
		public virtual void importKeyPair(long sessionID, KeyPairTemplate template)
		{
			// This uses the same type dispatch as createKeyPair, but each case calls the matching
			// importKeyPair overload and returns nothing.
			if (template is RSAKeyPairTemplate)
			{
				importKeyPair(sessionID, (RSAKeyPairTemplate) template);
				return;
			}
			if (template is ECKeyPairTemplate)
			{
				importKeyPair(sessionID, (ECKeyPairTemplate) template);
				return;
			}
			// Unsupported or null templates throw here in the same way as in createKeyPair.
			string text = new java.lang.StringBuilder().append(ErrorMessages[1]).append(template).ToString();
			throw new RALDEVIARuntimeException(text);
		}
	}
}
