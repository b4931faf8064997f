namespace tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.scheme
{
	/// <summary>
	/// How an encryption scheme is done on the card: set up for encryption or decryption, the
	/// PKCS#11 mechanism to use, the data to send to the card, and the result to hand back.
	/// </summary>
	public interface IEncryptionScheme
	{
		void init(bool aEncryption);

		sun.security.pkcs11.wrapper.CK_MECHANISM getMechanism();

		byte[] getResult(byte[] aData);

		byte[] finalize(byte[] aData);
	}
}
