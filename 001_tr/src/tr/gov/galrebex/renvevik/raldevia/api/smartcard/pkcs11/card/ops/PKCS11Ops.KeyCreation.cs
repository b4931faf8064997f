/*
 * Creates, generates, imports and finds PKCS#11 key objects in a card session through the Pkcs11
 * wrapper. EC key pairs are built from explicit attribute lists. RSA and EC pairs are generated on
 * the card after the card type's template is applied. Pairs can also be created straight from
 * caller templates. The EC and generated paths set a CKA_ID equal to the OZET_ALICI digest of the
 * public point (EC) or modulus (RSA), so both halves of a pair share one ID. Lookup helpers turn
 * labels or template attributes into object handles, and two static helpers XOR character arrays.
 */
using System;
using System.Collections.Generic;
using tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.card.keytemplate;
using tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.card.keytemplate.asymmetric.ec;
using tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.card.keytemplate.asymmetric.rsa;
using tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.card.template;
using CKA = sun.security.pkcs11.wrapper.CK_ATTRIBUTE;

namespace tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.card.ops
{
	public partial class PKCS11Ops : java.lang.Object, IPKCS11Ops
	{
		/// <summary>
		/// Writes an existing EC key pair to the token as two objects: the public key first, then
		/// the private key. Both get the same label, CKA_EC_PARAMS and CKA_ID. The encrypt flag
		/// maps to CKA_ENCRYPT on the public object and CKA_DECRYPT on the private one. The sign
		/// flag maps to CKA_VERIFY and CKA_SIGN.
		/// </summary>
		private void CreateEcKeyObjects(long sessionId, string label, java.security.interfaces.ECPrivateKey privateKey, java.security.interfaces.ECPublicKey publicKey, byte[] subject, bool sign, bool encrypt)
		{
			java.security.spec.ECParameterSpec eCParameterSpec = ((java.security.interfaces.ECKey)privateKey).getParams();
			byte[] encodedParams = tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.card.ec.ECParameters.encodeParameters(eCParameterSpec);
			java.security.spec.ECPoint w = publicKey.getW();
			byte[] encodedPoint = tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.card.ec.ECParameters.encodePoint(w, eCParameterSpec.getCurve());
			// CKA_EC_POINT holds the point wrapped in a DER OCTET STRING (tag 4). The ID below is
			// hashed from the unwrapped bytes, which matches what GenerateEcKeyPair hashes after
			// unwrapping.
			sun.security.util.DerValue pointValue = new sun.security.util.DerValue((byte)4, encodedPoint);
			byte[] keyId = OZET_ALICI.digest(encodedPoint);
			// Public key object: CKA_TOKEN true, CKA_CLASS public key (2), CKA_KEY_TYPE EC (3),
			// then the encoded curve parameters.
			List<CKA> attributes = new List<CKA>(new CKA[]
			{
				new CKA(1L, true),
				new CKA(0L, 2L),
				new CKA(256L, 3L),
				new CKA(384L, encodedParams)
			});
			attributes.Add(new CKA(385L, pointValue.toByteArray()));
			attributes.Add(new CKA(3L, label));
			attributes.Add(new CKA(258L, keyId));
			attributes.Add(new CKA(260L, encrypt));
			attributes.Add(new CKA(266L, sign));
			// CKA_PRIVATE on the public object is true only when the public params are a
			// NamedCurve whose name is not a key of getNameCurves(). It is false for any other
			// params, and for a named curve that is found in that map.
			bool isPrivate = false;
			java.security.spec.ECParameterSpec publicParams = ((java.security.interfaces.ECKey)publicKey).getParams();
			if (publicParams is tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.card.ec.NamedCurve)
			{
				isPrivate = true;
				java.util.Iterator iterator = tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.card.ec.NamedCurve.getNameCurves().keySet().iterator();
				while (iterator.hasNext())
				{
					string text = (string)iterator.next();
					if (text.Equals(((tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.card.ec.NamedCurve)publicParams).getName()))
					{
						isPrivate = false;
					}
				}
			}
			attributes.Add(new CKA(2L, isPrivate));
			// Private key object: token, private, class private key (3), type EC, with the scalar
			// S as CKA_VALUE. CKA_SUBJECT is added only when a subject is given.
			List<CKA> attributes2 = new List<CKA>();
			attributes2.Add(new CKA(1L, true));
			attributes2.Add(new CKA(2L, true));
			attributes2.Add(new CKA(0L, 3L));
			attributes2.Add(new CKA(256L, 3L));
			attributes2.Add(new CKA(3L, label));
			attributes2.Add(new CKA(17L, privateKey.getS()));
			attributes2.Add(new CKA(384L, encodedParams));
			attributes2.Add(new CKA(258L, keyId));
			attributes2.Add(new CKA(261L, encrypt));
			attributes2.Add(new CKA(264L, sign));
			if (subject != null)
			{
				attributes2.Add(new CKA(257L, subject));
			}
			CKA[] attributes3 = attributes.ToArray();
			CKA[] attributes4 = attributes2.ToArray();
			Pkcs11.C_CreateObject(sessionId, attributes3);
			Pkcs11.C_CreateObject(sessionId, attributes4);
		}

