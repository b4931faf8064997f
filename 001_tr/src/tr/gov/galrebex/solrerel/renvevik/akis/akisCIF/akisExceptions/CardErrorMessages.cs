/*
 * Maps a numeric card status code to a Turkish label string. getAkisErrorMessage tests the exact
 * success value first, then three fixed numeric ranges, and only then scans the ErrorEntries
 * table, returning "UNKNOWN_ERROR" when nothing matches. The table is static state built once by
 * the static constructor and shared with the errorTable property, which hands out the same array.
 */
using java.lang;


namespace tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.akisExceptions
{
	public class CardErrorMessages : Object, CardErrorCodes
    {

        /// <summary>
        /// Pairs one status code with its label; the constructor is internal, so entries can only
        /// be created inside this assembly, as the static constructor does.
        /// </summary>
        public class errorCode : Object
        {

            public long code;

            public string description;

            internal errorCode(long code, string description)
            {
                this.code = code;
                this.description = description;
            }
        }

        /// <summary>
        /// Shared by the lookup and the errorTable property; the scan reads it front to back, so
        /// its order decides which entry wins.
        /// </summary>
        internal static errorCode[] ErrorEntries;

        public static string getAkisErrorMessage(long code)
        {
            if (code == 36864L)
                return "BASARILI";
            // Each Upper/Lower pair bounds a range that is exclusive at both ends: the first pair
            // accepts 24833 through 25086 but not 24832 or 25087 themselves.
            long moreDataUpper = 25087L;
            long moreDataLower = 24832L;
            long pinUpper = 25552L;
            long pinLower = 25535L;
            long wrongLengthUpper = 27856L;
            long wrongLengthLower = 27839L;
            if (code < moreDataUpper && code > moreDataLower)
                return "OKUNACAK_DAHA_VERI_VAR";
            // Inside this range, 25537 gives the "SON DENEME" label, 25536 gives
            // "PIN/PUK_BLOKE_OLDU", and any other value, for example 25540, gives plain
            // "PIN/PUK_HATALI".
            if (code < pinUpper && code > pinLower)
            {
                if (code == 25345L || code == 25537L)
                    return "PIN/PUK_HATALI(SON DENEME)";
                if (code == 25345L || code == 25536L)
                    return "PIN/PUK_BLOKE_OLDU";
                return "PIN/PUK_HATALI";
            }
            // A code such as 27845 returns "LE_DAHA_UZUN" here without the table being consulted.
            if (code < wrongLengthUpper && code > wrongLengthLower)
                return "LE_DAHA_UZUN";
            // Linear scan in table order that stops at the first match, so if a code appears more
            // than once, the earlier entry's description is returned; for example 27266 matches no
            // range and yields "DOSYA_YOK_HATASI".
            for (int i = 0; i < ErrorEntries.Length; i = i + 1)
            {
                if (ErrorEntries[i].code == code)
                    return ErrorEntries[i].description;
            }
            // Reached for any code that is not the success value, lies in no range and has no
            // table entry, for example 0.
            return "UNKNOWN_ERROR";
        }

        public CardErrorMessages()
        {
        }

        /// <summary>
        /// Returns the very array the lookup scans, not a copy, so changing an entry through it
        /// changes what getAkisErrorMessage returns afterwards.
        /// </summary>
        public static errorCode[] errorTable
        {
            get
            {
                return ErrorEntries;
            }
        }

