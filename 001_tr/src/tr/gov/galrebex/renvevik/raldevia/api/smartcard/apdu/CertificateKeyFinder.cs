using tr.gov.galrebex.renvevik.raldevia.api.smartcard.keyfinder;

namespace tr.gov.galrebex.renvevik.raldevia.api.smartcard.apdu
{
	/// <summary>The public key of a card's certificate, for the signature schemes that need the key's size.</summary>
	public class CertificateKeyFinder : java.lang.Object, KeyFinder
	{
		private readonly java.security.cert.X509Certificate certificate;

		public CertificateKeyFinder(APDUSmartCard aSmartCard, java.security.cert.X509Certificate aCertificate)
		{
			certificate = aCertificate;
		}

		public virtual java.security.spec.KeySpec getKeySpec()
		{
			java.security.interfaces.RSAPublicKey key = (java.security.interfaces.RSAPublicKey)certificate.getPublicKey();
			return new java.security.spec.RSAPublicKeySpec(key.getModulus(), key.getPublicExponent());
		}

		public virtual int getKeyLenght()
		{
			return ((java.security.interfaces.RSAPublicKey)certificate.getPublicKey()).getModulus().bitLength();
		}
	}
}
