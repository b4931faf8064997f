namespace tr.gov.galrebex.renvevik.raldevia.api.cmssignature.bundle
{
	/// <summary>
	/// The CMS-signature messages. Their texts are not part of this tree (the bundles' tables are
	/// never filled), so a message is its key's name followed by its arguments.
	/// </summary>
	public class CMSSignatureI18n : java.lang.Object
	{
		public static string getMsg(E_KEYS aKey, params string[] aArgs)
		{
			if (aArgs == null || aArgs.Length == 0)
				return aKey.name();
			return aKey.name() + " " + string.Join(" ", aArgs);
		}
	}
}
