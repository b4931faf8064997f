// Stand-in for jcifs.Config (NTLM/SMB settings): keeps the properties; no SMB URL handler exists here, so registering one does nothing.
namespace jcifs
{
	public class Config : java.lang.Object
	{
		private static readonly java.util.Properties prp = new java.util.Properties();

		public static object setProperty(string key, string value) { return prp.setProperty(key, value); }
		public static string getProperty(string key) { return prp.getProperty(key); }
		public static string getProperty(string key, string def) { return prp.getProperty(key, def); }
		public static java.util.Properties getProperties() { return prp; }
		public static void registerSmbURLHandler() { }
	}
}
