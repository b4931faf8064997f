/*
 * Wraps PKCS#11 object work for a token session: finding certificates by X.509 key usage, reading
 * labels and value bytes, creating, updating and destroying objects by label, rebuilding RSA or EC
 * public key specs, and importing an RSA key pair. Each lookup builds a CK_ATTRIBUTE template from
 * standard attribute codes (0 class, 1 token, 2 private, 3 label, 17 value) and passes it to
 * objeAra to get matching handles. It then reads or writes attributes on those handles through
 * this.Pkcs11. Lookups that need at least one match throw SmartCardException when none is found.
 */
using java.io;
using java.math;
using java.security.interfaces;
using java.security.spec;
using java.util;
using sun.security.pkcs11.wrapper;
using tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.card.ec;
using tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.card;
using tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11;

namespace tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.card.ops
{
	public partial class PKCS11Ops : IPKCS11Ops
	{
		/// <summary>
		/// Returns the DER bytes of token certificates whose key usage fits the purpose. Only one
		/// of the two lists is filled on any call, so the result can be empty.
		/// </summary>
		private List FindCertificates(long sessionHandle, bool forSigning)
		{
			// Matches objects that are on the token (1 true), public (2 false) and of class 1, the
			// certificate class.
			CK_ATTRIBUTE[] certificateTemplate = new CK_ATTRIBUTE[]
			{
				new CK_ATTRIBUTE(1L, true),
				new CK_ATTRIBUTE(2L, false),
				new CK_ATTRIBUTE(0L, 1L)
			};
			long[] array = objeAra(sessionHandle, certificateTemplate);
			ArrayList arrayList = new ArrayList();
			ArrayList arrayList2 = new ArrayList();
			// A single value attribute (17) is reused for every handle, and each read overwrites
			// its pValue.
			CK_ATTRIBUTE[] valueAttribute = new CK_ATTRIBUTE[]
			{
				new CK_ATTRIBUTE(17L)
			};
			foreach (long handle in array)
			{
				this.Pkcs11.C_GetAttributeValue(sessionHandle, handle, valueAttribute);
				byte[] certBytes = (byte[])valueAttribute[0].pValue;
				java.security.cert.X509Certificate cert;
				try
				{
					ByteArrayInputStream memoryStream = new ByteArrayInputStream(certBytes);
					java.security.cert.CertificateFactory certificateFactory = java.security.cert.CertificateFactory.getInstance(ErrorMessages[23]);
					cert = (java.security.cert.X509Certificate)certificateFactory.generateCertificate(memoryStream);
					memoryStream.close();
				}
				catch (java.lang.Exception ex)
				{
					// If any one certificate fails to parse, the whole search stops with this
					// exception rather than skipping that certificate.
					throw new SmartCardException(ErrorMessages[24], ex);
				}
				// getKeyUsage returns null when the certificate has no key usage extension. Such
				// certificates are skipped for both purposes.
				bool[] keyUsage = cert.getKeyUsage();
				if (keyUsage == null)
				{
					continue;
				}
				// Signing needs digitalSignature (index 0). Otherwise keyEncipherment (2) or
				// dataEncipherment (3) qualifies. For example, usage {false,false,true,...} goes
				// only into the non-signing list.
				if (forSigning)
				{
					if (keyUsage[0])
					{
						arrayList.add(certBytes);
					}
				}
				else if (keyUsage[3] || keyUsage[2])
				{
					arrayList2.add(certBytes);
				}
			}
			List result;
			if (forSigning)
			{
				result = arrayList;
			}
			else
			{
				result = arrayList2;
			}
			return result;
		}

		/// <summary>
		/// Returns the label (3) of each object matching the caller's template, in handle order.
		/// The label comes back as a char array and is turned into a string.
		/// </summary>
		private string[] GetStringAttributes(long sessionHandle, CK_ATTRIBUTE[] labelArr)
		{
			long[] keys = objeAra(sessionHandle, labelArr);
			ArrayList allAliases = new ArrayList();
			CK_ATTRIBUTE[] labelAttribute = new CK_ATTRIBUTE[]
			{
				new CK_ATTRIBUTE(3L)
			};
			foreach (long key in keys)
			{
				this.Pkcs11.C_GetAttributeValue(sessionHandle, key, labelAttribute);
				string alias = new string((char[])labelAttribute[0].pValue);
				allAliases.add(alias);
			}
			return (string[])allAliases.toArray(new string[0]);
		}

		/// <summary>
		/// Creates a token data object (class 0) with the given label and value, and isPrivate sets
		/// attribute 2. An existing object with the same label is not checked for here.
		/// </summary>
		private void CreateDataObject(long slotH, string alias, byte[] certBytes, bool isPrivate)
		{
			CK_ATTRIBUTE[] ckAttributeArr = new CK_ATTRIBUTE[]
			{
				new CK_ATTRIBUTE(0L, 0L),
				new CK_ATTRIBUTE(1L, true),
				new CK_ATTRIBUTE(3L, alias),
				new CK_ATTRIBUTE(17L, certBytes),
				new CK_ATTRIBUTE(2L, isPrivate)
			};
			this.Pkcs11.C_CreateObject(slotH, ckAttributeArr);
		}

