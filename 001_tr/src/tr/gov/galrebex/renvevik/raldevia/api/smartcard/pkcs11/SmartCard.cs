using sun.security.pkcs11.wrapper;
using tr.gov.galrebex.renvevik.raldevia.api.common.License;
using tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.card.ops;

namespace tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11
{
	/// <summary>
	/// A PKCS#11 card or HSM of one card type: its library is loaded when the object is made (a
	/// missing library throws), and each call goes to the card type's PKCS#11 operations on a
	/// session the caller opened.
	/// </summary>
	public class SmartCard : java.lang.Object
	{
		private readonly CardType cardType;
		private readonly IPKCS11Ops ops;

		public SmartCard(CardType aCardType)
		{
			cardType = aCardType;
			ops = aCardType.getCardTemplate().getPKCS11Ops();
			ops.initialize();
		}

		/// <summary>Signing with a card needs the smart-card product in the licence.</summary>
		public static void checkLicense()
		{
			LicenseInfo.getInstance().checkLD(LicenseInfo.Urunler.Product12);
		}

		public virtual CardType getCardType()
		{
			return cardType;
		}

		public virtual long[] getSlotList()
		{
			return ops.getSlotList();
		}

		/// <summary>The card type of a card by its ATR (hex) for the given application.</summary>
		public static CardType findCardType(string aATR, Application aApplication)
		{
			return CardType.getCardTypeFromATR(aATR, aApplication);
		}

		public virtual long[] getTokenPresentSlotList()
		{
			return ops.getTokenPresentSlotList();
		}

		public virtual CK_SLOT_INFO getSlotInfo(long aSlotID)
		{
			return ops.getSlotInfo(aSlotID);
		}

		public virtual long[] getMechanismList(long aSlotID)
		{
			return ops.getMechanismList(aSlotID);
		}

		public virtual CK_SESSION_INFO getSessionInfo(long aSessionID)
		{
			return ops.getSessionInfo(aSessionID);
		}

		public virtual byte[] getTokenSerialNo(long aSlotID)
		{
			return ((PKCS11Ops)ops).getTokenSerialNo(aSlotID);
		}

		public virtual long openSession(long aSlotID)
		{
			return ops.openSession(aSlotID);
		}

		public virtual void closeSession(long aSessionID)
		{
			ops.closeSession(aSessionID);
		}

		public virtual void login(long aSessionID, string aCardPIN)
		{
			ops.login(aSessionID, aCardPIN);
		}

		public virtual void logout(long aSessionID)
		{
			ops.logout(aSessionID);
		}

		/// <summary>DER bytes of the card's signing certificates.</summary>
		public virtual java.util.List getSignatureCertificates(long aSessionID)
		{
			return ops.getSignatureCertificates(aSessionID);
		}

		public virtual java.util.List getEncryptionCertificates(long aSessionID)
		{
			return ops.getEncryptionCertificates(aSessionID);
		}

		public virtual java.security.spec.KeySpec readPublicKeySpec(long aSessionID, byte[] aCertSerialNo)
		{
			return ops.readPublicKeySpec(aSessionID, aCertSerialNo);
		}

		public virtual byte[] signDataWithCertSerialNo(long aSessionID, byte[] aSerialNumber, CK_MECHANISM aMechanism, byte[] aData)
		{
			return ops.signDataWithCertSerialNo(aSessionID, aSerialNumber, aMechanism, aData);
		}

		public virtual byte[] getRandomData(long aSessionID, int aDataLength)
		{
			return ops.getRandomData(aSessionID, aDataLength);
		}

		public virtual void changePassword(string aOldPass, string aNewPass, long aSessionID)
		{
			ops.changePassword(aOldPass, aNewPass, aSessionID);
		}

		public virtual void setSOPin(byte[] aSOPin, byte[] aNewSOPin, long aSessionID)
		{
			ops.setSOPin(aSOPin, aNewSOPin, aSessionID);
		}
	}
}
