namespace tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11
{
	/// <summary>
	/// Card operations on one open session of a PKCS#11 card: changing the user's PIN, and the PUK
	/// (the security officer's PIN).
	/// </summary>
	public class SmartOp : java.lang.Object
	{
		private readonly SmartCard smartCard;
		private readonly long sessionID;

		public SmartOp(SmartCard aSmartCard, long aSessionID)
		{
			smartCard = aSmartCard;
			sessionID = aSessionID;
		}

		public virtual void changePassword(string aOldPIN, string aNewPIN)
		{
			smartCard.changePassword(aOldPIN, aNewPIN, sessionID);
		}

		public virtual void changePuk(byte[] aOldPUK, byte[] aNewPUK)
		{
			smartCard.setSOPin(aOldPUK, aNewPUK, sessionID);
		}
	}
}
