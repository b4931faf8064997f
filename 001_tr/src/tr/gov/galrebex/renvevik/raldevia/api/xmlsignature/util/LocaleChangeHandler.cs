using System.Runtime.CompilerServices;
using tr.gov.galrebex.renvevik.raldevia.api.common.bundle;
using Locale = java.util.Locale;

namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.util
{
	/// <summary>
	/// Called when the locale changes.
	/// </summary>
	internal sealed class LocaleChangeHandler : java.lang.Object, I18nSettings.LocaleChangeListener
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal LocaleChangeHandler()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void localeChanged(Locale locale)
		{
			// The new locale is stored before I18n.InitializeStatics runs, so that call sees it.
			I18n.d = locale;
			I18n.InitializeStatics();
		}
	}
}
