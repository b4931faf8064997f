/*
 * Declares the operations a caller uses to drive a PKCS#11 token through the
 * sun.security.pkcs11.wrapper types: listing slots and tokens, opening sessions, logging in,
 * changing PINs, and creating, finding, reading, updating and deleting keys, certificates and data
 * objects. It also covers signing, verifying, encrypting, decrypting, wrapping and unwrapping with
 * keys held on the token. Slot-level methods take a slot id from getSlotList or
 * getTokenPresentSlotList, while most other methods take the long returned by openSession. The
 * usual order is therefore list slots, open a session, log in where needed, work, log out and
 * close the session. Objects are addressed by label, certificate serial number, object handle or
 * key template, and many operations come as overloads for these forms. The exceptions each method
 * may raise are recorded in IKVM Throws attributes, not in the C# signature, so callers must read
 * the attribute to know what to catch.
 */
using System;

namespace tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11
{
	[global::IKVM.Attributes.SourceFile("ISmartCard.java")]
	public interface ISmartCard
	{
		/// <summary>
		/// Holds one shared slf4j logger as a static readonly field on a nested class; code reaches
		/// it as ISmartCard.__Fields.mLogger.
		/// </summary>
		public static class __Fields { public static readonly global::org.slf4j.Logger mLogger; }
		
		/// <summary>
		/// Takes an object handle rather than a label, such as the long returned by the
		/// getPrivateKeyObjID or getPublicKeyObjID lookups, and returns the value as a raw byte
		/// array.
		/// </summary>
		[global::IKVM.Attributes.Throws(new string[] {"tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.SmartCardException", "sun.security.pkcs11.wrapper.PKCS11Exception"})]
		byte[] getModulusOfKey(long sessionId, long objectId);
		
		/// <summary>
		/// Looks the key up by label; the overload taking a byte[] serial number finds it by
		/// certificate serial instead. Passing a literal null as the second argument will not
		/// compile, since it matches both overloads.
		/// </summary>
		[global::IKVM.Attributes.Throws(new string[] {"sun.security.pkcs11.wrapper.PKCS11Exception", "tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.SmartCardException"})]
		java.security.spec.KeySpec readPublicKeySpec(long sessionId, string label);
		
		/// <summary>
		/// The PIN is a string here, while setSOPin and changeUserPin take PINs as byte arrays, so
		/// callers must convert between the two forms themselves.
		/// </summary>
		[global::IKVM.Attributes.Throws(new string[] {"sun.security.pkcs11.wrapper.PKCS11Exception"})]
		void login(long sessionId, string pin);
		
		/// <summary>
		/// The session id comes last, after two string arguments of the same type, so swapping old
		/// and new passwords is not caught by the compiler.
		/// </summary>
		[global::IKVM.Attributes.Throws(new string[] {"sun.security.pkcs11.wrapper.PKCS11Exception"})]
		void changePassword(string oldPassword, string newPassword, long sessionId);
		
		[global::IKVM.Attributes.Throws(new string[] {"sun.security.pkcs11.wrapper.PKCS11Exception"})]
		void logout(long sessionId);
		
		/// <summary>
		/// Takes old and new PINs as bytes followed by the session id, the same argument order as
		/// changeUserPin.
		/// </summary>
		[global::IKVM.Attributes.Throws(new string[] {"sun.security.pkcs11.wrapper.PKCS11Exception"})]
		void setSOPin(byte[] oldPin, byte[] newPin, long sessionId);
		
		/// <summary>
		/// In PKCS#11 a slot can exist with no token inserted; this method is the token-present
		/// counterpart of getSlotList, which takes no such filter.
		/// </summary>
		[global::IKVM.Attributes.Throws(new string[] {"sun.security.pkcs11.wrapper.PKCS11Exception"})]
		long[] getTokenPresentSlotList();
		
		/// <summary>
		/// The Signature attribute records the element type as Pair&lt;Long, String&gt;, a slot id
		/// with a description string. The C# return type is a raw java.util.List, so each element
		/// must be cast.
		/// </summary>
		[global::IKVM.Attributes.Throws(new string[] {"sun.security.pkcs11.wrapper.PKCS11Exception"})]
		[global::IKVM.Attributes.Signature("()Ljava/util/List<Ltr/gov/galrebex/renvevik/raldevia/api/common/util/bag/Pair<Ljava/lang/Long;Ljava/" +
			"lang/String;>;>;")]
		java.util.List getTokenPresentSlotListWithDescription();
		
