using sun.security.pkcs11.wrapper;

namespace tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.card.keytemplate.symmetric
{
	/// <summary>An AES secret key object (CKK_AES), generated with CKM_AES_KEY_GEN.</summary>
	[System.Serializable]
	public class AESKeyTemplate : SecretKeyTemplate
	{
		public AESKeyTemplate(string label) : base(label)
		{
			add(new CK_ATTRIBUTE(PKCS11Constants.__Fields.CKA_KEY_TYPE, 0x1FL));
		}

		public override long getGenerationMechanism()
		{
			return 0x1080L;
		}

		public override string getAlgorithm()
		{
			return "AES";
		}
	}
}
