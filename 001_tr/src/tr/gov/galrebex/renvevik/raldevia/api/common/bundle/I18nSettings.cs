/*
 * Keeps one process-wide current Locale in static fields and pushes each new value to registered
 * listeners. The static constructor runs first, starting an empty listener list and taking the JVM
 * default locale. addLocaleSetListener appends listeners in order. setLocale stores a new locale,
 * then calls every listener with it, in registration order.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
namespace tr.gov.galrebex.renvevik.raldevia.api.common.bundle {

public  class I18nSettings : global::java.lang.Object {
    public interface LocaleChangeListener {
        void localeChanged(global::java.util.Locale l);
    }
    [Signature("Ljava/util/List<Ltr/gov/galrebex/renvevik/raldevia/api/common/bundle/I18nSettings$LocaleChangeListener;>;")]
    internal static global::java.util.List LocaleListeners;
    internal static global::java.util.Locale CurrentLocale;
    public static int ChangeGuard;
    private static readonly string NullListenerMessage;
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void InitializeStatics()
    {
    }
    
    [HideFromJava]
    public static global::java.util.Locale getLocale()
      {
        return CurrentLocale;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void addLocaleSetListener(I18nSettings.LocaleChangeListener aListener)
      {
        // Rejecting null here means setLocale never meets a null element while iterating.
        if (aListener == null)
        {
            throw new RALDEVIARuntimeException(NullListenerMessage);
        }
        LocaleListeners.add(aListener);
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void setLocale(global::java.util.Locale aLocale)
      {
        // A null locale is silently ignored: CurrentLocale stays as it was and no listener runs.
        if ((object) aLocale == null)
        {
            return;
        }
        // The field is updated before any notification, so a listener that calls getLocale sees
        // the new value.
        CurrentLocale = aLocale;
        global::java.util.Iterator  iterator = LocaleListeners.iterator();
        while (iterator.hasNext())
        {
            LocaleChangeListener localeChangeListener = (LocaleChangeListener)iterator.next();
            // An exception thrown by one listener leaves the loop, and later listeners are not
            // notified.
            localeChangeListener.localeChanged(CurrentLocale);
        }
    }
    
    [HideFromJava]
    public I18nSettings() : base()
    {
    }
    
    /// <summary>
    /// XORs each character with one of five fixed masks picked by index modulo 5; for example,
    /// index 7 gives 7 % 5 = 2, so mask 16. The result is interned, so equal text shares one
    /// instance.
    /// </summary>
    private static string DecodeMessage(string encoded)
    {
        char[] chars = encoded.ToCharArray();
        for (int i = 0; i < chars.Length; i++)
        {
            int mask;
            switch (i % 5)
            {
                case 0: mask = 102; break;
                case 1: mask = 43; break;
                case 2: mask = 16; break;
                case 3: mask = 30; break;
                default: mask = 25; break;
            }
            chars[i] = (char)(chars[i] ^ mask);
        }
        return string.Intern(new string(chars));
    }
    
    static I18nSettings()
      {
        NullListenerMessage = DecodeMessage("%J~j9\u0007Ot>w\u0013G|>x\u0015\u000B|wj\u0012N~{kG\u000B");
        LocaleListeners = new global::java.util.ArrayList();
        CurrentLocale = global::java.util.Locale.getDefault();
    }
}

}
