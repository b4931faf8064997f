namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.c14n.core.utils
{
	/// <summary>Message lookup of the canonicalization code; it shares the catalogue of util.I18n.</summary>
	public class I18n : java.lang.Object
	{
		public static string translate(string aMessageKey, params object[] aArgs)
		{
			return global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.util.I18n.translate(aMessageKey, aArgs);
		}
	}
}
