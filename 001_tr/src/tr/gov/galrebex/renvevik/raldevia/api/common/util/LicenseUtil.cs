using java.io;

namespace tr.gov.galrebex.renvevik.raldevia.api.common.util
{
	/// <summary>
	/// Takes the licence XML from the application and keeps its bytes for the licence checks.
	/// The checks themselves stay in LicenseInfo.
	/// </summary>
	public class LicenseUtil : java.lang.Object
	{
		private static byte[] mLicense;

		/// <summary>Reads the whole stream; false when it cannot be read or is empty.</summary>
		public static bool setLicenseXml(InputStream aLicense)
		{
			try
			{
				byte[] license = StreamUtil.readAll(aLicense);
				if (license == null || license.Length == 0)
					return false;
				mLicense = license;
				return true;
			}
			catch (IOException)
			{
				return false;
			}
		}
	}
}
