using System.Runtime.Serialization;
using IKVM.Attributes;
using sun.security.pkcs11.wrapper;

namespace tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.card.keytemplate.asymmetric.rsa
{
	/// <summary>An RSA public key object: class CKO_PUBLIC_KEY, public, with the key's modulus and exponent.</summary>
	[System.Serializable]
	public class RSAPublicKeyTemplate : RSAKeyTemplate
	{
		public static void InitializeStatics()
		{
		}

		public RSAPublicKeyTemplate(string label, java.security.interfaces.RSAPublicKey publicKey) : base(label, null)
		{
			add(new CK_ATTRIBUTE(PKCS11Constants.__Fields.CKA_CLASS, PKCS11Constants.__Fields.CKO_PUBLIC_KEY));
			add(new CK_ATTRIBUTE(PKCS11Constants.__Fields.CKA_PRIVATE, false));
			add(new CK_ATTRIBUTE(PKCS11Constants.__Fields.CKA_LABEL, (object)label));
			add(new CK_ATTRIBUTE(PKCS11Constants.__Fields.CKA_MODULUS, (object)publicKey.getModulus()));
			add(new CK_ATTRIBUTE(0x122L, (object)publicKey.getPublicExponent()));
		}

		[HideFromJava]
		protected RSAPublicKeyTemplate(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
