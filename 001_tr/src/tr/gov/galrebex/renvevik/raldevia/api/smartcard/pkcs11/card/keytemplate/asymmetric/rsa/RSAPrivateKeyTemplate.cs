using System.Runtime.Serialization;
using IKVM.Attributes;
using sun.security.pkcs11.wrapper;

namespace tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.card.keytemplate.asymmetric.rsa
{
	/// <summary>An RSA private key object: class CKO_PRIVATE_KEY, private, under the label.</summary>
	[System.Serializable]
	public class RSAPrivateKeyTemplate : RSAKeyTemplate
	{
		public RSAPrivateKeyTemplate(string label, java.security.spec.RSAKeyGenParameterSpec spec) : base(label, spec)
		{
			add(new CK_ATTRIBUTE(PKCS11Constants.__Fields.CKA_CLASS, PKCS11Constants.__Fields.CKO_PRIVATE_KEY));
			add(new CK_ATTRIBUTE(PKCS11Constants.__Fields.CKA_PRIVATE, true));
			add(new CK_ATTRIBUTE(PKCS11Constants.__Fields.CKA_LABEL, (object)label));
		}

		[HideFromJava]
		protected RSAPrivateKeyTemplate(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
