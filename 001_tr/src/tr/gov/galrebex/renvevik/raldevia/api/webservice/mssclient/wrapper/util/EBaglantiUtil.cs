namespace tr.gov.galrebex.renvevik.raldevia.api.webservice.mssclient.wrapper.util
{
	/// <summary>
	/// Connection helper: reads what an address serves ("urlden veri oku": read data from URL).
	/// </summary>
	public class EBaglantiUtil : global::java.lang.Object
	{
		/// <summary>
		/// The whole body of a GET on the address. Connection or HTTP errors surface as
		/// java.io.IOException.
		/// </summary>
		public static byte[] urldenVeriOku(string aUrl)
		{
			try
			{
				using (var client = new global::System.Net.WebClient())
				{
					return client.DownloadData(aUrl);
				}
			}
			catch (global::System.Net.WebException e)
			{
				throw new global::java.io.IOException(e.Message);
			}
		}
	}
}
