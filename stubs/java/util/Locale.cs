// Stand-in for java.util.Locale, over System.Globalization.CultureInfo.
using java.lang;

namespace java.util
{
	[global::System.Serializable]
	public sealed class Locale : java.lang.Object, Cloneable.__Interface, java.io.Serializable.__Interface
	{
		public static readonly Locale ENGLISH = new Locale("en", "");
		public static readonly Locale US = new Locale("en", "US");
		public static readonly Locale UK = new Locale("en", "GB");
		public static readonly Locale GERMAN = new Locale("de", "");
		public static readonly Locale GERMANY = new Locale("de", "DE");
		public static readonly Locale FRENCH = new Locale("fr", "");
		public static readonly Locale ROOT = new Locale("", "");
		private static Locale defaultLocale;

		private readonly string language, country, variant;

		public Locale(string language) : this(language, "", "") { }
		public Locale(string language, string country) : this(language, country, "") { }
		public Locale(string language, string country, string variant)
		{
			if (language == null || country == null || variant == null) throw new NullPointerException();
			this.language = language.ToLowerInvariant();
			this.country = country.ToUpperInvariant();
			this.variant = variant;
		}

		public static Locale getDefault()
		{
			if (defaultLocale == null)
			{
				var c = global::System.Globalization.CultureInfo.CurrentCulture;
				string[] parts = c.Name.Split('-');
				defaultLocale = parts.Length > 1 ? new Locale(parts[0], parts[parts.Length - 1]) : new Locale(parts[0]);
			}
			return defaultLocale;
		}
		public static void setDefault(Locale l) { if (l == null) throw new NullPointerException(); defaultLocale = l; }
		public static Locale forLanguageTag(string tag)
		{
			string[] p = tag.Replace('_', '-').Split('-');
			return p.Length > 1 ? new Locale(p[0], p[1]) : new Locale(p[0]);
		}
		public static Locale[] getAvailableLocales()
		{
			var l = new global::System.Collections.Generic.List<Locale>();
			foreach (var c in global::System.Globalization.CultureInfo.GetCultures(global::System.Globalization.CultureTypes.AllCultures))
			{
				string[] p = c.Name.Split('-');
				l.Add(p.Length > 1 ? new Locale(p[0], p[p.Length - 1]) : new Locale(p[0]));
			}
			return l.ToArray();
		}

		public string getLanguage() { return language; }
		public string getCountry() { return country; }
		public string getVariant() { return variant; }
		public string toLanguageTag() { return country.Length > 0 ? language + "-" + country : (language.Length > 0 ? language : "und"); }
		public string getDisplayLanguage() { try { return new global::System.Globalization.CultureInfo(language).EnglishName; } catch (global::System.Exception) { return language; } }
		public string getDisplayName() { return culture().DisplayName; }

		/// <summary>The .NET culture for this locale (invariant when unknown).</summary>
		public global::System.Globalization.CultureInfo culture()
		{
			try
			{
				if (language.Length == 0) return global::System.Globalization.CultureInfo.InvariantCulture;
				return country.Length > 0 ? new global::System.Globalization.CultureInfo(language + "-" + country) : new global::System.Globalization.CultureInfo(language);
			}
			catch (global::System.Exception)
			{
				try { return new global::System.Globalization.CultureInfo(language); }
				catch (global::System.Exception) { return global::System.Globalization.CultureInfo.InvariantCulture; }
			}
		}

		public override string toString()
		{
			if (country.Length == 0 && variant.Length == 0) return language;
			string s = language + "_" + country;
			return variant.Length > 0 ? s + "_" + variant : s;
		}
		public override bool equals(object o) { return o is Locale l && l.language == language && l.country == country && l.variant == variant; }
		public override int hashCode() { return java.lang.String.instancehelper_hashCode(toString()); }
		public override object clone() { return this; }
	}
}
