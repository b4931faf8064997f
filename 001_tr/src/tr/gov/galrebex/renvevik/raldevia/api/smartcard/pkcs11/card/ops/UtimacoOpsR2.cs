namespace tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.card.ops
{
	/// <summary>The shared PKCS#11 operations for this card family; behaviour comes from PKCS11Ops.</summary>
	public class UtimacoOpsR2 : PKCS11Ops
	{
		public UtimacoOpsR2() : base(CardType.UTIMACO_R2)
		{
		}

		static UtimacoOpsR2()
		{
			RunClassInit();
		}
	}
}