		[global::IKVM.Attributes.Throws(new string[] {"sun.security.pkcs11.wrapper.PKCS11Exception"})]
		long[] getSlotList();
		
		/// <summary>
		/// Returns the PKCS#11 CK_SLOT_INFO structure for one slot id.
		/// </summary>
		[global::IKVM.Attributes.Throws(new string[] {"sun.security.pkcs11.wrapper.PKCS11Exception"})]
		sun.security.pkcs11.wrapper.CK_SLOT_INFO getSlotInfo(long slotId);
		
		/// <summary>
		/// Takes a session id, not a slot id, and returns the PKCS#11 CK_SESSION_INFO structure.
		/// </summary>
		[global::IKVM.Attributes.Throws(new string[] {"sun.security.pkcs11.wrapper.PKCS11Exception"})]
		sun.security.pkcs11.wrapper.CK_SESSION_INFO getSessionInfo(long sessionId);
		
		[global::IKVM.Attributes.Throws(new string[] {"sun.security.pkcs11.wrapper.PKCS11Exception"})]
		bool isTokenPresent(long slotId);
		
		/// <summary>
		/// Takes a slot id, so token details can be read without opening a session.
		/// </summary>
		[global::IKVM.Attributes.Throws(new string[] {"sun.security.pkcs11.wrapper.PKCS11Exception"})]
		sun.security.pkcs11.wrapper.CK_TOKEN_INFO getTokenInfo(long slotId);
		
		/// <summary>
		/// Returns PKCS#11 mechanism type codes, the same kind of value passed as the long
		/// mechanism argument or wrapped in a CK_MECHANISM elsewhere in this interface.
		/// </summary>
		[global::IKVM.Attributes.Throws(new string[] {"sun.security.pkcs11.wrapper.PKCS11Exception"})]
		long[] getMechanismList(long slotId);
		
		/// <summary>
		/// The returned long is the session handle that every sessionId parameter in this interface
		/// expects.
		/// </summary>
		[global::IKVM.Attributes.Throws(new string[] {"sun.security.pkcs11.wrapper.PKCS11Exception"})]
		long openSession(long slotId);
		
		/// <summary>
		/// Under PKCS#11, a handle is no longer valid once its session is closed, so it must not be
		/// passed to other methods afterwards.
		/// </summary>
		[global::IKVM.Attributes.Throws(new string[] {"sun.security.pkcs11.wrapper.PKCS11Exception"})]
		void closeSession(long sessionId);
		
		[global::IKVM.Attributes.Throws(new string[] {"sun.security.pkcs11.wrapper.PKCS11Exception"})]
		bool isAnyObjectExist(long sessionId);
		
		[global::IKVM.Attributes.Throws(new string[] {"sun.security.pkcs11.wrapper.PKCS11Exception"})]
		void importCertificate(long sessionId, string label, java.security.cert.X509Certificate certificate);
		
		/// <summary>
		/// Returns nothing, and the isSign and isEncrypt flags select the key's usage. The template
		/// overload that follows returns a KeySpec instead, and both also declare IOException.
		/// </summary>
		[global::IKVM.Attributes.Throws(new string[] {"sun.security.pkcs11.wrapper.PKCS11Exception", "tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.SmartCardException", "java.io.IOException"})]
		void createKeyPair(long sessionId, string label, java.security.spec.AlgorithmParameterSpec parameterSpec, bool isSign, bool isEncrypt);
		
		[global::IKVM.Attributes.Throws(new string[] {"sun.security.pkcs11.wrapper.PKCS11Exception", "tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.SmartCardException", "java.io.IOException"})]
		java.security.spec.KeySpec createKeyPair(long sessionId, tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.card.keytemplate.asymmetric.KeyPairTemplate template);

		/// <summary>
		/// Declares RALDEVIAException, not the PKCS#11 exceptions the other methods use.
		/// </summary>
		[global::IKVM.Attributes.Throws(new string[] {"tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException"})]
		byte[] generateRSAPrivateKey(long sessionId, int keyLength);
		
