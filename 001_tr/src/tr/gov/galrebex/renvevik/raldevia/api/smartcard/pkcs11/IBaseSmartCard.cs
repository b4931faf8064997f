namespace tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11
{
	/// <summary>
	/// A card used for signing through one session: open it on a slot, log in, list the signing and
	/// encryption certificates (DER bytes) and get a signer for one of them. PKCS#11 cards
	/// (P11SmartCard) and APDU cards (APDUSmartCard) both offer it.
	/// </summary>
	public interface IBaseSmartCard
	{
		long[] getSlotList();

		void openSession(long aSlotID);

		void closeSession();

		void login(string aCardPIN);

		void logout();

		java.util.List getSignatureCertificates();

		java.util.List getEncryptionCertificates();

		global::tr.gov.galrebex.renvevik.raldevia.api.common.crypto.BaseSigner getSigner(java.security.cert.X509Certificate aCert, string aSigningAlg);

		global::tr.gov.galrebex.renvevik.raldevia.api.common.crypto.BaseSigner getSigner(java.security.cert.X509Certificate aCert, string aSigningAlg, java.security.spec.AlgorithmParameterSpec aParams);
	}

	/// <summary>The same card operations under the name the signing code uses.</summary>
	public interface BaseSmartCard : IBaseSmartCard
	{
	}
}
