using System.Runtime.Serialization;
using IKVM.Attributes;

namespace tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.card.keytemplate.asymmetric.rsa
{
	/// <summary>The public and private halves of an RSA key pair.</summary>
	[System.Serializable]
	public class RSAKeyPairTemplate : KeyPairTemplate
	{
		public RSAKeyPairTemplate(RSAPublicKeyTemplate publicKeyTemplate, RSAPrivateKeyTemplate privateKeyTemplate) : base(publicKeyTemplate, privateKeyTemplate)
		{
		}

		[HideFromJava]
		protected RSAKeyPairTemplate(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