		/// <summary>
		/// Collects the value bytes of every token object with the given class, privacy and label.
		/// An empty match throws, with the label prepended to the message.
		/// </summary>
		private List FindValuesByLabel(long slotH, string labelStr, bool isPrivate, long CKO_TYPE)
		{
			CK_ATTRIBUTE[] keys = new CK_ATTRIBUTE[]
			{
				new CK_ATTRIBUTE(0L, CKO_TYPE),
				new CK_ATTRIBUTE(1L, true),
				new CK_ATTRIBUTE(2L, isPrivate),
				new CK_ATTRIBUTE(3L, labelStr)
			};
			long[] array = objeAra(slotH, keys);
			int len = array.Length;
			if (len == 0)
			{
				throw new SmartCardException(labelStr + ErrorMessages[11]);
			}
			CK_ATTRIBUTE[] valueAttribute = new CK_ATTRIBUTE[]
			{
				new CK_ATTRIBUTE(17L)
			};
			List labelList = new ArrayList();
			for (int i = 0; i < len; i++)
			{
				this.Pkcs11.C_GetAttributeValue(slotH, array[i], valueAttribute);
				byte[] returnBytes = (byte[])valueAttribute[0].pValue;
				labelList.add(returnBytes);
			}
			return labelList;
		}

		/// <summary>
		/// Matches on label and class only, so objects count whatever their token and private
		/// attributes are.
		/// </summary>
		private bool ObjectExists(long slotH, string alias, long CKO_TYPE)
		{
			CK_ATTRIBUTE[] ckAttributeArr = new CK_ATTRIBUTE[]
			{
				new CK_ATTRIBUTE(3L, alias),
				new CK_ATTRIBUTE(0L, CKO_TYPE)
			};
			long[] array = objeAra(slotH, ckAttributeArr);
			return array.Length > 0;
		}

		/// <summary>
		/// Branches on the key type attribute (256): 0 is RSA and 3 is EC. Any other type throws.
		/// </summary>
		private KeySpec GetPublicKeySpec(long slotH, long keyHandle)
		{
			CK_ATTRIBUTE[] atri = new CK_ATTRIBUTE[]
			{
				new CK_ATTRIBUTE(256L)
			};
			this.Pkcs11.C_GetAttributeValue(slotH, keyHandle, atri);
			java.lang.Long keyType = (java.lang.Long)atri[0].pValue;
			KeySpec result;
			if (keyType.longValue() == 0L)
			{
				result = this.GetRsaPublicKeySpec(slotH, keyHandle);
			}
			else if (keyType.longValue() == 3L)
			{
				result = this.GetEcPublicKeySpec(slotH, keyHandle);
			}
			else
			{
				throw new SmartCardException(ErrorMessages[20]);
			}
			return result;
		}

		/// <summary>
		/// Reads the public exponent (290) and the modulus (288). Signum 1 makes BigInteger treat
		/// the bytes as unsigned big-endian, so a leading 0x80 byte does not make the modulus
		/// negative.
		/// </summary>
		private RSAPublicKeySpec GetRsaPublicKeySpec(long slotH, long keyHandle)
		{
			CK_ATTRIBUTE[] attributes = new CK_ATTRIBUTE[]
			{
				new CK_ATTRIBUTE(290L),
				new CK_ATTRIBUTE(288L)
			};
			this.Pkcs11.C_GetAttributeValue(slotH, keyHandle, attributes);
			byte[] publicExponentBytes = (byte[])attributes[0].pValue;
			byte[] modulusBytes = (byte[])attributes[1].pValue;
			BigInteger publicExponent = new BigInteger(1, publicExponentBytes);
			BigInteger modulus = new BigInteger(1, modulusBytes);
			return new RSAPublicKeySpec(modulus, publicExponent);
		}

		/// <summary>
		/// Decodes the EC parameters (384) into a curve spec. The point (385) arrives DER-wrapped,
		/// so its inner octets are taken with getDataBytes before being decoded on that curve. An
		/// IOException is rethrown as SmartCardException.
		/// </summary>
		private ECPublicKeySpec GetEcPublicKeySpec(long slotH, long id)
		{
			CK_ATTRIBUTE[] attributes = new CK_ATTRIBUTE[]
			{
				new CK_ATTRIBUTE(384L),
				new CK_ATTRIBUTE(385L)
			};
			this.Pkcs11.C_GetAttributeValue(slotH, id, attributes);
			byte[] parBytes = (byte[])attributes[0].pValue;
			byte[] pointBytes = (byte[])attributes[1].pValue;
			ECPublicKeySpec result;
			try
			{
				ECParameterSpec ecParameterSpec = ECParameters.decodeParameters(parBytes);
				sun.security.util.DerValue derValue = new sun.security.util.DerValue(pointBytes);
				ECPoint ecPoint = ECParameters.decodePoint(derValue.getDataBytes(), ecParameterSpec.getCurve());
				ECPublicKeySpec ecPublicKeySpec = new ECPublicKeySpec(ecPoint, ecParameterSpec);
				result = ecPublicKeySpec;
			}
			catch (IOException ex)
			{
				throw new SmartCardException(ErrorMessages[10], ex);
			}

			return result;
		}