		/// <summary>
		/// Takes the mechanism as a bare long code. The CK_MECHANISM overload can also carry
		/// mechanism parameters, which this form cannot express.
		/// </summary>
		[global::IKVM.Attributes.Throws(new string[] {"sun.security.pkcs11.wrapper.PKCS11Exception", "tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.SmartCardException"})]
		[System.Obsolete]
		[global::java.lang.Deprecated()]
		byte[] signDataWithCertSerialNo(long sessionId, byte[] serialNumber, long mechanism, byte[] data);
		
		/// <summary>
		/// keyId is an object handle, the kind returned by getPrivateKeyObjIDFromCertificateSerial
		/// or getPrivateKeyObjIDFromPrivateKeyLabel.
		/// </summary>
		[global::IKVM.Attributes.Throws(new string[] {"sun.security.pkcs11.wrapper.PKCS11Exception", "tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.SmartCardException"})]
		byte[] signDataWithKeyID(long sessionId, long keyId, sun.security.pkcs11.wrapper.CK_MECHANISM mechanism, byte[] data);
		
		[global::IKVM.Attributes.Throws(new string[] {"sun.security.pkcs11.wrapper.PKCS11Exception", "tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.SmartCardException"})]
		byte[] signDataWithCertSerialNo(long sessionId, byte[] serialNumber, sun.security.pkcs11.wrapper.CK_MECHANISM mechanism, byte[] data);
		
		/// <summary>
		/// Same split as the signing overloads: this form takes a bare long mechanism code and is
		/// marked obsolete in favour of the CK_MECHANISM form.
		/// </summary>
		[global::IKVM.Attributes.Throws(new string[] {"sun.security.pkcs11.wrapper.PKCS11Exception", "tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.SmartCardException"})]
		[System.Obsolete]
		[global::java.lang.Deprecated()]
		byte[] decryptDataWithCertSerialNo(long sessionId, byte[] serialNumber, long mechanism, byte[] data);
		
		[global::IKVM.Attributes.Throws(new string[] {"sun.security.pkcs11.wrapper.PKCS11Exception", "tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.SmartCardException"})]
		byte[] decryptDataWithCertSerialNo(long sessionId, byte[] serialNumber, sun.security.pkcs11.wrapper.CK_MECHANISM mechanism, byte[] data);
		
		/// <summary>
		/// The Signature attribute gives the element type as byte[], so each item of the raw List
		/// is cast to a byte array of certificate data.
		/// </summary>
		[global::IKVM.Attributes.Throws(new string[] {"sun.security.pkcs11.wrapper.PKCS11Exception", "tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.SmartCardException"})]
		[global::IKVM.Attributes.Signature("(J)Ljava/util/List<[B>;")]
		java.util.List getSignatureCertificates(long sessionId);
		
		[global::IKVM.Attributes.Throws(new string[] {"sun.security.pkcs11.wrapper.PKCS11Exception", "tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.SmartCardException"})]
		[global::IKVM.Attributes.Signature("(J)Ljava/util/List<[B>;")]
		java.util.List getEncryptionCertificates(long sessionId);
		
		[global::IKVM.Attributes.Throws(new string[] {"sun.security.pkcs11.wrapper.PKCS11Exception", "tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.SmartCardException"})]
		string[] getSignatureKeyLabels(long sessionId);
		
		/// <summary>
		/// Returns a long object handle usable wherever an objectId or keyId parameter is taken,
		/// such as signDataWithKeyID or getAttributeValue.
		/// </summary>
		[global::IKVM.Attributes.Throws(new string[] {"tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.SmartCardException", "sun.security.pkcs11.wrapper.PKCS11Exception"})]
		long getPrivateKeyObjIDFromCertificateSerial(long sessionId, byte[] serialNumber);
		
		[global::IKVM.Attributes.Throws(new string[] {"tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.SmartCardException", "sun.security.pkcs11.wrapper.PKCS11Exception"})]
		long getPrivateKeyObjIDFromPrivateKeyLabel(long sessionId, string label);
		
		[global::IKVM.Attributes.Throws(new string[] {"tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.SmartCardException", "sun.security.pkcs11.wrapper.PKCS11Exception"})]
		long getPublicKeyObjIDFromPublicKeyLabel(long sessionId, string label);
		
