using System.Runtime.Serialization;
using IKVM.Attributes;
using sun.security.pkcs11.wrapper;

namespace tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.card.keytemplate.asymmetric.rsa
{
	/// <summary>An RSA key object (CKA_KEY_TYPE CKK_RSA) with its generation parameters.</summary>
	[System.Serializable]
	public class RSAKeyTemplate : AsymmKeyTemplate
	{
		public RSAKeyTemplate(string label, java.security.spec.RSAKeyGenParameterSpec spec) : base(label, spec)
		{
			add(new CK_ATTRIBUTE(0x100L, 0L));
		}

		[HideFromJava]
		protected RSAKeyTemplate(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}

		public override string getAlgorithm()
		{
			return "RSA";
		}
	}
}
