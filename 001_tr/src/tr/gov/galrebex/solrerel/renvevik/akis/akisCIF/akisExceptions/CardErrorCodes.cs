/*
 * Holds named long constants for card error codes in the nested __Fields class, so callers write
 * CardErrorCodes.__Fields.NAME. Every value fits in two bytes, and in hex the codes that share a
 * high byte sit together; for instance 27265 to 27274 are 0x6A81 to 0x6A8A.
 */
namespace tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.akisExceptions
{
	public interface CardErrorCodes
	{
		/// <summary>
		/// Each member is a const, so its value is copied into callers when they compile, and
		/// changing a value means those callers must be rebuilt.
		/// </summary>
		public static class __Fields
		{
			/// <summary>
			/// 36864 is 0x9000, the only value here above 28160.
			/// </summary>
			public const long BASARILI = 36864L;

			/// <summary>
			/// 25024 is 0x61C0; 25536 (PIN_HATALI) is 0x63C0 and 27840 (LE_DAHA_UZUN) is 0x6CC0, so
			/// these three share a low byte of 0xC0.
			/// </summary>
			public const long OKUNACAK_DAHA_VERI_VAR = 25024L;

			public const long EDC_HATASI = 25217L;

			public const long LE_DOSYA_SONUNU_GECIYOR = 25218L;

			public const long BELLEK_TEMIZLENDI = 25223L;

			public const long NMI_HATASI = 25631L;

			public const long PIN_HATALI = 25536L;

			/// <summary>
			/// Values from 25601 to 25637 (0x6401 to 0x6425) fill this block, but not every number
			/// in between is used.
			/// </summary>
			public const long SIT_TABLOSU_HATALI = 25601L;

			public const long DOSYA_BOYU_HATALI = 25602L;

			public const long BELLEK_DOLU_HATASI = 25603L;

			public const long DIZIN_YOK_HATASI = 25604L;

			public const long DIZIN_DOLU_HATASI = 25605L;

			public const long PIN_GIRILMEDI = 25606L;

			public const long ANAHTAR_HATALI = 25616L;

			public const long DOSYA_ACIK = 25617L;

			public const long HATALI_FID_TIPI = 25618L;

			public const long HATALI_FID_NO = 25619L;

			public const long ANAHTAR_ZATEN_VAR = 25620L;

			public const long ANAHTAR_DOSYASI_HATALI = 25621L;

			public const long ANAHTAR_OKUNAMAZ = 25622L;

			public const long ANAHTAR_DOLDU = 25623L;

			public const long MF_SECILMEDI = 25624L;

			public const long ANAHTAR_YOK = 25625L;

			public const long PIN_YOK = 25626L;

			public const long YASAM_EVRESI_HATALI = 25627L;

			public const long BELLEK_HATASI = 25628L;

			public const long YANLIS_ALANA_YAZILDI = 25629L;

			public const long BASLANGICTA_BELLEK_HATASI = 25630L;

			public const long YETERLI_BELLEK_YOK = 25631L;

			public const long KART_HATALI = 25632L;

			public const long ISIM_HATASI = 25633L;

			public const long ZINCIR_BOYU_HATALI = 25634L;

			public const long ZINCIR_MESAJ_DESTEKLENMIYOR = 25635L;

			public const long UYUMSUZ_VERI = 25637L;

			/// <summary>
			/// 25985 is 0x6581; from here the values climb through 0x6600, 0x6700 and 0x6981 to
			/// 0x6E00 at 28160.
			/// </summary>
			public const long EEPROM_YAZMA_HATASI = 25985L;

			public const long EEPROM_ARDES_HATASI = 25986L;

			public const long CANLANDIRMA_EVRESI_HATASI = 26112L;

			public const long LC_HATASI_LE_HATASI = 26368L;

			public const long ERISIM_HATASI_LC_KAYIT_UYUMSUZLUGU_DOSYA_TIPI_UYUMSUZLUGU = 27009L;

			public const long GUVENLIK_KOSULU_SAGLANAMADI = 27010L;

			public const long ALGORITMA_HATASI_ISTENILEN_VERI_GECERSIZ = 27012L;

			public const long KULLANIM_KOSULLARI_SAGLANMIYOR = 27013L;

			public const long DOSYA_YUVASI_BOS = 27014L;

			public const long ISTENILEN_ANAHTAR_YUKLU_DEGIL = 27015L;

			public const long BILGI_VERILMIYOR = 27136L;

			public const long FONKSIYON_DESTEKLENMIYOR = 27265L;

			public const long DOSYA_YOK_HATASI = 27266L;

			public const long KAYIT_BULUNAMADI = 27267L;

			public const long DOSYADA_YER_YOK = 27268L;

			public const long TLV_LC_UYUSMAZLIGI = 27269L;

			public const long DESTEKLENMEYEN_PARAMETRE_HATALI_PARAMETRE = 27270L;

			public const long PARAMETRELERLE_UYUSMAYAN_NC = 27271L;

			public const long BASVURULAN_VERI_YOK = 27272L;

			public const long DOSYA_ZATEN_VAR = 27273L;

			public const long DIZIN_ZATEN_VAR_HATASI = 27274L;

			public const long KAYIT_YOK = 27392L;

			public const long LE_DAHA_UZUN = 27840L;

			public const long INS_HATASI = 27904L;

			public const long CLA_HATASI = 28160L;
		}
	}
}