		/// <summary>
		/// Overwrites the value of the first token data object that matches the label and privacy.
		/// Any further matches are left unchanged.
		/// </summary>
		private void SetDataValue(long slotH, string alias, byte[] certBytes, bool isPrivate)
		{
			CK_ATTRIBUTE[] dataTemplate = new CK_ATTRIBUTE[]
			{
				new CK_ATTRIBUTE(0L, 0L),
				new CK_ATTRIBUTE(1L, true),
				new CK_ATTRIBUTE(2L, isPrivate),
				new CK_ATTRIBUTE(3L, alias)
			};
			long[] keys = objeAra(slotH, dataTemplate);
			if (keys.Length == 0)
			{
				throw new SmartCardException(alias + ErrorMessages[11]);
			}
			CK_ATTRIBUTE[] attributes = new CK_ATTRIBUTE[]
			{
				new CK_ATTRIBUTE(17L, certBytes)
			};
			this.Pkcs11.C_SetAttributeValue(slotH, keys[0], attributes);
		}

		/// <summary>
		/// Destroys every token object of any class that has this label and privacy. It throws
		/// before destroying anything if nothing matches.
		/// </summary>
		private void DestroyObjectsByLabel(long sessionHandle, string label, bool isPrivate)
		{
			CK_ATTRIBUTE[] template = new CK_ATTRIBUTE[]
			{
				new CK_ATTRIBUTE(1L, true),
				new CK_ATTRIBUTE(2L, isPrivate),
				new CK_ATTRIBUTE(3L, label)
			};
			long[] objects = objeAra(sessionHandle, template);
			if (objects.Length == 0)
			{
				throw new SmartCardException(label + ErrorMessages[11]);
			}
			for (int i = 0; i < objects.Length; i++)
			{
				this.Pkcs11.C_DestroyObject(sessionHandle, objects[i]);
			}
		}

		/// <summary>
		/// Works like DestroyObjectsByLabel, but is limited to class 0 data objects.
		/// </summary>
		private void DestroyObjectsOfType(long sessionHandle, string label, bool isPrivate)
		{
			CK_ATTRIBUTE[] template = new CK_ATTRIBUTE[]
			{
				new CK_ATTRIBUTE(0L, 0L),
				new CK_ATTRIBUTE(1L, true),
				new CK_ATTRIBUTE(2L, isPrivate),
				new CK_ATTRIBUTE(3L, label)
			};
			long[] objects = objeAra(sessionHandle, template);
			if (objects.Length == 0)
			{
				throw new SmartCardException(label + ErrorMessages[11]);
			}
			for (int i = 0; i < objects.Length; i++)
			{
				this.Pkcs11.C_DestroyObject(sessionHandle, objects[i]);
			}
		}

		/// <summary>
		/// Builds both templates from the card type's template and the same CRT private key, then
		/// creates the private object before the public one. When keyIDValue is not null, it is
		/// added as attribute 257 to the private template only.
		/// </summary>
		private void ImportRsaPrivateKey(long slot, string alı_verişAlias, RSAPrivateCrtKey privPrivateKey, byte[] keyIDValue, bool access, bool isSensitive)
		{
			// The booleans are turned into ints and compared back to nonzero, so both templates
			// receive the caller's access and isSensitive values unchanged.
			int flag_istenen_erişebilirlik_bilgisi = access ? 1 : 0;
			int isSensitivef = isSensitive ? 1 : 0;
			List privateKeyTemplate = this.cardType.getCardTemplate().getRSAPrivateKeyImportTemplate(alı_verişAlias, privPrivateKey, null, flag_istenen_erişebilirlik_bilgisi != 0, isSensitivef != 0);
			List publicKeyTemplate = this.cardType.getCardTemplate().getRSAPublicKeyImportTemplate(alı_verişAlias, privPrivateKey, null, flag_istenen_erişebilirlik_bilgisi != 0, isSensitivef != 0);
			bool flag = keyIDValue != null;
			if (flag)
			{
				privateKeyTemplate.add(new CK_ATTRIBUTE(257L, keyIDValue));
			}
			this.Pkcs11.C_CreateObject(slot, (CK_ATTRIBUTE[])privateKeyTemplate.toArray(new CK_ATTRIBUTE[0]));
			this.Pkcs11.C_CreateObject(slot, (CK_ATTRIBUTE[])publicKeyTemplate.toArray(new CK_ATTRIBUTE[0]));
		}
	}
}
