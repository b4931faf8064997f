namespace tr.gov.galrebex.renvevik.raldevia.api.smartcard.bundle
{
	/// <summary>
	/// The smart-card messages. Their texts are not part of this tree, so a message is its key's
	/// name followed by its arguments.
	/// </summary>
	public class SmartCardI18n : java.lang.Object
	{
		public static string getMsg(E_KEYS aKey, string[] aArgs)
		{
			if (aArgs == null || aArgs.Length == 0)
				return aKey.name();
			return aKey.name() + " " + string.Join(" ", aArgs);
		}
	}
}
