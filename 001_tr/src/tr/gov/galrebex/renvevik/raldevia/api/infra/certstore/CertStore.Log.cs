namespace tr.gov.galrebex.renvevik.raldevia.api.infra.certstore
{
	public partial class CertStore
	{
		/// <summary>The message bundle of the store's log: its name is not in the tree, so the log has none.</summary>
		private static string mig()
		{
			return null;
		}
	}
}