        /// <summary>
        /// The runtime runs this once before the first static member is used, so
        /// getAkisErrorMessage and errorTable always see a filled array.
        /// </summary>
        static CardErrorMessages()
        {
            ErrorEntries = new errorCode[]
            {
                new errorCode(25024L, "OKUNACAK_DAHA_VERI_VAR"),
                new errorCode(25217L, "EDC_HATASI"),
                new errorCode(25218L, "LE_DOSYA_SONUNU_GECIYOR"),
                new errorCode(25223L, "BELLEK_TEMIZLENDI"),
                new errorCode(25631L, "NMI_HATASI"),
                new errorCode(25536L, "PIN/PUK_HATALI"),
                new errorCode(25601L, "SIT_TABLOSU_HATALI"),
                new errorCode(25602L, "DOSYA_BOYU_HATALI"),
                new errorCode(25603L, "BELLEK_DOLU_HATASI"),
                new errorCode(25604L, "DIZIN_YOK_HATASI"),
                new errorCode(25605L, "DIZIN_DOLU_HATASI"),
                new errorCode(25606L, "PIN_GIRILMEDI"),
                new errorCode(25616L, "ANAHTAR_HATALI"),
                new errorCode(25617L, "DOSYA_ACIK"),
                new errorCode(25618L, "HATALI_FID_TIPI"),
                new errorCode(25619L, "HATALI_FID_NO"),
                new errorCode(25620L, "ANAHTAR_ZATEN_VAR"),
                new errorCode(25621L, "ANAHTAR_DOSYASI_HATALI"),
                new errorCode(25622L, "ANAHTAR_OKUNAMAZ"),
                new errorCode(25623L, "ANAHTAR_DOLDU"),
                new errorCode(25624L, "MF_SECILMEDI"),
                new errorCode(25625L, "ANAHTAR_YOK"),
                new errorCode(25626L, "PIN_YOK"),
                new errorCode(25627L, "YASAM_EVRESI_HATALI"),
                new errorCode(25628L, "BELLEK_HATASI"),
                new errorCode(25629L, "YANLIS_ALANA_YAZILDI"),
                new errorCode(25630L, "BASLANGICTA_BELLEK_HATASI"),
                new errorCode(25631L, "YETERLI_BELLEK_YOK"),
                new errorCode(25632L, "KART_HATALI"),
                new errorCode(25633L, "ISIM_HATASI"),
                new errorCode(25634L, "ZINCIR_BOYU_HATALI"),
                new errorCode(25635L, "ZINCIR_MESAJ_DESTEKLENMIYOR"),
                new errorCode(25637L, "UYUMSUZ_VERI"),
                new errorCode(25985L, "EEPROM_YAZMA_HATASI"),
                new errorCode(25986L, "EEPROM_ARDES_HATASI"),
                new errorCode(26112L, "CANLANDIRMA_EVRESI_HATASI"),
                new errorCode(26368L, "LC_HATASI_LE_HATASI"),
                new errorCode(27009L, "ERISIM_HATASI_LC_KAYIT_UYUMSUZLUGU_DOSYA_TIPI_UYUMSUZLUGU"),
                new errorCode(27010L, "GUVENLIK_KOSULU_SAGLANAMADI"),
                new errorCode(27012L, "ALGORITMA_HATASI_ISTENILEN_VERI_GECERSIZ"),
                new errorCode(27013L, "KULLANIM_KOSULLARI_SAGLANMIYOR"),
                new errorCode(27014L, "DOSYA_YUVASI_BOS"),
                new errorCode(27015L, "ISTENILEN_ANAHTAR_YUKLU_DEGIL"),
                new errorCode(27136L, "BILGI_VERILMIYOR"),
                new errorCode(27265L, "FONKSIYON_DESTEKLENMIYOR"),
                new errorCode(27266L, "DOSYA_YOK_HATASI"),
                new errorCode(27267L, "KAYIT_BULUNAMADI"),
                new errorCode(27268L, "DOSYADA_YER_YOK"),
                new errorCode(27269L, "TLV_LC_UYUSMAZLIGI"),
                new errorCode(27270L, "DESTEKLENMEYEN_PARAMETRE_HATALI_PARAMETRE"),
                new errorCode(27271L, "PARAMETRELERLE_UYUSMAYAN_NC"),
                new errorCode(27272L, "BASVURULAN_VERI_YOK"),
                new errorCode(27273L, "DOSYA_ZATEN_VAR"),
                new errorCode(27274L, "DIZIN_ZATEN_VAR_HATASI"),
                new errorCode(27392L, "KAYIT_YOK"),
                new errorCode(27840L, "LE_DAHA_UZUN"),
                new errorCode(27904L, "INS_HATASI"),
                new errorCode(28160L, "CLA_HATASI")
            };
        }
    }
}