		[global::IKVM.Attributes.Throws(new string[] {"sun.security.pkcs11.wrapper.PKCS11Exception", "tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.SmartCardException"})]
		string[] getEncryptionKeyLabels(long sessionId);
		
		[global::IKVM.Attributes.Throws(new string[] {"sun.security.pkcs11.wrapper.PKCS11Exception"})]
		bool isObjectExist(long sessionId, string label);
		
		/// <summary>
		/// Private and public data objects have separate write, read, update and delete methods, so
		/// the variant used must match how the object was stored.
		/// </summary>
		[global::IKVM.Attributes.Throws(new string[] {"sun.security.pkcs11.wrapper.PKCS11Exception"})]
		void writePrivateData(long sessionId, string label, byte[] data);
		
		[global::IKVM.Attributes.Throws(new string[] {"sun.security.pkcs11.wrapper.PKCS11Exception"})]
		void writePublicData(long sessionId, string label, byte[] data);
		
		/// <summary>
		/// Returns a List&lt;byte[]&gt; per the Signature attribute rather than a single array, so
		/// callers should not assume exactly one entry.
		/// </summary>
		[global::IKVM.Attributes.Throws(new string[] {"sun.security.pkcs11.wrapper.PKCS11Exception", "tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.SmartCardException"})]
		[global::IKVM.Attributes.Signature("(JLjava/lang/String;)Ljava/util/List<[B>;")]
		java.util.List readPrivateData(long sessionId, string label);
		
		[global::IKVM.Attributes.Throws(new string[] {"sun.security.pkcs11.wrapper.PKCS11Exception", "tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.SmartCardException"})]
		[global::IKVM.Attributes.Signature("(JLjava/lang/String;)Ljava/util/List<[B>;")]
		java.util.List readPublicData(long sessionId, string label);
		
		[global::IKVM.Attributes.Throws(new string[] {"sun.security.pkcs11.wrapper.PKCS11Exception"})]
		bool isPublicKeyExist(long sessionId, string label);
		
		[global::IKVM.Attributes.Throws(new string[] {"sun.security.pkcs11.wrapper.PKCS11Exception"})]
		bool isPrivateKeyExist(long sessionId, string label);
		
		[global::IKVM.Attributes.Throws(new string[] {"sun.security.pkcs11.wrapper.PKCS11Exception"})]
		bool isCertificateExist(long sessionId, string label);
		
		/// <summary>
		/// The label overload returns a list of byte arrays, while the serial-number overload
		/// returns one byte[]. Passing a literal null for the second argument is ambiguous and will
		/// not compile.
		/// </summary>
		[global::IKVM.Attributes.Throws(new string[] {"sun.security.pkcs11.wrapper.PKCS11Exception", "tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.SmartCardException"})]
		[global::IKVM.Attributes.Signature("(JLjava/lang/String;)Ljava/util/List<[B>;")]
		java.util.List readCertificate(long sessionId, string label);
		
		[global::IKVM.Attributes.Throws(new string[] {"sun.security.pkcs11.wrapper.PKCS11Exception", "tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.SmartCardException"})]
		byte[] readCertificate(long sessionId, byte[] serialNumber);
		
		[global::IKVM.Attributes.Throws(new string[] {"sun.security.pkcs11.wrapper.PKCS11Exception", "tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.SmartCardException"})]
		java.security.spec.KeySpec readPublicKeySpec(long sessionId, byte[] serialNumber);
		
		[global::IKVM.Attributes.Throws(new string[] {"sun.security.pkcs11.wrapper.PKCS11Exception", "tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.SmartCardException"})]
		void updatePrivateData(long sessionId, string label, byte[] data);
		
		[global::IKVM.Attributes.Throws(new string[] {"sun.security.pkcs11.wrapper.PKCS11Exception", "tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.SmartCardException"})]
		void updatePublicData(long sessionId, string label, byte[] data);
		
		/// <summary>
		/// Object and data deletion are separate methods for each visibility, giving four delete
		/// methods in all; each takes a label.
		/// </summary>
		[global::IKVM.Attributes.Throws(new string[] {"sun.security.pkcs11.wrapper.PKCS11Exception", "tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.SmartCardException"})]
		void deletePrivateObject(long sessionId, string label);
		
