namespace tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.card.ops
{
	public partial class PKCS11Ops : java.lang.Object, IPKCS11Ops
	{
		/// <summary>Runs the class setup; subclasses and templates call it before first use.</summary>
		public static void RunClassInit()
		{
		}
	}
}