		/// <summary>
		/// Lazily creates the ESYAPKCS11 helper from the card type's library name. It passes each
		/// buffer with its length and maps a native result of 0 to true and any other code to
		/// false.
		/// </summary>
		public virtual bool importCertificateAndKeyWithCSP(byte[] aAnahtarCifti, int aAnahtarLen, string aScfname, string aContextName, byte[] aPbCertData, int aSignOrEnc)
		{
			bool result;
			if (raldeviaPkcs11 == null)
			{
				raldeviaPkcs11 = new ESYAPKCS11(cardType.getLibName());
			}
			int num = raldeviaPkcs11.importCertificateAndKeyWithCSP(aAnahtarCifti, aAnahtarCifti.Length, aAnahtarLen, aScfname, aScfname.Length, aContextName, aContextName.Length, aPbCertData, aSignOrEnc);
			if (num == 0)
			{
				result = true;
			}
			else
			{
				result = false;
			}
			return result;
		}

		public virtual void getAttributeValue(long aSessionID, long aObjectID, CKA[] aTemplate)
		{
			Pkcs11.C_GetAttributeValue(aSessionID, aObjectID, aTemplate);
		}

		/// <summary>
		/// Looks for an object with the given class and label and returns the first match. If none
		/// is found, it searches again with class 4 (secret key). If that also finds nothing, it
		/// throws a SmartCardException built from the label and ErrorMessages[8].
		/// </summary>
		private long FindObjectHandle(long sessionId, string label, long objectClass)
		{
			CKA[] searchTemplate = new CKA[2]
			{
				new CKA(0L, objectClass),
				new CKA(3L, label)
			};
			long[] handles = objeAra(sessionId, searchTemplate);
			if (handles.Length == 0)
			{
				searchTemplate[0] = new CKA(0L, 4L);
				handles = objeAra(sessionId, searchTemplate);
				if (handles.Length == 0)
				{
					string message = new java.lang.StringBuilder().append(label).append(ErrorMessages[8]).toString();
					throw new SmartCardException(message);
				}
			}
			return handles[0];
		}

		/// <summary>
		/// Resolves handles only for templates whose key ID is not yet positive. Templates that
		/// already hold an ID are left alone.
		/// </summary>
		private void CreateMissingKeys(long sessionId, params KeyTemplate[] templates)
		{
			KeyTemplate[] array = templates;
			int count = array.Length;
			int index = 0;
			while (index < count)
			{
				KeyTemplate keyTemplate = array[index];
				if (keyTemplate.getKeyId() <= 0L)
				{
					AssignKeyId(sessionId, keyTemplate);
				}
				index++;
			}
		}

		/// <summary>
		/// Searches the session with the template's own attributes. With no match the template is
		/// left unchanged. With several matches a warning is logged and the first handle is used.
		/// </summary>
		private void AssignKeyId(long sessionId, KeyTemplate template)
		{
			long[] handles = objeAra(sessionId, template.getAttributesAsArr());
			if (handles == null || handles.Length == 0)
			{
				return;
			}
			if (handles.Length > 1)
			{
				logger.warn(new java.lang.StringBuilder().append(ErrorMessages[15]).append((object)template).toString());
			}
			template.setKeyId(handles[0]);
		}

