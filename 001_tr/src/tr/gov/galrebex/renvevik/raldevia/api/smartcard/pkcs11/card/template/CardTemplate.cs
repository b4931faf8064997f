using sun.security.pkcs11.wrapper;
using tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.card.keytemplate.asymmetric;
using tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.card.ops;
using tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.card.ops.key;

namespace tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.card.template
{
	/// <summary>
	/// The object templates every card gets unless its own template adds to them. Keys and
	/// certificates are token objects under a label; private keys are private objects; the public
	/// key and certificate are public. A card template adds the attributes its card needs on top
	/// (for example CKA_SENSITIVE or the vendor attributes) and names its operations class.
	/// </summary>
	public abstract class CardTemplate : java.lang.Object, ICardTemplate
	{
		protected internal CardType cardType;

		protected internal IPKCS11Ops mIslem;

		protected CardTemplate(CardType aCardType)
		{
			cardType = aCardType;
		}

		public static void EnsureInitialized()
		{
		}

		public static void InitializeStatics()
		{
		}

		public abstract IPKCS11Ops getPKCS11Ops();

		public abstract string[] getATRHashes();

		/// <summary>The unsigned big-endian magnitude of a number, as PKCS#11 stores big integers.</summary>
		protected internal static byte[] toByteArray(java.math.BigInteger aValue)
		{
			byte[] bytes = aValue.toByteArray();
			if (bytes.Length > 1 && bytes[0] == 0)
			{
				byte[] trimmed = new byte[bytes.Length - 1];
				global::System.Array.Copy(bytes, 1, trimmed, 0, trimmed.Length);
				return trimmed;
			}
			return bytes;
		}

		/// <summary>Public half of an RSA key pair to generate: verify and/or encrypt as asked.</summary>
		public virtual java.util.List getRSAPublicKeyCreateTemplate(string aKeyLabel, int aModulusBits, java.math.BigInteger aPublicExponent, bool aIsSign, bool aIsEncrypt)
		{
			java.util.ArrayList list = new java.util.ArrayList();
			list.add(new CK_ATTRIBUTE(PKCS11Constants.__Fields.CKA_TOKEN, true));
			list.add(new CK_ATTRIBUTE(PKCS11Constants.__Fields.CKA_CLASS, PKCS11Constants.__Fields.CKO_PUBLIC_KEY));
			list.add(new CK_ATTRIBUTE(PKCS11Constants.__Fields.CKA_KEY_TYPE, 0L));
			list.add(new CK_ATTRIBUTE(PKCS11Constants.__Fields.CKA_PRIVATE, false));
			list.add(new CK_ATTRIBUTE(PKCS11Constants.__Fields.CKA_LABEL, (object)aKeyLabel));
			list.add(new CK_ATTRIBUTE(0x121L, (long)aModulusBits));
			list.add(new CK_ATTRIBUTE(0x122L, (object)toByteArray(aPublicExponent)));
			list.add(new CK_ATTRIBUTE(PKCS11Constants.__Fields.CKA_VERIFY, aIsSign));
			list.add(new CK_ATTRIBUTE(PKCS11Constants.__Fields.CKA_ENCRYPT, aIsEncrypt));
			return list;
		}

		/// <summary>Private half of an RSA key pair to generate: sign and/or decrypt as asked.</summary>
		public virtual java.util.List getRSAPrivateKeyCreateTemplate(string aKeyLabel, bool aIsSign, bool aIsEncrypt)
		{
			java.util.ArrayList list = new java.util.ArrayList();
			list.add(new CK_ATTRIBUTE(PKCS11Constants.__Fields.CKA_TOKEN, true));
			list.add(new CK_ATTRIBUTE(PKCS11Constants.__Fields.CKA_CLASS, PKCS11Constants.__Fields.CKO_PRIVATE_KEY));
			list.add(new CK_ATTRIBUTE(PKCS11Constants.__Fields.CKA_KEY_TYPE, 0L));
			list.add(new CK_ATTRIBUTE(PKCS11Constants.__Fields.CKA_PRIVATE, true));
			list.add(new CK_ATTRIBUTE(PKCS11Constants.__Fields.CKA_LABEL, (object)aKeyLabel));
			list.add(new CK_ATTRIBUTE(PKCS11Constants.__Fields.CKA_SIGN, aIsSign));
			list.add(new CK_ATTRIBUTE(PKCS11Constants.__Fields.CKA_DECRYPT, aIsEncrypt));
			return list;
		}

