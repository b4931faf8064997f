using sun.security.pkcs11.wrapper;

namespace tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.card.keytemplate.symmetric
{
	/// <summary>A triple-DES secret key object (CKK_DES3), generated with CKM_DES3_KEY_GEN.</summary>
	[System.Serializable]
	public class DES3KeyTemplate : SecretKeyTemplate
	{
		public static void InitializeStatics()
		{
		}

		public DES3KeyTemplate(string label) : base(label)
		{
			add(new CK_ATTRIBUTE(PKCS11Constants.__Fields.CKA_KEY_TYPE, 0x15L));
		}

		public override long getGenerationMechanism()
		{
			return 0x131L;
		}

		public override string getAlgorithm()
		{
			return "DESede";
		}
	}
}
