/*
 * Drives a PKCS#11 token through the sun.security.pkcs11.wrapper API. The constructor records the
 * card type, a logger and a message digest. initialize loads the native module by reflection and
 * stores the handle in Pkcs11, which every later card call uses, so it must run first. A typical
 * caller then picks a slot, calls openSession and login, runs key, certificate, signing or
 * decryption calls with the session handle, and ends with logout and closeSession. Key and
 * certificate objects are found with objeAra using attribute templates, and creation templates
 * come from the card type's card template.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using ikvm.@internal;
using org.slf4j;
using sun.security.pkcs11.wrapper;
using tr.gov.galrebex.renvevik.raldevia.api.common.util.bag;
using tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.card.ec;
using tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.card.ops.key;
using java.io;
using java.lang;
using java.security;
using java.security.cert;
using java.security.spec;
using java.util;

namespace tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.card.ops
{
	public partial class PKCS11Ops : global::java.lang.Object, IPKCS11Ops
	{
		/// <summary>
		/// The native module is not loaded here, so any card call made before initialize has no
		/// Pkcs11 handle to use.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public PKCS11Ops(CardType aKartTip)
		{
			this.logger = LoggerFactory.getLogger(ClassLiteral<PKCS11Ops>.Value);
			this.raldeviaPkcs11 = null;
			try
			{
				// A missing digest algorithm is rethrown as an unchecked RuntimeException, so the
				// constructor declares no checked exception.
				this.OZET_ALICI = MessageDigest.getInstance(ErrorMessages[2]);
			}
			catch (NoSuchAlgorithmException ex)
			{
				throw new RuntimeException(ex);
			}
			this.cardType = aKartTip;
		}

		/// <summary>
		/// Builds the init arguments, resolves the library path from the card type's library name,
		/// and calls the static factory method named by ErrorMessages[27] on a class loaded by
		/// name. The resulting PKCS11 object is kept in Pkcs11.
		/// </summary>
		[Throws(new string[]
		{
			"sun.security.pkcs11.wrapper.PKCS11Exception",
			"java.io.IOException"
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void initialize()
		{
			try
			{
				CK_C_INITIALIZE_ARGS ck_C_INITIALIZE_ARGS = this.GetInitArgs();
				string name = this.ResolveLibraryPath(this.cardType.getLibName());
				Class @class = Class.forName(ErrorMessages[25]);
				// JAVA_VERSION selects which factory signature is looked up. One form takes path,
				// init args and a boolean. The other inserts the string ErrorMessages[28] after
				// the path. If the chosen signature is absent, the NoSuchMethodException is turned
				// into an IOException below.
				if (String.instancehelper_equals(PKCS11Ops.JAVA_VERSION, ErrorMessages[29]))
				{
					this.Pkcs11 = (PKCS11)@class.getMethod(ErrorMessages[27], new Class[]
					{
						ClassLiteral<String>.Value,
						ClassLiteral<CK_C_INITIALIZE_ARGS>.Value,
						Boolean.TYPE
					}).invoke(null, new object[]
					{
						name,
						ck_C_INITIALIZE_ARGS,
						Boolean.valueOf(false)
					});
				}
				else
				{
					this.Pkcs11 = (PKCS11)@class.getMethod(ErrorMessages[27], new Class[]
					{
						ClassLiteral<String>.Value,
						ClassLiteral<String>.Value,
						ClassLiteral<CK_C_INITIALIZE_ARGS>.Value,
						Boolean.TYPE
					}).invoke(null, new object[]
					{
						name,
						ErrorMessages[28],
						ck_C_INITIALIZE_ARGS,
						Boolean.valueOf(false)
					});
				}
			}
			catch (global::System.Exception ex)
			{
				// Errors other than PKCS11Exception are rethrown as IOException carrying the
				// message of their cause, or their own message when there is no cause. Reflective
				// invocation wraps the real failure, so the cause holds the useful message.
				if (!(ex is PKCS11Exception))
				{
					global::System.Exception cause = Throwable.instancehelper_getCause(ex);
					string text = ErrorMessages[26] + Throwable.instancehelper_getMessage(cause ?? ex);
					throw new IOException(text);
				}
				// PKCS11Exception is rethrown unchanged, as the Throws list declares.
				throw;
			}
		}

		[Throws(new string[]
		{
			"sun.security.pkcs11.wrapper.PKCS11Exception"
		})]
		[Signature("()Ljava/util/List<Ltr/gov/galrebex/renvevik/raldevia/api/common/util/bag/Pair<Ljava/lang/Long;Ljava/lang/String;>;>;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual List getTokenPresentSlotListWithDescription()
		{
			// Each present slot yields a Pair of its id and a text of the form " <slot
			// description> <token label>". The text starts with a space. Each lookup has its own
			// try, so a failing slot or token query is only logged, and the slot is still listed
			// with whatever text was built.
			long[] tokenPresentSlotList = this.getTokenPresentSlotList();
			ArrayList arrayList = new ArrayList();
			for (int i = 0; i < tokenPresentSlotList.Length; i++)
			{
				long id = tokenPresentSlotList[i];
				string text = "";
				try
				{
					// The fixed-width description is trimmed. For example, "Reader A" padded with
					// spaces becomes " Reader A".
					text = text + " " + String.instancehelper_trim(new string(this.getSlotInfo(id).slotDescription));
				}
				catch (global::System.Exception ex)
				{
					this.logger.info(ErrorMessages[6] + Throwable.instancehelper_getMessage(ex));
				}
				try
				{
					// The label is trimmed and cut at its first NUL, keeping what precedes it. For
					// example, "CARD\0x" gives "CARD", so the text becomes " Reader A CARD".
					text = text + " " + String.instancehelper_split(String.instancehelper_trim(new string(this.getTokenInfo(id).label)), "\0")[0];
				}
				catch (global::System.Exception ex)
				{
					this.logger.info(ErrorMessages[6] + Throwable.instancehelper_getMessage(ex));
				}
				arrayList.add(new Pair(Long.valueOf(id), text));
			}
			return arrayList;
		}

		[Throws(new string[]
		{
			"sun.security.pkcs11.wrapper.PKCS11Exception"
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual long[] getSlotList()
		{
			// Passing false asks for every slot, with or without a token inserted.
			return this.Pkcs11.C_GetSlotList(false);
		}

		[Throws(new string[]
		{
			"sun.security.pkcs11.wrapper.PKCS11Exception"
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual CK_SESSION_INFO getSessionInfo(long aSessionID)
		{
			return this.Pkcs11.C_GetSessionInfo(aSessionID);
		}

		[Throws(new string[]
		{
			"sun.security.pkcs11.wrapper.PKCS11Exception"
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool isTokenPresent(long aSlotID)
		{
			// Bit 1 of the slot flags is CKF_TOKEN_PRESENT in PKCS#11.
			long num = this.Pkcs11.C_GetSlotInfo(aSlotID).flags;
			return (num & 1L) != 0L;
		}

		[Throws(new string[]
		{
			"sun.security.pkcs11.wrapper.PKCS11Exception"
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual long[] getMechanismList(long aSlotID)
		{
			return this.Pkcs11.C_GetMechanismList(aSlotID);
		}

		[Throws(new string[]
		{
			"sun.security.pkcs11.wrapper.PKCS11Exception"
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual long openSession(long aSlotID)
		{
			// Flags 6 are CKF_RW_SESSION (2) plus CKF_SERIAL_SESSION (4), giving a read-write
			// session with no notify callback.
			return this.Pkcs11.C_OpenSession(aSlotID, 6L, null, null);
		}

		[Throws(new string[]
		{
			"sun.security.pkcs11.wrapper.PKCS11Exception"
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void closeSession(long aSessionID)
		{
			this.Pkcs11.C_CloseSession(aSessionID);
		}

		[Throws(new string[]
		{
			"sun.security.pkcs11.wrapper.PKCS11Exception"
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void login(long aSessionID, string aCardPIN)
		{
			// User type 1 is CKU_USER. The PIN is handed over as a char array.
			this.Pkcs11.C_Login(aSessionID, 1L, String.instancehelper_toCharArray(aCardPIN));
		}

		[Throws(new string[]
		{
			"sun.security.pkcs11.wrapper.PKCS11Exception"
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void logout(long aSessionID)
		{
			this.Pkcs11.C_Logout(aSessionID);
		}

		[Throws(new string[]
		{
			"sun.security.pkcs11.wrapper.PKCS11Exception"
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool isAnyObjectExist(long aSessionID)
		{
			// The single attribute is CKA_TOKEN = true, so any persistent object on the token
			// matches. The result is true as soon as one handle comes back.
			CK_ATTRIBUTE[] aTemplate = new CK_ATTRIBUTE[]
			{
				new CK_ATTRIBUTE(1L, true)
			};
			long[] array = this.objeAra(aSessionID, aTemplate);
			if (array.Length == 0)
			{
				return false;
			}
			return true;
		}

		[Throws(new string[]
		{
			"sun.security.pkcs11.wrapper.PKCS11Exception"
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void importCertificate(long aSessionID, string aCertLabel, X509Certificate aSertifika)
		{
			// The attribute list built by the card type's template is converted to an array and
			// created as a new object in the session.
			List certificateTemplate = this.cardType.getCardTemplate().getCertificateTemplate(aCertLabel, aSertifika);
			this.Pkcs11.C_CreateObject(aSessionID, (CK_ATTRIBUTE[])certificateTemplate.toArray(new CK_ATTRIBUTE[0]));
		}

		[Throws(new string[]
		{
			"sun.security.pkcs11.wrapper.PKCS11Exception",
			"tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.SmartCardException",
			"java.io.IOException"
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void createKeyPair(long aSessionID, string aKeyLabel, AlgorithmParameterSpec aParamSpec, bool aIsSign, bool aIsEncrypt)
		{
			// Dispatches on the parameter spec type. ECParameterSpec is used directly, while
			// ECGenParameterSpec is first resolved by curve name through NamedCurve. An unknown
			// curve name and an unsupported spec type both raise SmartCardException with
			// ErrorMessages[22].
			if (aParamSpec is RSAKeyGenParameterSpec)
			{
				this.GenerateRsaKeyPair(aSessionID, aKeyLabel, (RSAKeyGenParameterSpec)aParamSpec, aIsSign, aIsEncrypt);
				return;
			}
			if (aParamSpec is ECParameterSpec)
			{
				this.GenerateEcKeyPair(aSessionID, aKeyLabel, (ECParameterSpec)aParamSpec, aIsSign, aIsEncrypt);
				return;
			}
			if (aParamSpec is ECGenParameterSpec)
			{
				ECGenParameterSpec ecGenParameterSpec = (ECGenParameterSpec)aParamSpec;
				ECParameterSpec ecParameterSpec = NamedCurve.getECParameterSpec(ecGenParameterSpec.getName());
				if (ecParameterSpec == null)
				{
					throw new SmartCardException(ErrorMessages[22]);
				}
				this.GenerateEcKeyPair(aSessionID, aKeyLabel, ecParameterSpec, aIsSign, aIsEncrypt);
				return;
			}
			throw new SmartCardException(ErrorMessages[22]);
		}

		[Throws(new string[]
		{
			"sun.security.pkcs11.wrapper.PKCS11Exception"
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void createSecretKey(long aSessionID, SecretKey aKey)
		{
			List secretKeyCreateTemplate = this.cardType.getCardTemplate().getSecretKeyCreateTemplate(aKey);
			// The token generates the key with the mechanism reported by aKey and no mechanism
			// parameter, using the create template. importSecretKey instead creates the object
			// with C_CreateObject from the import template.
			CK_MECHANISM ck_MECHANISM = new CK_MECHANISM();
			ck_MECHANISM.mechanism = aKey.getGenerationMechanism();
			ck_MECHANISM.pParameter = null;
			this.Pkcs11.C_GenerateKey(aSessionID, ck_MECHANISM, (CK_ATTRIBUTE[])secretKeyCreateTemplate.toArray(new CK_ATTRIBUTE[0]));
		}

		[Throws(new string[]
		{
			"sun.security.pkcs11.wrapper.PKCS11Exception"
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void importSecretKey(long aSessionId, SecretKey aKey)
		{
			List secretKeyImportTemplate = this.cardType.getCardTemplate().getSecretKeyImportTemplate(aKey);
			this.Pkcs11.C_CreateObject(aSessionId, (CK_ATTRIBUTE[])secretKeyImportTemplate.toArray(new CK_ATTRIBUTE[0]));
		}

		[Throws(new string[]
		{
			"sun.security.pkcs11.wrapper.PKCS11Exception"
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual byte[] signDataWithKeyID(long aSessionID, long aKeyID, CK_MECHANISM aMechanism, byte[] aImzalanacak)
		{
			// C_SignInit must precede C_Sign on the same session. The data is signed in one
			// single-part call with the given key handle.
			this.Pkcs11.C_SignInit(aSessionID, aMechanism, aKeyID);
			byte[] result = this.Pkcs11.C_Sign(aSessionID, aImzalanacak);
			return result;
		}

		[Throws(new string[]
		{
			"sun.security.pkcs11.wrapper.PKCS11Exception",
			"tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.SmartCardException"
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual byte[] signDataWithCertSerialNo(long aSessionID, byte[] aSerialNumber, CK_MECHANISM aMechanism, byte[] aImzalanacak)
		{
			// The private key is found through the certificate: the template asks for CKA_CLASS =
			// CKO_PRIVATE_KEY (3), CKA_ID (258) equal to the bytes read for the serial number, and
			// CKA_PRIVATE and CKA_TOKEN both true.
			byte[] attributeValueForCert = this.ReadCertificateValue(aSessionID, aSerialNumber);
			CK_ATTRIBUTE[] aTemplate = new CK_ATTRIBUTE[]
			{
				new CK_ATTRIBUTE(0L, 3L),
				new CK_ATTRIBUTE(258L, attributeValueForCert),
				new CK_ATTRIBUTE(2L, true),
				new CK_ATTRIBUTE(1L, true)
			};
			// If several keys match, the first handle is used. If none match, SmartCardException
			// is thrown with ErrorMessages[12] before any sign call.
			long[] array = this.objeAra(aSessionID, aTemplate);
			if (array.Length == 0)
			{
				string message = ErrorMessages[12];
				throw new SmartCardException(message);
			}
			this.Pkcs11.C_SignInit(aSessionID, aMechanism, array[0]);
			byte[] result = this.Pkcs11.C_Sign(aSessionID, aImzalanacak);
			return result;
		}

		[Throws(new string[]
		{
			"sun.security.pkcs11.wrapper.PKCS11Exception",
			"tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.SmartCardException"
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual byte[] decryptDataWithCertSerialNo(long aSessionID, byte[] aSerialNumber, CK_MECHANISM aMechanism, byte[] aData)
		{
			// The input is passed through NormalizeUnsignedBytes before decrypting. The key lookup
			// mirrors signing, but the CKA_ID bytes come from ReadCertificateData rather than
			// ReadCertificateValue.
			byte[] encryptedSessionId = this.NormalizeUnsignedBytes(aData);
			byte[] certBytes = this.ReadCertificateData(aSessionID, aSerialNumber);
			CK_ATTRIBUTE[] aTemplate = new CK_ATTRIBUTE[]
			{
				new CK_ATTRIBUTE(0L, 3L),
				new CK_ATTRIBUTE(258L, certBytes),
				new CK_ATTRIBUTE(2L, true),
				new CK_ATTRIBUTE(1L, true)
			};
			long[] array = this.objeAra(aSessionID, aTemplate);
			if (array.Length == 0)
			{
				string message = ErrorMessages[12];
				throw new SmartCardException(message);
			}
			// Plaintext is written into a 1024-byte buffer and then copied out at the length
			// C_Decrypt returns. For example, a return of 48 yields a 48-byte array.
			byte[] array2 = new byte[1024];
			this.Pkcs11.C_DecryptInit(aSessionID, aMechanism, array[0]);
			int num = this.Pkcs11.C_Decrypt(aSessionID, encryptedSessionId, 0, encryptedSessionId.Length, array2, 0, array2.Length);
			byte[] array3 = new byte[num];
			System.Array.Copy(array2, 0, array3, 0, num);
			return array3;
		}

		[Throws(new string[]
		{
			"sun.security.pkcs11.wrapper.PKCS11Exception",
			"tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.SmartCardException"
		})]
		[Signature("(J)Ljava/util/List<[B>;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual List getSignatureCertificates(long aSessionID)
		{
			// Delegates to FindCertificates with true. getEncryptionCertificates passes false
			// instead. The list elements are byte arrays.
			return this.FindCertificates(aSessionID, true);
		}

		[Throws(new string[]
		{
			"sun.security.pkcs11.wrapper.PKCS11Exception",
			"tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.SmartCardException"
		})]
		[Signature("(J)Ljava/util/List<[B>;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual List getEncryptionCertificates(long aSessionID)
		{
			return this.FindCertificates(aSessionID, false);
		}

		[Throws(new string[]
		{
			"sun.security.pkcs11.wrapper.PKCS11Exception",
			"tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.SmartCardException"
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string[] getSignatureKeyLabels(long aSessionID)
		{
			// Matches token objects whose class is private key (3) and whose CKA_SIGN (264) is
			// true. GetStringAttributes then gives one string per matching key.
			CK_ATTRIBUTE[] aTemplate = new CK_ATTRIBUTE[]
			{
				new CK_ATTRIBUTE(1L, true),
				new CK_ATTRIBUTE(0L, 3L),
				new CK_ATTRIBUTE(264L, true)
			};
			return this.GetStringAttributes(aSessionID, aTemplate);
		}
	}
}
