namespace tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.card.ops
{
	/// <summary>The shared PKCS#11 operations for this card family; behaviour comes from PKCS11Ops.</summary>
	public class AtikKG : PKCS11Ops
	{
		public AtikKG() : base(CardType.ATIKKG)
		{
		}

		static AtikKG()
		{
			RunClassInit();
		}
	}
}
