namespace tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.card.ops
{
	/// <summary>The shared PKCS#11 operations for this card family; behaviour comes from PKCS11Ops.</summary>
	public class AcsOps : PKCS11Ops
	{
		public AcsOps() : base(CardType.ACS)
		{
		}

		static AcsOps()
		{
			RunClassInit();
		}
	}
}