		/// <summary>Public key object of an imported RSA key: modulus and public exponent of the private key.</summary>
		public virtual java.util.List getRSAPublicKeyImportTemplate(string aLabel, java.security.interfaces.RSAPrivateCrtKey aPrivKey, java.security.cert.X509Certificate aCert, bool aIsSign, bool aIsEncrypt)
		{
			java.util.ArrayList list = new java.util.ArrayList();
			list.add(new CK_ATTRIBUTE(PKCS11Constants.__Fields.CKA_TOKEN, true));
			list.add(new CK_ATTRIBUTE(PKCS11Constants.__Fields.CKA_CLASS, PKCS11Constants.__Fields.CKO_PUBLIC_KEY));
			list.add(new CK_ATTRIBUTE(PKCS11Constants.__Fields.CKA_KEY_TYPE, 0L));
			list.add(new CK_ATTRIBUTE(PKCS11Constants.__Fields.CKA_PRIVATE, false));
			list.add(new CK_ATTRIBUTE(PKCS11Constants.__Fields.CKA_LABEL, (object)aLabel));
			list.add(new CK_ATTRIBUTE(PKCS11Constants.__Fields.CKA_MODULUS, (object)toByteArray(aPrivKey.getModulus())));
			list.add(new CK_ATTRIBUTE(0x122L, (object)toByteArray(aPrivKey.getPublicExponent())));
			list.add(new CK_ATTRIBUTE(PKCS11Constants.__Fields.CKA_VERIFY, aIsSign));
			list.add(new CK_ATTRIBUTE(PKCS11Constants.__Fields.CKA_ENCRYPT, aIsEncrypt));
			if (aCert != null)
				list.add(new CK_ATTRIBUTE(0x101L, (object)aCert.getSubjectX500Principal().getEncoded()));
			return list;
		}

		/// <summary>Private key object of an imported RSA key, with all CRT components.</summary>
		public virtual java.util.List getRSAPrivateKeyImportTemplate(string aLabel, java.security.interfaces.RSAPrivateCrtKey aPrivKey, java.security.cert.X509Certificate aCert, bool aIsSign, bool aIsEncrypt)
		{
			java.util.ArrayList list = new java.util.ArrayList();
			list.add(new CK_ATTRIBUTE(PKCS11Constants.__Fields.CKA_TOKEN, true));
			list.add(new CK_ATTRIBUTE(PKCS11Constants.__Fields.CKA_CLASS, PKCS11Constants.__Fields.CKO_PRIVATE_KEY));
			list.add(new CK_ATTRIBUTE(PKCS11Constants.__Fields.CKA_KEY_TYPE, 0L));
			list.add(new CK_ATTRIBUTE(PKCS11Constants.__Fields.CKA_PRIVATE, true));
			list.add(new CK_ATTRIBUTE(PKCS11Constants.__Fields.CKA_LABEL, (object)aLabel));
			list.add(new CK_ATTRIBUTE(PKCS11Constants.__Fields.CKA_MODULUS, (object)toByteArray(aPrivKey.getModulus())));
			list.add(new CK_ATTRIBUTE(0x122L, (object)toByteArray(aPrivKey.getPublicExponent())));
			list.add(new CK_ATTRIBUTE(0x123L, (object)toByteArray(aPrivKey.getPrivateExponent())));
			list.add(new CK_ATTRIBUTE(0x124L, (object)toByteArray(aPrivKey.getPrimeP())));
			list.add(new CK_ATTRIBUTE(0x125L, (object)toByteArray(aPrivKey.getPrimeQ())));
			list.add(new CK_ATTRIBUTE(0x126L, (object)toByteArray(aPrivKey.getPrimeExponentP())));
			list.add(new CK_ATTRIBUTE(0x127L, (object)toByteArray(aPrivKey.getPrimeExponentQ())));
			list.add(new CK_ATTRIBUTE(0x128L, (object)toByteArray(aPrivKey.getCrtCoefficient())));
			list.add(new CK_ATTRIBUTE(PKCS11Constants.__Fields.CKA_SIGN, aIsSign));
			list.add(new CK_ATTRIBUTE(PKCS11Constants.__Fields.CKA_DECRYPT, aIsEncrypt));
			if (aCert != null)
				list.add(new CK_ATTRIBUTE(0x101L, (object)aCert.getSubjectX500Principal().getEncoded()));
			return list;
		}