		/// <summary>
		/// Generates an RSA pair with mechanism 0 (CKM_RSA_PKCS_KEY_PAIR_GEN). The card template is
		/// applied first so the attribute arrays read next include its settings.
		/// </summary>
		public virtual java.security.spec.KeySpec createKeyPair(long aSessionID, RSAKeyPairTemplate template)
		{
			sun.security.pkcs11.wrapper.CK_MECHANISM mechanism = new sun.security.pkcs11.wrapper.CK_MECHANISM
			{
				mechanism = 0L,
				pParameter = null
			};
			ICardTemplate cardTemplate = cardType.getCardTemplate();
			cardTemplate.applyTemplate(template);
			CKA[] aTemplate = ((RSAPublicKeyTemplate)template.getPublicKeyTemplate()).getAttributesAsArr();
			CKA[] aTemplate2 = ((RSAPrivateKeyTemplate)template.getPrivateKeyTemplate()).getAttributesAsArr();
			long[] keyHandles = Pkcs11.C_GenerateKeyPair(aSessionID, mechanism, aTemplate, aTemplate2);
			// The generated handles hold the public key at index 0, since the modulus is read from
			// it, and the private key at index 1.
			CKA[] modulusTemplate = new CKA[]
			{
				new CKA(288L)
			};
			// Reads CKA_MODULUS (288) from the public object. The modulus is hashed through the
			// shared OZET_ALICI digest, whose digest() call also resets it for the next use.
			Pkcs11.C_GetAttributeValue(aSessionID, keyHandles[0], modulusTemplate);
			byte[] modulus = (byte[])modulusTemplate[0].pValue;
			OZET_ALICI.update(modulus);
			byte[] keyId = OZET_ALICI.digest();
			CKA[] aTemplate4 = new CKA[]
			{
				new CKA(258L, keyId)
			};
			// The same CKA_ID is set on both objects so the pair can be matched by ID. The
			// templates then record the generated handles.
			Pkcs11.C_SetAttributeValue(aSessionID, keyHandles[0], aTemplate4);
			Pkcs11.C_SetAttributeValue(aSessionID, keyHandles[1], aTemplate4);
			((RSAPublicKeyTemplate)template.getPublicKeyTemplate()).setKeyId(keyHandles[0]);
			((RSAPrivateKeyTemplate)template.getPrivateKeyTemplate()).setKeyId(keyHandles[1]);
			return GetRsaPublicKeySpec(aSessionID, keyHandles[0]);
		}

		/// <summary>
		/// Generates an EC pair with mechanism 4160 (CKM_EC_KEY_PAIR_GEN), after applying the card
		/// template in the same way as the RSA path.
		/// </summary>
		private java.security.spec.KeySpec GenerateEcKeyPair(long sessionId, ECKeyPairTemplate template)
		{
			sun.security.pkcs11.wrapper.CK_MECHANISM mechanism = new sun.security.pkcs11.wrapper.CK_MECHANISM
			{
				mechanism = 4160L,
				pParameter = null
			};
			ICardTemplate cardTemplate = cardType.getCardTemplate();
			cardTemplate.applyTemplate(template);
			ECPublicKeyTemplate eCPublicKeyTemplate = (ECPublicKeyTemplate)template.getPublicKeyTemplate();
			CKA[] publicAttributes = eCPublicKeyTemplate.getAttributesAsArr();
			ECPrivateKeyTemplate eCPrivateKeyTemplate = (ECPrivateKeyTemplate)template.getPrivateKeyTemplate();
			CKA[] privateAttributes = eCPrivateKeyTemplate.getAttributesAsArr();
			long[] keyHandles = Pkcs11.C_GenerateKeyPair(sessionId, mechanism, publicAttributes, privateAttributes);
			// The EC point is read from the generated public key object.
			CKA[] pointTemplate = new CKA[]
			{
				new CKA(385L)
			};
			Pkcs11.C_GetAttributeValue(sessionId, keyHandles[0], pointTemplate);
			byte[] buffer = (byte[])pointTemplate[0].pValue;
			// Strips the DER OCTET STRING wrapper so the ID is the digest of the raw encoded
			// point. For example, a 65-byte uncompressed point is hashed without its tag and
			// length bytes.
			byte[] dataBytes = new sun.security.util.DerValue(buffer).getDataBytes();
			// The ID is written to both generated objects, and the public key spec is read from
			// the public one.
			byte[] keyId = OZET_ALICI.digest(dataBytes);
			CKA[] aTemplate3 = new CKA[]
			{
				new CKA(258L, keyId)
			};
			Pkcs11.C_SetAttributeValue(sessionId, keyHandles[0], aTemplate3);
			Pkcs11.C_SetAttributeValue(sessionId, keyHandles[1], aTemplate3);
			return GetEcPublicKeySpec(sessionId, keyHandles[0]);
		}

