/*
 * Exposes a set of read-only static string accessors on the partial GenelDil class, each one
 * forwarding to another static member of the same class. Callers go through a key_let_ accessor
 * instead of the backing member. The IKVM HideFromJava attribute on every getter keeps these
 * properties out of the Java-facing view of the type, so only .NET callers see them. The class
 * holds no state of its own here; every read is a direct pass-through. The nested CallerIdMarker
 * type is a separate, empty helper.
 */
using IKVM.Attributes;
namespace tr.gov.galrebex.renvevik.raldevia.api.common.bundle {

public partial class GenelDil : global::java.lang.Object {

    /// <summary>
    /// Each getter returns its backing value on every read, with no caching, copying or fallback.
    /// If a backing member is null, the caller receives null.
    /// </summary>
    public static string key_let_yetkiliEkleme
    {[HideFromJava] get{ return YetkiliEklemeText; }}
    public static string key_let_silOlusturma
    {[HideFromJava] get{ return SilOlusturmaText; }}
    public static string key_let_kullaniciOlusturma
    {[HideFromJava] get{ return KullaniciOlusturmaText; }}
    public static string key_let_cihazOlusturma
    {[HideFromJava] get{ return CihazOlusturmaText; }}
    public static string key_let_kullaniciSilinmesi
    {[HideFromJava] get{ return KullaniciSilinmesiText; }}
    public static string key_let_cihazSilinmesi
    {[HideFromJava] get{ return CihazSilinmesiText; }}
    /// <summary>
    /// The key name and the backing name differ in wording here (KullaniciDegisiklikText). When
    /// renaming a backing member, find its accessor by the name it returns, not by the key text.
    /// </summary>
    public static string key_let_kullaniciBilgilerindeDegisiklikYapilmasi
    {[HideFromJava] get{ return KullaniciDegisiklikText; }}
    public static string key_let_cihazBilgilerindeDegisiklikYapilmasi
    {[HideFromJava] get{ return CihazDegisiklikText; }}
    public static string key_let_sifrelemeAnahtariGonderilmesi
    {[HideFromJava] get{ return SifrelemeAnahtariGonderimText; }}
    public static string key_let_sifrelemeAnahtarinaUlasim
    {[HideFromJava] get{ return SifrelemeAnahtarinaUlasimText; }}
    public static string key_let_smServisininCalismasi
    {[HideFromJava] get{ return SmServisCalismaText; }}
    public static string key_let_smServisininDurmasi
    {[HideFromJava] get{ return SmServisDurmaText; }}
    public static string key_let_kontrolMerkezininCalismasi
    {[HideFromJava] get{ return KontrolMerkeziCalismaText; }}
    public static string key_let_kontrolMerkezininDurmasi
    {[HideFromJava] get{ return KontrolMerkeziDurmaText; }}
    public static string key_let_webKayitMakamininCalismasi
    {[HideFromJava] get{ return WebKayitMakamiCalismaText; }}
    public static string key_let_webKayitMakamininDurmasi
    {[HideFromJava] get{ return WebKayitMakamiDurmaText; }}
    public static string key_let_silServisininCalismasi
    {[HideFromJava] get{ return SilServisCalismaText; }}
    public static string key_let_silServisininDurmasi
    {[HideFromJava] get{ return SilServisDurmaText; }}
    public static string key_let_kayitcininSistemeGirmesi
    {[HideFromJava] get{ return KayitciGirisText; }}
    public static string key_let_kayitcininSistemdenCikmasi
    {[HideFromJava] get{ return KayitciCikisText; }}
    public static string key_let_ksmAnahtarDegisimi
    {[HideFromJava] get{ return KsmAnahtarDegisimText; }}
    /// <summary>
    /// This key returns SmAnahtarIstekText, while key_let_smAnahtarDegisimi below returns
    /// SmAnahtarDegisimText. The two accessors stay distinct even though their names share a
    /// prefix.
    /// </summary>
    public static string key_let_smAnahtarDegisimiIcinIstekUretilmesi
    {[HideFromJava] get{ return SmAnahtarIstekText; }}
    public static string key_let_smAnahtarDegisimi
    {[HideFromJava] get{ return SmAnahtarDegisimText; }}
    public static string key_let_silKonfigurasyonuEklenmesi
    {[HideFromJava] get{ return SilKonfigurasyonEklemeText; }}
    public static string key_let_silKonfigurasyonuGuncellenmesi
    {[HideFromJava] get{ return SilKonfigurasyonGuncellemeText; }}
    public static string key_let_silSablonuEklenmesi
    {[HideFromJava] get{ return SilSablonEklemeText; }}
    public static string key_let_silSablonuGuncellenmesi
    {[HideFromJava] get{ return SilSablonGuncellemeText; }}
    /// <summary>
    /// CallerIdMarker derives from ikvm.internal.CallerID and adds nothing beyond a parameterless
    /// constructor. Because the class is private, only code inside GenelDil can name or construct
    /// it.
    /// </summary>
    private sealed class CallerIdMarker : global::ikvm.@internal.CallerID {
        
        internal CallerIdMarker() : base()
        {
        }
    }
}

}
