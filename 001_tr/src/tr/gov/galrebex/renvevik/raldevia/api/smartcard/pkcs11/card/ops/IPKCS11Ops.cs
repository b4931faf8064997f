using sun.security.pkcs11.wrapper;

namespace tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.card.ops
{
	/// <summary>
	/// The PKCS#11 operations of one card type (PKCS11Ops and its vendor subclasses), as the card
	/// classes reach them through a card template.
	/// </summary>
	public interface IPKCS11Ops
	{
		/// <summary>Loads the card type's PKCS#11 library and initializes it.</summary>
		void initialize();

		PKCS11 getmPKCS11();

		long[] getSlotList();

		long[] getTokenPresentSlotList();

		CK_SLOT_INFO getSlotInfo(long aSlotID);

		long[] getMechanismList(long aSlotID);

		CK_SESSION_INFO getSessionInfo(long aSessionID);

		long openSession(long aSlotID);

		void closeSession(long aSessionID);

		void login(long aSessionID, string aCardPIN);

		void logout(long aSessionID);

		java.util.List getSignatureCertificates(long aSessionID);

		java.util.List getEncryptionCertificates(long aSessionID);

		java.security.spec.KeySpec readPublicKeySpec(long aSessionID, byte[] aCertSerialNo);

		byte[] signDataWithCertSerialNo(long aSessionID, byte[] aSerialNumber, CK_MECHANISM aMechanism, byte[] aData);

		byte[] getRandomData(long aSessionID, int aDataLength);

		void changePassword(string aOldPass, string aNewPass, long aSessionID);

		void setSOPin(byte[] aSOPin, byte[] aNewSOPin, long aSessionID);
	}
}