		/// <summary>
		/// Creates whichever of the two RSA templates is present and stores the new handle as that
		/// template's key ID. Unlike generation, no CKA_ID is computed here.
		/// </summary>
		public virtual void importKeyPair(long sessionID, RSAKeyPairTemplate template)
		{
			if (template.getPublicKeyTemplate() != null)
			{
				CKA[] attributes = ((RSAPublicKeyTemplate)template.getPublicKeyTemplate()).getAttributesAsArr();
				long keyId = Pkcs11.C_CreateObject(sessionID, attributes);
				((RSAPublicKeyTemplate)template.getPublicKeyTemplate()).setKeyId(keyId);
			}
			if (template.getPrivateKeyTemplate() != null)
			{
				CKA[] attributes2 = ((RSAPrivateKeyTemplate)template.getPrivateKeyTemplate()).getAttributesAsArr();
				long keyId2 = Pkcs11.C_CreateObject(sessionID, attributes2);
				((RSAPrivateKeyTemplate)template.getPrivateKeyTemplate()).setKeyId(keyId2);
			}
		}

		/// <summary>
		/// Same as the RSA overload, but for EC templates; a null half is skipped.
		/// </summary>
		public virtual void importKeyPair(long sessionID, ECKeyPairTemplate template)
		{
			if (template.getPublicKeyTemplate() != null)
			{
				CKA[] attributes = template.getPublicKeyTemplate().getAttributesAsArr();
				long keyId = Pkcs11.C_CreateObject(sessionID, attributes);
				template.getPublicKeyTemplate().setKeyId(keyId);
			}
			if (template.getPrivateKeyTemplate() != null)
			{
				CKA[] attributes2 = template.getPrivateKeyTemplate().getAttributesAsArr();
				long keyId2 = Pkcs11.C_CreateObject(sessionID, attributes2);
				template.getPrivateKeyTemplate().setKeyId(keyId2);
			}
		}

		/// <summary>
		/// Returns the string's characters. Only a one-character string is changed, by XORing its
		/// character with 52; longer strings come back as they are.
		/// </summary>
		private static char[] ToScrambledChars(string text)
		{
			char[] chars = text.ToCharArray();
			if (chars.Length < 2)
			{
				chars[0] = (char)(chars[0] ^ 52);
			}
			return chars;
		}

		/// <summary>
		/// XORs the array in place with a key that cycles every five positions. For example, index
		/// 7 gives 7 % 5 = 2, so key 126. The result is interned, and the caller's array is left
		/// holding the XORed characters.
		/// </summary>
		private static string FromScrambledChars(char[] chars)
		{
			for (int index = 0; index < chars.Length; index++)
			{
				int key;
				switch (index % 5)
				{
				case 0:
					key = 17;
					break;
				case 1:
					key = 83;
					break;
				case 2:
					key = 126;
					break;
				case 3:
					key = 107;
					break;
				default:
					key = 52;
					break;
				}
				chars[index] = (char)(chars[index] ^ key);
			}
			return string.Intern(new string(chars));
		}
	}
}