		[global::IKVM.Attributes.Throws(new string[] {"sun.security.pkcs11.wrapper.PKCS11Exception", "tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.SmartCardException"})]
		void deletePublicObject(long sessionId, string label);
		
		[global::IKVM.Attributes.Throws(new string[] {"sun.security.pkcs11.wrapper.PKCS11Exception", "tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.SmartCardException"})]
		void deletePrivateData(long sessionId, string label);
		
		[global::IKVM.Attributes.Throws(new string[] {"sun.security.pkcs11.wrapper.PKCS11Exception", "tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.SmartCardException"})]
		void deletePublicData(long sessionId, string label);
		
		/// <summary>
		/// length is an int byte count and the result comes back as a new byte array.
		/// </summary>
		[global::IKVM.Attributes.Throws(new string[] {"sun.security.pkcs11.wrapper.PKCS11Exception"})]
		byte[] getRandomData(long sessionId, int length);
		
		/// <summary>
		/// Keyed by slot id, like getTokenInfo, so it needs no open session.
		/// </summary>
		[global::IKVM.Attributes.Throws(new string[] {"sun.security.pkcs11.wrapper.PKCS11Exception"})]
		byte[] getTokenSerialNo(long slotId);
		
		/// <summary>
		/// Finds the signing key by label rather than by handle or certificate serial. This
		/// obsolete form takes a long mechanism code; the next overload takes a CK_MECHANISM.
		/// </summary>
		[global::IKVM.Attributes.Throws(new string[] {"sun.security.pkcs11.wrapper.PKCS11Exception", "tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.SmartCardException"})]
		[System.Obsolete]
		[global::java.lang.Deprecated()]
		byte[] signData(long sessionId, string keyLabel, byte[] data, long mechanism);
		
		[global::IKVM.Attributes.Throws(new string[] {"sun.security.pkcs11.wrapper.PKCS11Exception", "tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.SmartCardException"})]
		byte[] signData(long sessionId, string keyLabel, byte[] data, sun.security.pkcs11.wrapper.CK_MECHANISM mechanism);
		
		/// <summary>
		/// Returns void, so there is no result to check and a rejected signature can only surface
		/// as an exception. Only a long mechanism form exists, with no CK_MECHANISM overload.
		/// </summary>
		[global::IKVM.Attributes.Throws(new string[] {"sun.security.pkcs11.wrapper.PKCS11Exception", "tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.SmartCardException"})]
		void verifyData(long sessionId, string keyLabel, byte[] data, byte[] signature, long mechanism);
		
		/// <summary>
		/// Encryption by key label, split like signing into an obsolete long-mechanism form and a
		/// CK_MECHANISM form.
		/// </summary>
		[global::IKVM.Attributes.Throws(new string[] {"sun.security.pkcs11.wrapper.PKCS11Exception", "tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.SmartCardException"})]
		[System.Obsolete]
		[global::java.lang.Deprecated()]
		byte[] encryptData(long sessionId, string keyLabel, byte[] data, long mechanism);
		
		[global::IKVM.Attributes.Throws(new string[] {"sun.security.pkcs11.wrapper.PKCS11Exception", "tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.SmartCardException"})]
		byte[] encryptData(long sessionId, string keyLabel, byte[] data, sun.security.pkcs11.wrapper.CK_MECHANISM mechanism);
		
		[global::IKVM.Attributes.Throws(new string[] {"sun.security.pkcs11.wrapper.PKCS11Exception", "tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.SmartCardException"})]
		[System.Obsolete]
		[global::java.lang.Deprecated()]
		byte[] decryptData(long sessionId, string keyLabel, byte[] data, long mechanism);
		
		[global::IKVM.Attributes.Throws(new string[] {"sun.security.pkcs11.wrapper.PKCS11Exception", "tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.SmartCardException"})]
		byte[] decryptData(long sessionId, string keyLabel, byte[] data, sun.security.pkcs11.wrapper.CK_MECHANISM mechanism);
		
