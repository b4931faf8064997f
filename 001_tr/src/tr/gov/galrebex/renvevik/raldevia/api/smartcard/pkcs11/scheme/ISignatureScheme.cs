namespace tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.scheme
{
	/// <summary>
	/// How a signature algorithm is done on the card: the PKCS#11 mechanism to sign with and the
	/// input to give it for a message (the message itself, its digest, or the encoded block).
	/// </summary>
	public interface ISignatureScheme
	{
		sun.security.pkcs11.wrapper.CK_MECHANISM getMechanism();

		byte[] getSignatureInput(byte[] aMessage);
	}
}
