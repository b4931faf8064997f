/*
 * An internal contract for token operations, with failures signalled by the PKCS#11 wrapper's
 * PKCS11Exception, java.io.IOException or SmartCardException. Its methods cover importing keys and
 * certificates, reading, writing and deleting data objects, generating keys, signing, verifying,
 * encrypting and decrypting, and managing the password and PUK. Its types line up around one piece
 * of state: initialize takes a long, a CardType and a string, and getSlot, getCardType and
 * getPassword return those same three types. The GetSlotAndCardType overloads return a Pair of
 * Long and CardType, which matches the first two parameters of initialize.
 */
using System;

namespace tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11
{
	
	internal interface ISmartCardManager
	{
		void initialize(long paramLong, CardType paramCardType, string paramString);
		
		/// <summary>
		/// ThrowsAttribute lists checked exceptions in Java form only, and the C# compiler does not
		/// enforce it, so .NET callers get no compile-time prompt to catch PKCS11Exception or
		/// IOException here or on any member below.
		/// </summary>
		[IKVM.Attributes.ThrowsAttribute(new string[] { "sun.security.pkcs11.wrapper.PKCS11Exception", "java.io.IOException" })]
		string getCardSerialNumber();
		/// <summary>
		/// Unlike getCardSerialNumber, this also declares SmartCardException, so callers must
		/// handle three exception types.
		/// </summary>
		[IKVM.Attributes.ThrowsAttribute(new string[] { "sun.security.pkcs11.wrapper.PKCS11Exception", "java.io.IOException", "tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.SmartCardException" })]
		void importCertificateAndKey(string paramString1, string paramString2, java.security.PrivateKey paramPrivateKey, java.security.cert.X509Certificate paramX509Certificate);
		/// <summary>
		/// Each byte array is followed by an int, and success is reported as a bool.
		/// SmartCardException is absent from its throws list, unlike importCertificateAndKey.
		/// </summary>
		[IKVM.Attributes.ThrowsAttribute(new string[] { "sun.security.pkcs11.wrapper.PKCS11Exception", "java.io.IOException" })]
		bool importCertificateAndKeyWithCSP(byte[] paramArrayOfByte1, int paramInt1, string paramString1, string paramString2, byte[] paramArrayOfByte2, int paramInt2);
		/// <summary>
		/// Takes a whole KeyPair plus one extra byte array and two flags. This differs from
		/// importCertificateAndKey, which takes only the private key with a certificate.
		/// </summary>
		[IKVM.Attributes.ThrowsAttribute(new string[] { "sun.security.pkcs11.wrapper.PKCS11Exception", "java.io.IOException", "tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.SmartCardException" })]
		void importKeyPair(string paramString1, java.security.KeyPair paramKeyPair, byte[] paramArrayOfByte, bool paramBoolean1, bool paramBoolean2);
		/// <summary>
		/// SignatureAttribute records the element type as byte[], but the C# type is the raw
		/// java.util.List, so each element arrives as object and must be cast to byte[].
		/// </summary>
		[IKVM.Attributes.ThrowsAttribute(new string[] { "java.io.IOException", "sun.security.pkcs11.wrapper.PKCS11Exception", "tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.SmartCardException" })]
		[IKVM.Attributes.SignatureAttribute("(Ljava/lang/String;)Ljava/util/List<[B>;")]
		java.util.List readCertificate(string paramString);
		/// <summary>
		/// Takes no arguments and, like getEncryptCertificates below, yields a raw list whose
		/// elements are byte arrays per the signature.
		/// </summary>
		[IKVM.Attributes.ThrowsAttribute(new string[] { "sun.security.pkcs11.wrapper.PKCS11Exception", "java.io.IOException", "tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.SmartCardException" })]
		[IKVM.Attributes.SignatureAttribute("()Ljava/util/List<[B>;")]
		java.util.List getSignCertificates();
		[IKVM.Attributes.ThrowsAttribute(new string[] { "java.io.IOException", "sun.security.pkcs11.wrapper.PKCS11Exception", "tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.SmartCardException" })]
		[IKVM.Attributes.SignatureAttribute("()Ljava/util/List<[B>;")]
		java.util.List getEncryptCertificates();
		/// <summary>
		/// This single-certificate import declares only PKCS11Exception and IOException, so it
		/// never surfaces SmartCardException to callers.
		/// </summary>
		[IKVM.Attributes.ThrowsAttribute(new string[] { "java.io.IOException", "sun.security.pkcs11.wrapper.PKCS11Exception" })]
		void importCertificate(string paramString, java.security.cert.X509Certificate paramX509Certificate);
		/// <summary>
		/// Reads return a list of byte arrays for one string argument, whereas writePrivateData
		/// takes a single array. A read can therefore yield several entries where a write stored
		/// one.
		/// </summary>
		[IKVM.Attributes.ThrowsAttribute(new string[] { "sun.security.pkcs11.wrapper.PKCS11Exception", "java.io.IOException", "tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.SmartCardException" })]
		[IKVM.Attributes.SignatureAttribute("(Ljava/lang/String;)Ljava/util/List<[B>;")]
		java.util.List readPrivateData(string paramString);
		[IKVM.Attributes.ThrowsAttribute(new string[] { "sun.security.pkcs11.wrapper.PKCS11Exception", "java.io.IOException", "tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.SmartCardException" })]
		[IKVM.Attributes.SignatureAttribute("(Ljava/lang/String;)Ljava/util/List<[B>;")]
		java.util.List readPublicData(string paramString);
		/// <summary>
		/// The write methods declare no SmartCardException, while the read and delete methods for
		/// the same kind of data do.
		/// </summary>
		[IKVM.Attributes.ThrowsAttribute(new string[] { "sun.security.pkcs11.wrapper.PKCS11Exception", "java.io.IOException" })]
		void writePrivateData(string paramString, byte[] paramArrayOfByte);
		[IKVM.Attributes.ThrowsAttribute(new string[] { "sun.security.pkcs11.wrapper.PKCS11Exception", "java.io.IOException" })]
		void writePublicData(string paramString, byte[] paramArrayOfByte);
		/// <summary>
		/// Delete methods return nothing, so callers learn of failure only through the declared
		/// exceptions, not a status value.
		/// </summary>
		[IKVM.Attributes.ThrowsAttribute(new string[] { "java.io.IOException", "sun.security.pkcs11.wrapper.PKCS11Exception", "tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.SmartCardException" })]
		void deletePrivateData(string paramString);
		[IKVM.Attributes.ThrowsAttribute(new string[] { "java.io.IOException", "sun.security.pkcs11.wrapper.PKCS11Exception", "tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.SmartCardException" })]
		void deletePublicData(string paramString);
		/// <summary>
		/// Returns a bool and declares no SmartCardException. The second parameter is a flag whose
		/// effect is left to the implementation.
		/// </summary>
		[IKVM.Attributes.ThrowsAttribute(new string[] { "java.io.IOException", "sun.security.pkcs11.wrapper.PKCS11Exception" })]
		bool isObjectExist(string paramString, bool paramBoolean);
		[IKVM.Attributes.ThrowsAttribute(new string[] { "sun.security.pkcs11.wrapper.PKCS11Exception", "java.io.IOException" })]
		bool isCardEmpty();
		/// <summary>
		/// Returns void, so any result of generation must be fetched separately, for example
		/// through getPublicKeySpec, which returns a java.security.spec.KeySpec.
		/// </summary>
		[IKVM.Attributes.ThrowsAttribute(new string[] { "sun.security.pkcs11.wrapper.PKCS11Exception", "java.io.IOException", "tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.SmartCardException" })]
		void generateKeyPair(string paramString, java.security.spec.AlgorithmParameterSpec paramAlgorithmParameterSpec, bool paramBoolean1, bool paramBoolean2);
		[IKVM.Attributes.ThrowsAttribute(new string[] { "sun.security.pkcs11.wrapper.PKCS11Exception", "java.io.IOException", "tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.SmartCardException" })]
		java.security.spec.KeySpec getPublicKeySpec(string paramString);
		/// <summary>
		/// The two sign overloads differ only in their first parameter: a byte array here, a string
		/// in the next. Both take an AlgorithmParameterSpec.
		/// </summary>
		[IKVM.Attributes.ThrowsAttribute(new string[] { "sun.security.pkcs11.wrapper.PKCS11Exception", "java.io.IOException", "tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.SmartCardException" })]
		byte[] sign(byte[] paramArrayOfByte1, byte[] paramArrayOfByte2, string paramString, java.security.spec.AlgorithmParameterSpec paramAlgorithmParameterSpec);
		[IKVM.Attributes.ThrowsAttribute(new string[] { "java.io.IOException", "sun.security.pkcs11.wrapper.PKCS11Exception", "tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.SmartCardException" })]
		byte[] sign(string paramString1, byte[] paramArrayOfByte, string paramString2, java.security.spec.AlgorithmParameterSpec paramAlgorithmParameterSpec);
		/// <summary>
		/// Unlike sign, encrypt and decrypt, verify takes no AlgorithmParameterSpec. It takes two
		/// byte arrays between two strings.
		/// </summary>
		[IKVM.Attributes.ThrowsAttribute(new string[] { "java.io.IOException", "sun.security.pkcs11.wrapper.PKCS11Exception", "tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.SmartCardException" })]
		bool verify(string paramString1, byte[] paramArrayOfByte1, byte[] paramArrayOfByte2, string paramString2);
		/// <summary>
		/// Encrypt has only the string-first form. Decrypt below has both the string-first and the
		/// byte-array-first forms, mirroring sign.
		/// </summary>
		[IKVM.Attributes.ThrowsAttribute(new string[] { "java.io.IOException", "sun.security.pkcs11.wrapper.PKCS11Exception", "tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.SmartCardException" })]
		byte[] encrypt(string paramString1, byte[] paramArrayOfByte, string paramString2, java.security.spec.AlgorithmParameterSpec paramAlgorithmParameterSpec);
		[IKVM.Attributes.ThrowsAttribute(new string[] { "sun.security.pkcs11.wrapper.PKCS11Exception", "java.io.IOException", "tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.SmartCardException" })]
		byte[] decrypt(string paramString1, byte[] paramArrayOfByte, string paramString2, java.security.spec.AlgorithmParameterSpec paramAlgorithmParameterSpec);
		[IKVM.Attributes.ThrowsAttribute(new string[] { "sun.security.pkcs11.wrapper.PKCS11Exception", "java.io.IOException", "tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.SmartCardException" })]
		byte[] decrypt(byte[] paramArrayOfByte1, byte[] paramArrayOfByte2, string paramString, java.security.spec.AlgorithmParameterSpec paramAlgorithmParameterSpec);
		/// <summary>
		/// These three accessors declare no exceptions and return the same types that initialize
		/// accepts.
		/// </summary>
		string getPassword();
		long getSlot();
		CardType getCardType();
		/// <summary>
		/// Token administration takes strings for formatToken and changePassword, but byte arrays
		/// for changePuk.
		/// </summary>
		[IKVM.Attributes.ThrowsAttribute(new string[] { "sun.security.pkcs11.wrapper.PKCS11Exception", "java.io.IOException" })]
		void formatToken(string paramString1, string paramString2, string paramString3);
		[IKVM.Attributes.ThrowsAttribute(new string[] { "sun.security.pkcs11.wrapper.PKCS11Exception", "java.io.IOException" })]
		void changePassword(string paramString1, string paramString2);
		[IKVM.Attributes.ThrowsAttribute(new string[] { "sun.security.pkcs11.wrapper.PKCS11Exception", "java.io.IOException" })]
		void changePuk(byte[] paramArrayOfByte1, byte[] paramArrayOfByte2);
		/// <summary>
		/// This and the methods after it declare only SmartCardException, not PKCS11Exception or
		/// IOException.
		/// </summary>
		[IKVM.Attributes.ThrowsAttribute(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.SmartCardException" })]
		string[] GetCardTerminals();
		/// <summary>
		/// The signature types the result as Pair of java.lang.Long and CardType, but the C# type
		/// is the raw Pair, so both components must be cast by the caller.
		/// </summary>
		[IKVM.Attributes.ThrowsAttribute(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.SmartCardException" })]
		[IKVM.Attributes.SignatureAttribute("(Ljava/lang/String;)Ltr/gov/galrebex/renvevik/raldevia/api/common/util/bag/Pair<Ljava/lang/Long;Ltr/gov/galrebex/renvevik/raldevia/api/smartcard/pkcs11/CardType;>;")]
		tr.gov.galrebex.renvevik.raldevia.api.common.util.bag.Pair GetSlotAndCardType(string paramString);
		[IKVM.Attributes.ThrowsAttribute(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.SmartCardException" })]
		[IKVM.Attributes.SignatureAttribute("(Ltr/gov/galrebex/renvevik/raldevia/api/smartcard/pkcs11/Application;)Ltr/gov/galrebex/renvevik/raldevia/api/common/util/bag/Pair<Ljava/lang/Long;Ltr/gov/galrebex/renvevik/raldevia/api/smartcard/pkcs11/CardType;>;")]
		tr.gov.galrebex.renvevik.raldevia.api.common.util.bag.Pair GetSlotAndCardType(Application paramApplication);
		/// <summary>
		/// Returns a raw java.util.List whose elements are, per the signature, Pair of Long and
		/// CardType, one pair per entry.
		/// </summary>
		[IKVM.Attributes.ThrowsAttribute(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.SmartCardException" })]
		[IKVM.Attributes.SignatureAttribute("(Ltr/gov/galrebex/renvevik/raldevia/api/smartcard/pkcs11/Application;)Ljava/util/List<Ltr/gov/galrebex/renvevik/raldevia/api/common/util/bag/Pair<Ljava/lang/Long;Ltr/gov/galrebex/renvevik/raldevia/api/smartcard/pkcs11/CardType;>;>;")]
		java.util.List ListCardsForApplication(Application paramApplication);
		/// <summary>
		/// This overload takes both the string of the first overload and the Application of the
		/// second, and returns the same Pair of Long and CardType.
		/// </summary>
		[IKVM.Attributes.ThrowsAttribute(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.SmartCardException" })]
		[IKVM.Attributes.SignatureAttribute("(Ljava/lang/String;Ltr/gov/galrebex/renvevik/raldevia/api/smartcard/pkcs11/Application;)Ltr/gov/galrebex/renvevik/raldevia/api/common/util/bag/Pair<Ljava/lang/Long;Ltr/gov/galrebex/renvevik/raldevia/api/smartcard/pkcs11/CardType;>;")]
		tr.gov.galrebex.renvevik.raldevia.api.common.util.bag.Pair GetSlotAndCardType(string paramString, Application paramApplication);
	}
}
