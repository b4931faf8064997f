#pragma warning disable 1591

namespace tr.gov.galrebex.renvevik.raldevia.api.common.bundle
{
	public partial class GenelDil
	{
		/// <summary>
		/// IKVM's ModifiersAttribute records the Java modifiers public, static and final for this
		/// member, so the Java view treats the value as a final static rather than a settable one.
		/// The same attribute is repeated on every property below.
		/// </summary>
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		public static string DURUM
		{
			// HideFromJava keeps this getter out of the Java-side view of the class, so Java code
			// does not see the accessor as a separate method. Only .NET callers reach the value
			// through the property. Every getter in the file carries this attribute.
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				// Reads the static field on each call and returns whatever it holds at that
				// moment. The property adds no default, so a null field is returned as null.
				// Because there is no setter, C# callers cannot replace the value through this
				// property; any change must go to the field itself.
				return oki;
			}
		}
		
		/// <summary>
		/// The "_0_" in this property name is not acted on here. The getter returns the stored text
		/// as it is and fills in no argument, so any substitution must happen in the caller after
		/// reading the value.
		/// </summary>
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		public static string ECDSAANAHTARBOYU_0_BILINMIYOR
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				// Pairing between property and field is fixed one to one here: this getter returns
				// okj and nothing else. If fields are renamed, each getter must be updated by
				// hand, because nothing in the file checks that a property and its field stay in
				// step.
				return okj;
			}
		}
		
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		public static string EKLENECEK_NOKTA_BULUNAMADI
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return okk;
			}
		}
		
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		public static string EKLERKEN_AYNI_TKA
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return okl;
			}
		}
		
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		public static string EKLERKEN_BILINMEYEN_HATA
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return okm;
			}
		}
		
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		public static string EKLERKEN_EKSIK_ATTRIBUTE
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return okn;
			}
		}
		
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		public static string ENCIPHERONLY
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return oko;
			}
		}
		
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		public static string ENCODEDECODE_HATASI
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return okp;
			}
		}
		
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		public static string GENDER
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return okq;
			}
		}
		
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		public static string GETATTRIBUTELIST_YANLIS_ARGUMANLA_CAGRILDI
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return okr;
			}
		}
		
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		public static string GIVENNAME
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return oks;
			}
		}
		
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		public static string GUNCELLEME
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return okt;
			}
		}
		
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		public static string GUNCELLEME_IS_HATALI
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return oku;
			}
		}
		
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		public static string GUNCELLEMEDE_HATA
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return okv;
			}
		}
		
		/// <summary>
		/// Another property whose name contains "_0_". Like the others, it returns its field
		/// verbatim, and the getter formats nothing.
		/// </summary>
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		public static string GUNCELLENECEK_TKA_0_BULUNAMADI
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return okw;
			}
		}
		
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		public static string GUNCELLERKEN_CIKACAK_DEGER_BULUNAMADI
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return okx;
			}
		}
		
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		public static string GUNCELLERKEN_DEGER_EKLENEMIYOR
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return oky;
			}
		}
		
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		public static string HATA
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return okz;
			}
		}
		
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		public static string HATALI
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return ola;
			}
		}
		
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		public static string HATASIZ
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return olb;
			}
		}
		
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		public static string HAYIR
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return olc;
			}
		}
		
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		public static string HIC_GELMEMELI
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return old;
			}
		}
		
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		public static string HSM_INI_0_OKUNAMADI
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return ole;
			}
		}
		
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		public static string HSM_INIDEN_DEGERLER_OKUNAMADI
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return olf;
			}
		}
		
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		public static string HSME_ULASILAMADI
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return olg;
			}
		}
		
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		public static string ILKLENDIRME_ANAHTAR_GRUP_NO
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return olh;
			}
		}
		
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		public static string ILKLENDIRME_BETIGI
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return oli;
			}
		}
		
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		public static string ILKLENDIRME_KART_TIPI
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return olj;
			}
		}
		
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		public static string ILKLENDIRME_SABLON_ADI
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return olk;
			}
		}
		
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		public static string ILKLENDIRME_SABLON_MAJOR_SURUMU
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return oll;
			}
		}
		
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		public static string ILKLENDIRME_SABLON_MINOR_SURUMU
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return olm;
			}
		}
		
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		public static string IMZA_DOGRULAMA_HATASI
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return oln;
			}
		}
		
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		public static string IMZALAMA
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return olo;
			}
		}
		
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		public static string IMZALAMA_HATASI
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return olp;
			}
		}
		
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		public static string IMZALAMADA_HATA
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return olq;
			}
		}
		
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		public static string IMZALG_0_BILINMIYOR
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return olr;
			}
		}
		
		/// <summary>
		/// This name contains both "_0_" and "_1_". The getter still does no formatting of either,
		/// so callers that need both slots filled must supply both arguments themselves.
		/// </summary>
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		public static string IMZALG_0_ICIN_1_BOYUNDAANAH_OLMAZ
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return ols;
			}
		}
		
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		public static string IMZALG_0_ICIN_OZET_1_BILINMIYOR
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return olt;
			}
		}
		
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		public static string IMZALG_YOK
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return olu;
			}
		}
		
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		public static string IMZALGOZET_YOK
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return olv;
			}
		}
		
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		public static string IMZANAH_HATALI
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return olw;
			}
		}
		
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		public static string IMZANAHBOY_YOK
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return olx;
			}
		}
		
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		public static string IMZSERTSERINO_HATALI
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return oly;
			}
		}
		
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		public static string INIT_EDILMEMIS
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return olz;
			}
		}
		
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		public static string INIT_EDILMIS
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return oma;
			}
		}
		
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		public static string INVALID_CERT
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return omb;
			}
		}
		
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		public static string IP
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return omc;
			}
		}
		
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		public static string IP_PORTTA_DIZIN_BULUNAMADI
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return omd;
			}
		}
		
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		public static string ISLEM_TIPI
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return ome;
			}
		}
		
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		public static string ISSUER
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return omf;
			}
		}
		
		/// <summary>
		/// This getter returns omh, not the next field name in sequence. Each property is tied to
		/// its field only through its own return statement, so a property's position in the file
		/// says nothing about which field it reads.
		/// </summary>
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		public static string KART_TIPI
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return omh;
			}
		}
		
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		public static string KART_TIPI_VE_PAROLA
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return omi;
			}
		}
		
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		public static string KART_TIPLERI_OKUNAMADI
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return omj;
			}
		}
		
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		public static string KARTA_LOGIN_OLUNAMADI
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return omk;
			}
		}
		
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		public static string KARTA_ULASILAMADI
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return oml;
			}
		}
		
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		public static string KARTINIZ_TAKILIMI
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return omm;
			}
		}
		
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		public static string KARTTA_0_ANAHTARI_VAR
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return omn;
			}
		}
		
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		public static string KARTTA_0_ANAHTARI_YOK
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return omo;
			}
		}
		
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		public static string KARTTA_HATA_0
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return omp;
			}
		}
		
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		public static string KARTTA_SIFRECOZME_HATA
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return omq;
			}
		}
		
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		public static string KARTTA_SIFRELEME_YAPILAMADI
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return omr;
			}
		}
		
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		public static string KARTTAN_BILGILER_ALINAMADI
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return oms;
			}
		}
		
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		public static string KAYDEDILECEK_YER
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return omt;
			}
		}
		
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		public static string KEYAGREEMENT
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return omu;
			}
		}
		
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		public static string KEYCERTSIGN
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return omv;
			}
		}
		
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		public static string KEYENCIPHERMENT
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return omw;
			}
		}
		
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		public static string KIMLIK
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return omx;
			}
		}
		
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		public static string KIMLIKNO
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return omy;
			}
		}
		
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		public static string KIRMIZI
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return omz;
			}
		}
		
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		public static string KRIPTO_GENEL_HATA
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return ona;
			}
		}
		
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		public static string KRIPTOMOD_ANAH_BUTUN
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return onb;
			}
		}
		
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		public static string KRIPTOMOD_ANAH_PARCALI_MOFN
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return onc;
			}
		}
		
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		public static string KRIPTOMOD_ANAH_BUTUN_GNU
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return ond;
			}
		}
		
		/// <summary>
		/// This property returns onf. As with every property here, the field a getter reads is set
		/// only by its return line. To check or change that pairing, edit this line rather than
		/// rely on the order of the fields.
		/// </summary>
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		public static string KRIPTOMOD_ANAH_BUTUN_SUN
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return onf;
			}
		}
		
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		public static string KRIPTOMOD_ANAH_PARCALI_MOFN_GNU
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return ong;
			}
		}
		
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		public static string KRIPTOMOD_ANAH_PARCALI_MOFN_SUN
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return onh;
			}
		}
		
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		public static string KRIPTOMOD_HSM
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return oni;
			}
		}
		
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		public static string KRITIKLOGOLUSTURULAMADI
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return onj;
			}
		}
		
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		public static string KULLANIM_BILINMIYOR
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return onk;
			}
		}
		
		/// <summary>
		/// Each LABEL_-prefixed property follows the same pattern as the rest. It returns its field
		/// directly, applies no lookup or fallback, and behaves no differently from the other
		/// getters.
		/// </summary>
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		public static string LABEL_KARTPAROLASINIGIRINIZ
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return onl;
			}
		}
		
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		public static string LABEL_SADECETAKILISLOTLAR
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return onm;
			}
		}
		
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		public static string LABEL_SLOTLISTESI
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return onn;
			}
		}
		
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		public static string LDAP_TIP_HATALI
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return ono;
			}
		}
		
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		public static string LDAPA_BAGLANILAMADI
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return onp;
			}
		}
		
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		public static string LDAPA_BAGLANTI_BULUNAMADI
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return onq;
			}
		}
		
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		public static string LISTE_GIRILIRKEN_HATA
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return onr;
			}
		}
		
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		public static string LISTELE
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return ons;
			}
		}
		
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		public static string LOCALITYNAME
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return ont;
			}
		}
		
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		public static string LOG
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return onu;
			}
		}
		
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		public static string LOG_METNI
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return onv;
			}
		}
		
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		public static string LOG_MODULU
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return onw;
			}
		}
		
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		public static string LOG_OLAYTIPI
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return onx;
			}
		}
		
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		public static string LOG_SONUCU
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return ony;
			}
		}
		
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		public static string LOG_TARIHI
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return onz;
			}
		}
		
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		public static string LUTFEN_DOLDURUNUZ
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return ooa;
			}
		}
		
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		public static string MAVI
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return oob;
			}
		}
		
		/// <summary>
		/// The MESAJ_ group starts here. Each of these getters is again a plain read of its own
		/// field. None of them formats, joins or checks the text it returns.
		/// </summary>
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		public static string MESAJ_AKILLIKARTBILGILERIALINAMADI
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return ooc;
			}
		}
		
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		public static string MESAJ_ANAHTAR_PARCALAR_BOLUNUYOR
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return ood;
			}
		}
		
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		public static string MESAJ_BILINMEYENHATA
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return ooe;
			}
		}
		
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		public static string MESAJ_BOSALANKALMASIN
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return oof;
			}
		}
		
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		public static string MESAJ_DOSYABULUNAMADI
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return oog;
			}
		}
		
		/// <summary>
		/// The MESAJ_ENAZ_0_ and MESAJ_ENCOK_0_ names carry "_0_" as well. The count or limit the
		/// message refers to is not known to the getter, so the caller has to insert it.
		/// </summary>
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		public static string MESAJ_ENAZ_0_BUYUKHARFOLMALI
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return ooh;
			}
		}
		
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		public static string MESAJ_ENAZ_0_KARAKTEROLMALI
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return ooi;
			}
		}
		
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		public static string MESAJ_ENAZ_0_KUCUKHARFOLMALI
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return ooj;
			}
		}
		
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		public static string MESAJ_ENAZ_0_OZELKARAKTEROLMALI
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return ook;
			}
		}
		
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		public static string MESAJ_ENAZ_0_RAKAMOLMALI
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return ool;
			}
		}
		
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		public static string MESAJ_ENCOK_0_KARAKTEROLMALI
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return oom;
			}
		}
		
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		public static string MESAJ_HOSTADIBILINMIYOR
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return oon;
			}
		}
		
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		public static string MESAJ_HOSTHATALI
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return ooo;
			}
		}
		
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		public static string MESAJ_IMPL
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return oop;
			}
		}
		
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		public static string MESAJ_IMPLURETICI
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return ooq;
			}
		}
		
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		public static string MESAJ_IMPLVERSION
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return oor;
			}
		}
		
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		public static string MESAJ_IPHATALI
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return oos;
			}
		}
		
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		public static string MESAJ_LISANSBASLAMAMIS
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return oot;
			}
		}
		
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		public static string MESAJ_LISANSBITMIS
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return oou;
			}
		}
		
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		public static string MESAJ_SPEC
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return oov;
			}
		}
		
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		public static string MESAJ_SPECURETICI
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return oow;
			}
		}
		
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		public static string MESAJ_SPECVERSION
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return oox;
			}
		}
		
		/// <summary>
		/// A single field read, like every getter above. The same value comes back on every call
		/// until the field itself changes.
		/// </summary>
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		public static string MOD_0_BILINMIYOR
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return ooy;
			}
		}
		
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		public static string MOD_SECILMEMIS
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return ooz;
			}
		}
		
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		public static string MOD_SECILMIS
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return opa;
			}
		}
		
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		public static string MOFN_KART_OKUNMUS
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return opb;
			}
		}
		
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		public static string NESNE_OKUNAMADI
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return opc;
			}
		}
		
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		public static string NO
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return opd;
			}
		}
		
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		public static string NO_DBCONNECTION
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return ope;
			}
		}
		
		/// <summary>
		/// This is the last property in the class fragment. Any property added after it should keep
		/// the same two attributes and a getter-only body, so that the Java modifiers and hiding
		/// stay consistent with the rest.
		/// </summary>
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		public static string NO_SUCH_CARD_NO
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				// Returns opf as stored. As everywhere in the file, a null or empty field passes
				// straight through to the caller without a check.
				return opf;
			}
		}
	}
}
#pragma warning restore 1591
