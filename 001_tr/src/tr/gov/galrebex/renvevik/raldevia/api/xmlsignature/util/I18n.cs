using System.Globalization;

namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.util
{
	/// <summary>
	/// Localised messages of the XML signature code: a key is looked up in the message catalogue of the current
	/// locale (none ships with the library, so the key itself is the pattern) and its {0}-style arguments are filled in.
	/// </summary>
	public class I18n : java.lang.Object
	{
		/// <summary>The locale messages are given in; LocaleChangeHandler sets it and calls InitializeStatics.</summary>
		public static java.util.Locale d;

		/// <summary>Reloads the catalogue after a locale change (there is no catalogue to reload).</summary>
		public static void InitializeStatics()
		{
		}

		public static string translate(string aMessageKey)
		{
			return translate(aMessageKey, new object[0]);
		}

		public static string translate(string aMessageKey, params object[] aArgs)
		{
			if (aMessageKey == null) return null;
			string pattern = aMessageKey;
			if (aArgs == null || aArgs.Length == 0) return pattern;
			object[] shown = new object[aArgs.Length];
			for (int i = 0; i < aArgs.Length; i++)
			{
				shown[i] = aArgs[i] == null ? "null" : java.lang.Object.instancehelper_toString(aArgs[i]);
			}
			try
			{
				return string.Format(CultureInfo.InvariantCulture, pattern, shown);
			}
			catch (System.FormatException)
			{
				return pattern + " " + string.Join(", ", shown);
			}
		}
	}
}