		/// <summary>Public X.509 certificate object with its subject, issuer and DER serial number.</summary>
		public virtual java.util.List getCertificateTemplate(string aLabel, java.security.cert.X509Certificate aCert)
		{
			java.util.ArrayList list = new java.util.ArrayList();
			list.add(new CK_ATTRIBUTE(PKCS11Constants.__Fields.CKA_TOKEN, true));
			list.add(new CK_ATTRIBUTE(PKCS11Constants.__Fields.CKA_CLASS, 1L));
			list.add(new CK_ATTRIBUTE(0x80L, 0L));
			list.add(new CK_ATTRIBUTE(PKCS11Constants.__Fields.CKA_PRIVATE, false));
			list.add(new CK_ATTRIBUTE(PKCS11Constants.__Fields.CKA_LABEL, (object)aLabel));
			list.add(new CK_ATTRIBUTE(0x101L, (object)aCert.getSubjectX500Principal().getEncoded()));
			list.add(new CK_ATTRIBUTE(0x81L, (object)aCert.getIssuerX500Principal().getEncoded()));
			list.add(new CK_ATTRIBUTE(0x82L, (object)new sun.security.util.DerValue(2, aCert.getSerialNumber().toByteArray()).toByteArray()));
			list.add(new CK_ATTRIBUTE(0x11L, (object)aCert.getEncoded()));
			return list;
		}

		/// <summary>
		/// Certificates by serial number: first as PKCS#11 stores it (a DER INTEGER), then the raw
		/// bytes, which some cards keep.
		/// </summary>
		public virtual java.util.List getCertSerialNumberTemplates(byte[] aSerialNumber)
		{
			java.util.ArrayList der = new java.util.ArrayList();
			der.add(new CK_ATTRIBUTE(PKCS11Constants.__Fields.CKA_CLASS, 1L));
			der.add(new CK_ATTRIBUTE(0x82L, (object)new sun.security.util.DerValue(2, aSerialNumber).toByteArray()));
			java.util.ArrayList raw = new java.util.ArrayList();
			raw.add(new CK_ATTRIBUTE(PKCS11Constants.__Fields.CKA_CLASS, 1L));
			raw.add(new CK_ATTRIBUTE(0x82L, (object)aSerialNumber));
			java.util.ArrayList templates = new java.util.ArrayList();
			templates.add(der);
			templates.add(raw);
			return templates;
		}

		public virtual java.util.List getSecretKeyCreateTemplate(SecretKey aKey)
		{
			return aKey.getCreationTemplate();
		}

		public virtual java.util.List getSecretKeyImportTemplate(SecretKey aKey)
		{
			return aKey.getImportTemplate();
		}

		/// <summary>A card without needs of its own leaves the key pair template as it is.</summary>
		public virtual void applyTemplate(KeyPairTemplate aTemplate)
		{
		}
	}
}
