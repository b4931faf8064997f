namespace tr.gov.galrebex.renvevik.raldevia.api.common.bundle.cert
{
	using GenelDil = tr.gov.galrebex.renvevik.raldevia.api.common.bundle.GenelDil;

	/// <summary>
	/// Texts of the certificate validation reports, from the certificate message bundle (SertifikaBundle) of
	/// the language GenelDil is set to. The key fields hold the bundle keys of the checks; their values are
	/// not known here, so they are left unset and message gives an empty text for them.
	/// </summary>
	public class CertI18n : java.lang.Object
	{
		private const string BundleName = "tr.gov.galrebex.renvevik.raldevia.api.common.bundle.cert.SertifikaBundle";

		public static string oxt;
		public static string oxz;
		public static string pal;
		public static string pam;
		public static string NAME_CHECK;

		/// <summary>The text of the key in the current language; the general messages when the certificate bundle lacks it.</summary>
		public static string message(string aKey)
		{
			if (aKey == null)
			{
				return "";
			}
			try
			{
				string language = GenelDil.getMDil();
				java.util.ResourceBundle bundle = language == null
					? java.util.ResourceBundle.getBundle(BundleName)
					: java.util.ResourceBundle.getBundle(BundleName, new java.util.Locale(language));
				return bundle.getString(aKey);
			}
			catch (System.Exception)
			{
				return GenelDil.mesaj(aKey);
			}
		}
	}
}