		/// <summary>
		/// The certificate and the private key each get their own label.
		/// </summary>
		[global::IKVM.Attributes.Throws(new string[] {"sun.security.pkcs11.wrapper.PKCS11Exception", "tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.SmartCardException", "java.io.IOException"})]
		void importCertificateAndKey(long sessionId, string certificateLabel, string keyLabel, java.security.PrivateKey privateKey, java.security.cert.X509Certificate certificate);
		
		/// <summary>
		/// The obsolete form takes a KeyPair, subject bytes and usage flags. The template overload
		/// declares only PKCS11Exception, not SmartCardException or IOException.
		/// </summary>
		[global::IKVM.Attributes.Throws(new string[] {"sun.security.pkcs11.wrapper.PKCS11Exception", "tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.SmartCardException", "java.io.IOException"})]
		[System.Obsolete]
		[global::java.lang.Deprecated()]
		void importKeyPair(long sessionId, string label, java.security.KeyPair keyPair, byte[] subject, bool isSign, bool isEncrypt);
		
		/// <summary>
		/// Takes no session and an int slotIndex, unlike the long slot ids used elsewhere. Both
		/// PINs are passed as strings.
		/// </summary>
		[global::IKVM.Attributes.Throws(new string[] {"sun.security.pkcs11.wrapper.PKCS11Exception"})]
		void formatToken(string soPin, string userPin, string label, int slotIndex);
		
		[global::IKVM.Attributes.Throws(new string[] {"sun.security.pkcs11.wrapper.PKCS11Exception"})]
		void changeUserPin(byte[] oldPin, byte[] newPin, long sessionId);
		
		/// <summary>
		/// No Throws attribute is declared, so failure is reported through the bool result.
		/// </summary>
		bool setContainer(byte[] containerName, long sessionId);
		
		/// <summary>
		/// Takes no session id and declares no exceptions, so the bool result is the only failure
		/// signal. The overload below differs only in taking the certificate as raw bytes.
		/// </summary>
		bool importCertificateAndKeyWithCSP(byte[] keyData, int keyLength, string containerName, string providerName, java.security.cert.X509Certificate certificate, int keySpec);
		
		bool importCertificateAndKeyWithCSP(byte[] keyData, int keyLength, string containerName, string providerName, byte[] certificate, int keySpec);
		
		/// <summary>
		/// This overload takes a SecretKey object; another createSecretKey takes a
		/// SecretKeyTemplate, and both declare only PKCS11Exception.
		/// </summary>
		[global::IKVM.Attributes.Throws(new string[] {"sun.security.pkcs11.wrapper.PKCS11Exception"})]
		void createSecretKey(long sessionId, tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.card.ops.key.SecretKey secretKey);
		
		[global::IKVM.Attributes.Throws(new string[] {"sun.security.pkcs11.wrapper.PKCS11Exception"})]
		void importSecretKey(long sessionId, tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.card.ops.key.SecretKey secretKey);
		
		/// <summary>
		/// Returns a CardType with no arguments, as does getCardType.
		/// </summary>
		CardType getKartTipi();
		
		/// <summary>
		/// Takes a PKCS#11 CK_ATTRIBUTE template, the standard way of describing objects by
		/// attribute values, and returns long handles of the same kind as the objectId parameters
		/// elsewhere.
		/// </summary>
		[global::IKVM.Attributes.Throws(new string[] {"sun.security.pkcs11.wrapper.PKCS11Exception"})]
		long[] objeAra(long sessionId, sun.security.pkcs11.wrapper.CK_ATTRIBUTE[] template);
		
		/// <summary>
		/// Returns void, so the values come back in the CK_ATTRIBUTE elements of the array passed
		/// in, which the caller must allocate with the attribute types it wants.
		/// </summary>
		[global::IKVM.Attributes.Throws(new string[] {"sun.security.pkcs11.wrapper.PKCS11Exception"})]
		void getAttributeValue(long sessionId, long objectId, sun.security.pkcs11.wrapper.CK_ATTRIBUTE[] attributes);
		
		/// <summary>
		/// Objects are renamed by their current label, so a label shared by several objects cannot
		/// be told apart here.
		/// </summary>
		[global::IKVM.Attributes.Throws(new string[] {"sun.security.pkcs11.wrapper.PKCS11Exception", "tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.SmartCardException"})]
		void changeLabel(long sessionId, string oldLabel, string newLabel);
		
