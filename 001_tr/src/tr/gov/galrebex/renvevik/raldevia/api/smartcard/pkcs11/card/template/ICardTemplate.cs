using tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.card.keytemplate.asymmetric;
using tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.card.ops;
using tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.card.ops.key;

namespace tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.card.template
{
	/// <summary>
	/// What a card type's template answers: the operations object for the card, the ATR hashes of
	/// its cards, and the CK_ATTRIBUTE lists (java.util.List of CK_ATTRIBUTE) of the objects the
	/// library creates, generates or searches on it.
	/// </summary>
	public interface ICardTemplate
	{
		IPKCS11Ops getPKCS11Ops();

		string[] getATRHashes();

		java.util.List getRSAPublicKeyCreateTemplate(string aKeyLabel, int aModulusBits, java.math.BigInteger aPublicExponent, bool aIsSign, bool aIsEncrypt);

		java.util.List getRSAPrivateKeyCreateTemplate(string aKeyLabel, bool aIsSign, bool aIsEncrypt);

		java.util.List getRSAPublicKeyImportTemplate(string aLabel, java.security.interfaces.RSAPrivateCrtKey aPrivKey, java.security.cert.X509Certificate aCert, bool aIsSign, bool aIsEncrypt);

		java.util.List getRSAPrivateKeyImportTemplate(string aLabel, java.security.interfaces.RSAPrivateCrtKey aPrivKey, java.security.cert.X509Certificate aCert, bool aIsSign, bool aIsEncrypt);

		java.util.List getCertificateTemplate(string aLabel, java.security.cert.X509Certificate aCert);

		/// <summary>Search templates that find a certificate by serial number, tried in order (a java.util.List of java.util.List).</summary>
		java.util.List getCertSerialNumberTemplates(byte[] aSerialNumber);

		java.util.List getSecretKeyCreateTemplate(SecretKey aKey);

		java.util.List getSecretKeyImportTemplate(SecretKey aKey);

		/// <summary>Adds what this card needs to a key pair template before it is generated.</summary>
		void applyTemplate(KeyPairTemplate aTemplate);
	}
}