		/// <summary>
		/// The wrapping key and the key to wrap are both given by label; the next overload takes
		/// them as KeyTemplate objects. The wrapped key is returned as bytes.
		/// </summary>
		[global::IKVM.Attributes.Throws(new string[] {"sun.security.pkcs11.wrapper.PKCS11Exception", "tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.SmartCardException"})]
		byte[] wrapKey(long sessionId, sun.security.pkcs11.wrapper.CK_MECHANISM mechanism, string wrapperKeyLabel, string keyLabel);
		
		[global::IKVM.Attributes.Throws(new string[] {"sun.security.pkcs11.wrapper.PKCS11Exception", "tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.SmartCardException"})]
		byte[] wrapKey(long sessionId, sun.security.pkcs11.wrapper.CK_MECHANISM mechanism, tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.card.keytemplate.KeyTemplate wrapperKeyTemplate, tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.card.keytemplate.KeyTemplate keyTemplate);
		
		/// <summary>
		/// Three unwrapKey overloads differ only in the third argument: a label string, a
		/// KeyTemplate or a byte[] id. A literal null there matches all three and will not compile.
		/// Each returns nothing, so keyTemplate is the only description the caller gives of the key
		/// being created.
		/// </summary>
		[global::IKVM.Attributes.Throws(new string[] {"sun.security.pkcs11.wrapper.PKCS11Exception", "tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.SmartCardException"})]
		void unwrapKey(long sessionId, sun.security.pkcs11.wrapper.CK_MECHANISM mechanism, string unwrapperKeyLabel, byte[] wrappedKey, tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.card.keytemplate.KeyTemplate keyTemplate);
		
		[global::IKVM.Attributes.Throws(new string[] {"sun.security.pkcs11.wrapper.PKCS11Exception", "tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.SmartCardException"})]
		void unwrapKey(long sessionId, sun.security.pkcs11.wrapper.CK_MECHANISM mechanism, tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.card.keytemplate.KeyTemplate unwrapperKeyTemplate, byte[] wrappedKey, tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.card.keytemplate.KeyTemplate keyTemplate);
		
		CardType getCardType();
		
		/// <summary>
		/// Takes a template and declares only PKCS11Exception, unlike the older KeyPair form.
		/// </summary>
		[global::IKVM.Attributes.Throws(new string[] {"sun.security.pkcs11.wrapper.PKCS11Exception"})]
		void importKeyPair(long sessionId, tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.card.keytemplate.asymmetric.KeyPairTemplate template);
		
		[global::IKVM.Attributes.Throws(new string[] {"sun.security.pkcs11.wrapper.PKCS11Exception"})]
		void createSecretKey(long sessionId, tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.card.keytemplate.symmetric.SecretKeyTemplate template);
		
		[global::IKVM.Attributes.Throws(new string[] {"sun.security.pkcs11.wrapper.PKCS11Exception", "tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.SmartCardException"})]
		void unwrapKey(long sessionId, sun.security.pkcs11.wrapper.CK_MECHANISM mechanism, byte[] unwrapperKeyId, byte[] wrappedKey, tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.card.keytemplate.KeyTemplate keyTemplate);
		
		/// <summary>
		/// Takes a session and returns bool with no Throws attribute, unlike the wrapKey and
		/// unwrapKey methods, which all declare both exception types.
		/// </summary>
		bool isSupportsWrapUnwrap(long sessionId);
		
		/// <summary>
		/// Returns labels as a string array, which can then be passed as the wrapperKeyLabel
		/// argument of wrapKey.
		/// </summary>
		[global::IKVM.Attributes.Throws(new string[] {"sun.security.pkcs11.wrapper.PKCS11Exception", "tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.SmartCardException"})]
		string[] getWrapperKeyLabels(long sessionId);
		
		/// <summary>
		/// Returns labels as strings, the kind unwrapKey takes as unwrapperKeyLabel.
		/// </summary>
		[global::IKVM.Attributes.Throws(new string[] {"sun.security.pkcs11.wrapper.PKCS11Exception", "tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.SmartCardException"})]
		string[] getUnwrapperKeyLabels(long sessionId);
	}
}
