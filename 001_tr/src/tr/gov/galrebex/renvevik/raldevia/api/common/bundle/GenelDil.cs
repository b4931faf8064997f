/*
 * Holds one process-wide Java ResourceBundle for a chosen language and turns message keys into
 * display text from it. setDil loads the bundle for a language code, records the code and then
 * calls GUILanguageSettings.dilAyarla; mesaj reads a key from that bundle, falls back to a second
 * bundle in a fixed locale, and finally returns a marker prefix joined to the key. The overload
 * taking an argument array uses the looked-up text as a java.text.MessageFormat pattern.
 * LoadLanguageSetting reads a language code from an INI file, accepts only three codes with a
 * default, and passes the result to setDil. All state is static and shared by every caller, so
 * mesaj only reads the active bundle after setDil has assigned it.
 */
using System;
using System.Text;
using System.Runtime.CompilerServices;
using IKVM.Runtime;

namespace tr.gov.galrebex.renvevik.raldevia.api.common.bundle {
	public partial class GenelDil : java.lang.Object
	{
		/// <summary>
		/// Language code from the last setDil call whose bundle loaded; it stays null until such a
		/// call succeeds, and getMDil returns it as is.
		/// </summary>
		static string CurrentLanguage;
		
		/// <summary>
		/// The active bundle that mesaj tries first. Each successful setDil replaces it.
		/// </summary>
		private static java.util.ResourceBundle Bundle;
		internal static string MessageKey001;
		internal static string MessageKey002;
		internal static string MessageKey003;
		internal static string MessageKey004;
		internal static string MessageKey005;
		internal static string MessageKey006;
		internal static string MessageKey007;
		internal static string MessageKey008;
		internal static string MessageKey009;
		internal static string MessageKey010;
		internal static string MessageKey011;
		internal static string MessageKey012;
		internal static string MessageKey013;
		internal static string MessageKey014;
		internal static string MessageKey015;
		internal static string MessageKey016;
		internal static string MessageKey017;
		internal static string MessageKey018;
		internal static string MessageKey019;
		internal static string MessageKey020;
		internal static string MessageKey021;
		internal static string MessageKey022;
		internal static string MessageKey023;
		internal static string MessageKey024;
		internal static string MessageKey025;
		internal static string MessageKey026;
		internal static string MessageKey027;
		internal static string MessageKey028;
		internal static string MessageKey029;
		internal static string MessageKey030;
		internal static string MessageKey031;
		internal static string MessageKey032;
		internal static string MessageKey033;
		internal static string MessageKey034;
		internal static string MessageKey035;
		internal static string MessageKey036;
		internal static string MessageKey037;
		internal static string MessageKey038;
		internal static string MessageKey039;
		internal static string MessageKey040;
		internal static string MessageKey041;
		internal static string MessageKey042;
		internal static string MessageKey043;
		internal static string MessageKey044;
		internal static string MessageKey045;
		internal static string MessageKey046;
		internal static string MessageKey047;
		internal static string MessageKey048;
		internal static string MessageKey049;
		internal static string MessageKey050;
		internal static string MessageKey051;
		internal static string MessageKey052;
		internal static string MessageKey053;
		internal static string MessageKey054;
		internal static string MessageKey055;
		internal static string MessageKey056;
		internal static string MessageKey057;
		internal static string MessageKey058;
		internal static string MessageKey059;
		internal static string MessageKey060;
		internal static string MessageKey061;
		internal static string MessageKey062;
		internal static string MessageKey063;
		internal static string MessageKey064;
		internal static string MessageKey065;
		internal static string MessageKey066;
		internal static string MessageKey067;
		internal static string MessageKey068;
		internal static string MessageKey069;
		internal static string MessageKey070;
		internal static string MessageKey071;
		internal static string MessageKey072;
		internal static string MessageKey073;
		internal static string MessageKey074;
		internal static string MessageKey075;
		internal static string MessageKey076;
		internal static string MessageKey077;
		internal static string MessageKey078;
		internal static string MessageKey079;
		internal static string MessageKey080;
		internal static string MessageKey081;
		internal static string MessageKey082;
		internal static string MessageKey083;
		internal static string MessageKey084;
		internal static string MessageKey085;
		internal static string MessageKey086;
		internal static string MessageKey087;
		internal static string MessageKey088;
		internal static string MessageKey089;
		internal static string MessageKey090;
		internal static string MessageKey091;
		internal static string MessageKey092;
		internal static string MessageKey093;
		internal static string MessageKey094;
		internal static string MessageKey095;
		internal static string MessageKey096;
		internal static string MessageKey097;
		internal static string MessageKey098;
		internal static string MessageKey099;
		internal static string MessageKey100;
		internal static string MessageKey101;
		internal static string MessageKey102;
		internal static string MessageKey103;
		internal static string MessageKey104;
		internal static string MessageKey105;
		internal static string MessageKey106;
		internal static string MessageKey107;
		internal static string MessageKey108;
		internal static string MessageKey109;
		internal static string MessageKey110;
		internal static string MessageKey111;
		internal static string MessageKey112;
		internal static string MessageKey113;
		internal static string MessageKey114;
		internal static string MessageKey115;
		internal static string MessageKey116;
		internal static string MessageKey117;
		internal static string MessageKey118;
		internal static string MessageKey119;
		internal static string MessageKey120;
		internal static string MessageKey121;
		internal static string MessageKey122;
		internal static string MessageKey123;
		internal static string MessageKey124;
		internal static string MessageKey125;
		internal static string MessageKey126;
		internal static string MessageKey127;
		internal static string MessageKey128;
		internal static string MessageKey129;
		internal static string MessageKey130;
		internal static string MessageKey131;
		internal static string MessageKey132;
		internal static string MessageKey133;
		internal static string MessageKey134;
		internal static string MessageKey135;
		internal static string MessageKey136;
		internal static string MessageKey137;
		internal static string MessageKey138;
		internal static string MessageKey139;
		internal static string MessageKey140;
		internal static string MessageKey141;
		internal static string MessageKey142;
		internal static string MessageKey143;
		internal static string MessageKey144;
		internal static string MessageKey145;
		internal static string MessageKey146;
		internal static string MessageKey147;
		internal static string MessageKey148;
		internal static string MessageKey149;
		internal static string MessageKey150;
		internal static string MessageKey151;
		internal static string MessageKey152;
		internal static string MessageKey153;
		internal static string MessageKey154;
		internal static string MessageKey155;
		internal static string MessageKey156;
		internal static string MessageKey157;
		internal static string MessageKey158;
		internal static string MessageKey159;
		internal static string MessageKey160;
		internal static string MessageKey161;
		internal static string MessageKey162;
		internal static string MessageKey163;
		internal static string MessageKey164;
		internal static string MessageKey165;
		internal static string MessageKey166;
		internal static string MessageKey167;
		internal static string MessageKey168;
		internal static string MessageKey169;
		internal static string MessageKey170;
		internal static string MessageKey171;
		internal static string MessageKey172;
		internal static string MessageKey173;
		internal static string MessageKey174;
		internal static string MessageKey175;
		internal static string MessageKey176;
		internal static string MessageKey177;
		internal static string MessageKey178;
		internal static string MessageKey179;
		internal static string MessageKey180;
		internal static string MessageKey181;
		internal static string MessageKey182;
		internal static string MessageKey183;
		internal static string MessageKey184;
		internal static string MessageKey185;
		internal static string MessageKey186;
		internal static string MessageKey187;
		internal static string MessageKey188;
		internal static string MessageKey189;
		internal static string MessageKey190;
		internal static string MessageKey191;
		internal static string MessageKey192;
		internal static string MessageKey193;
		internal static string MessageKey194;
		internal static string MessageKey195;
		internal static string MessageKey196;
		internal static string MessageKey197;
		internal static string MessageKey198;
		internal static string MessageKey199;
		internal static string MessageKey200;
		internal static string MessageKey201;
		internal static string MessageKey202;
		internal static string MessageKey203;
		internal static string MessageKey204;
		internal static string MessageKey205;
		internal static string MessageKey206;
		internal static string MessageKey207;
		internal static string MessageKey208;
		internal static string MessageKey209;
		internal static string MessageKey210;
		internal static string MessageKey211;
		internal static string MessageKey212;
		internal static string MessageKey213;
		internal static string MessageKey214;
		internal static string MessageKey215;
		internal static string MessageKey216;
		internal static string MessageKey217;
		internal static string MessageKey218;
		internal static string MessageKey219;
		internal static string MessageKey220;
		internal static string MessageKey221;
		internal static string MessageKey222;
		internal static string MessageKey223;
		internal static string MessageKey224;
		internal static string MessageKey225;
		internal static string MessageKey226;
		internal static string MessageKey227;
		internal static string MessageKey228;
		internal static string MessageKey229;
		internal static string MessageKey230;
		internal static string MessageKey231;
		internal static string MessageKey232;
		internal static string MessageKey233;
		internal static string MessageKey234;
		internal static string MessageKey235;
		internal static string MessageKey236;
		internal static string MessageKey237;
		internal static string MessageKey238;
		internal static string MessageKey239;
		internal static string MessageKey240;
		internal static string MessageKey241;
		internal static string MessageKey242;
		internal static string MessageKey243;
		internal static string MessageKey244;
		internal static string MessageKey245;
		internal static string MessageKey246;
		internal static string MessageKey247;
		internal static string MessageKey248;
		internal static string MessageKey249;
		internal static string MessageKey250;
		internal static string MessageKey251;
		internal static string MessageKey252;
		internal static string MessageKey253;
		internal static string MessageKey254;
		internal static string MessageKey255;
		internal static string MessageKey256;
		internal static string MessageKey257;
		internal static string MessageKey258;
		internal static string MessageKey259;
		internal static string MessageKey260;
		internal static string MessageKey261;
		internal static string MessageKey262;
		internal static string MessageKey263;
		internal static string MessageKey264;
		internal static string MessageKey265;
		internal static string MessageKey266;
		internal static string MessageKey267;
		internal static string MessageKey268;
		internal static string MessageKey269;
		internal static string MessageKey270;
		internal static string MessageKey271;
		internal static string MessageKey272;
		internal static string MessageKey273;
		internal static string MessageKey274;
		internal static string MessageKey275;
		internal static string MessageKey276;
		internal static string MessageKey277;
		internal static string MessageKey278;
		internal static string MessageKey279;
		internal static string MessageKey280;
		internal static string MessageKey281;
		internal static string MessageKey282;
		internal static string MessageKey283;
		internal static string MessageKey284;
		internal static string MessageKey285;
		internal static string MessageKey286;
		internal static string MessageKey287;
		internal static string MessageKey288;
		internal static string MessageKey289;
		internal static string MessageKey290;
		internal static string MessageKey291;
		internal static string MessageKey292;
		internal static string MessageKey293;
		internal static string MessageKey294;
		internal static string MessageKey295;
		internal static string MessageKey296;
		internal static string MessageKey297;
		internal static string MessageKey298;
		internal static string MessageKey299;
		internal static string MessageKey300;
		internal static string MessageKey301;
		internal static string MessageKey302;
		internal static string MessageKey303;
		internal static string MessageKey304;
		internal static string MessageKey305;
		internal static string MessageKey306;
		internal static string MessageKey307;
		internal static string MessageKey308;
		internal static string MessageKey309;
		internal static string MessageKey310;
		internal static string MessageKey311;
		internal static string MessageKey312;
		internal static string MessageKey313;
		internal static string MessageKey314;
		internal static string MessageKey315;
		internal static string MessageKey316;
		internal static string MessageKey317;
		internal static string MessageKey318;
		internal static string MessageKey319;
		internal static string MessageKey320;
		internal static string MessageKey321;
		internal static string MessageKey322;
		internal static string MessageKey323;
		internal static string MessageKey324;
		internal static string MessageKey325;
		internal static string MessageKey326;
		internal static string MessageKey327;
		internal static string MessageKey328;
		internal static string MessageKey329;
		internal static string MessageKey330;
		internal static string MessageKey331;
		internal static string MessageKey332;
		internal static string MessageKey333;
		internal static string MessageKey334;
		internal static string MessageKey335;
		internal static string MessageKey336;
		internal static string MessageKey337;
		internal static string MessageKey338;
		internal static string MessageKey339;
		internal static string MessageKey340;
		internal static string MessageKey341;
		internal static string MessageKey342;
		internal static string MessageKey343;
		internal static string MessageKey344;
		internal static string MessageKey345;
		internal static string MessageKey346;
		internal static string MessageKey347;
		internal static string MessageKey348;
		internal static string MessageKey349;
		internal static string MessageKey350;
		internal static string MessageKey351;
		internal static string MessageKey352;
		internal static string MessageKey353;
		internal static string MessageKey354;
		internal static string MessageKey355;
		internal static string MessageKey356;
		internal static string MessageKey357;
		internal static string MessageKey358;
		internal static string MessageKey359;
		internal static string MessageKey360;
		internal static string MessageKey361;
		internal static string MessageKey362;
		internal static string MessageKey363;
		internal static string MessageKey364;
		internal static string MessageKey365;
		internal static string MessageKey366;
		internal static string MessageKey367;
		internal static string MessageKey368;
		internal static string MessageKey369;
		internal static string MessageKey370;
		internal static string MessageKey371;
		internal static string MessageKey372;
		internal static string MessageKey373;
		internal static string MessageKey374;
		internal static string MessageKey375;
		internal static string MessageKey376;
		internal static string MessageKey377;
		internal static string MessageKey378;
		internal static string MessageKey379;
		internal static string MessageKey380;
		internal static string MessageKey381;
		internal static string MessageKey382;
		internal static string YetkiliEklemeText;
		internal static string SilOlusturmaText;
		internal static string KullaniciOlusturmaText;
		internal static string CihazOlusturmaText;
		internal static string KullaniciSilinmesiText;
		internal static string CihazSilinmesiText;
		internal static string KullaniciDegisiklikText;
		internal static string CihazDegisiklikText;
		internal static string SifrelemeAnahtariGonderimText;
		internal static string SifrelemeAnahtarinaUlasimText;
		internal static string SmServisCalismaText;
		internal static string SmServisDurmaText;
		internal static string KontrolMerkeziCalismaText;
		internal static string KontrolMerkeziDurmaText;
		internal static string WebKayitMakamiCalismaText;
		internal static string WebKayitMakamiDurmaText;
		internal static string SilServisCalismaText;
		internal static string SilServisDurmaText;
		internal static string KayitciGirisText;
		internal static string KayitciCikisText;
		internal static string KsmAnahtarDegisimText;
		internal static string SmAnahtarIstekText;
		internal static string SmAnahtarDegisimText;
		internal static string SilKonfigurasyonEklemeText;
		internal static string SilKonfigurasyonGuncellemeText;
		internal static string SilSablonEklemeText;
		internal static string SilSablonGuncellemeText;
		/// <summary>
		/// Constant strings picked by index. 0 is the main bundle name. 1 is the prefix for keys
		/// found in neither bundle. 2 and 3 are the fallback bundle name and its locale. 4 is the
		/// suffix printed after a missing key. 3, 5 and 6 are the accepted language codes, with 6
		/// as the default. 7 is the settings file name. 8 and 10 are the INI lookup arguments. 9
		/// names the system property that gives the file's folder.
		/// </summary>
		private static string[] LookupStrings;
		private static ikvm.@internal.CallerID CallerId;
		
		public static void RunStaticInit() {}
		
		/// <summary>
		/// Loads the main bundle for aDil and makes it active. The fields change only if the load
		/// succeeds, and the GUI call comes last. A null aDil makes the Locale constructor throw
		/// before anything changes.
		/// </summary>
		public static void setDil(string aDil)
		{
			string text = LookupStrings[0];
			// Standard ResourceBundle lookup: if no bundle matches this locale exactly, Java tries
			// the default locale and then the base bundle. If none is found,
			// MissingResourceException leaves Bundle, CurrentLanguage and the GUI unchanged.
			Bundle = java.util.ResourceBundle.getBundle(text, new java.util.Locale(aDil), getCallerID());
			CurrentLanguage = aDil;
			// Runs after both fields are set, so anything it does through mesaj or getMDil already
			// sees the new language.
			GUILanguageSettings.dilAyarla();
		}
		
		/// <summary>
		/// Returns text for a key in three tiers. First it tries the active bundle. Next it tries
		/// the fixed fallback bundle and locale. Last it returns the LookupStrings[1] prefix
		/// followed by the key. Every path yields a string, so callers never get an exception for
		/// an unknown key.
		/// </summary>
		public static string mesaj(string aHataKodu)
		{
			string text;
			try
			{
				// ResourceBundle.getString throws MissingResourceException when the key is absent.
				// That is a java.lang.Exception, so it moves control to the fallback below instead
				// of reaching the caller.
				text = Bundle.getString(aHataKodu);
			}
			catch (java.lang.Exception)
			{
				// Writes the missing key plus a fixed suffix to standard output each time the
				// first lookup fails, before the fallback is tried. A key missing from both
				// bundles therefore still produces this line on every call.
				java.lang.System.@out.println(new java.lang.StringBuilder().append(aHataKodu).append(LookupStrings[4]).toString());
				string bundleName = LookupStrings[2];
				try
				{
					// The fallback bundle is requested anew on each miss, not kept in a field.
					// Only RuntimeException is caught here, which covers MissingResourceException
					// from both getBundle and getString.
					text = java.util.ResourceBundle.getBundle(bundleName, new java.util.Locale(LookupStrings[3]), getCallerID()).getString(aHataKodu);
				}
				catch (java.lang.RuntimeException)
				{
					// Last resort that shows which key went unresolved. For key K the result is
					// LookupStrings[1] immediately followed by K, with no separator added here.
					text = new java.lang.StringBuilder().append(LookupStrings[1]).append(aHataKodu).toString();
				}
			}
			return text;
		}
		
		/// <summary>
		/// Chooses the startup language and applies it. The code must be one of LookupStrings[6],
		/// [3] or [5], compared without regard to case. An empty, absent or unreadable value, or
		/// any other value, becomes LookupStrings[6].
		/// </summary>
		private static void LoadLanguageSetting()
		{
			string text = LookupStrings[6];
			// Path is the folder from the system property named by LookupStrings[9], then the
			// platform separator, then the file name. If that property is unset, Java's
			// StringBuilder appends the text "null". This line and the IniFile constructor sit
			// outside the try, so exceptions thrown here are not replaced by the default.
			string pFilename = new java.lang.StringBuilder().append(java.lang.System.getProperty(LookupStrings[9])).append(java.io.File.separator).append(LookupStrings[7]).toString();
			tr.gov.galrebex.renvevik.raldevia.api.common.tools.IniFile iniFile = new tr.gov.galrebex.renvevik.raldevia.api.common.tools.IniFile(pFilename);
			string mDil;
			try
			{
				// Any java.lang.Exception from loading or reading the file falls through to the
				// default language, not to the caller.
				iniFile.loadIni();
				mDil = iniFile.getValue(LookupStrings[10], LookupStrings[8]);
				// A missing key and an empty value are treated the same and both yield the default
				// code.
				if (mDil == null || mDil.Equals(""))
				{
					mDil = text;
				}
				else if (!java.lang.String.instancehelper_equalsIgnoreCase(mDil, LookupStrings[6])
					&& !java.lang.String.instancehelper_equalsIgnoreCase(mDil, LookupStrings[3])
					&& !java.lang.String.instancehelper_equalsIgnoreCase(mDil, LookupStrings[5]))
				{
					// A value that matches an accepted code only ignoring case is kept with its
					// original casing. For example, an upper-case spelling of LookupStrings[3] is
					// passed to setDil exactly as written in the file.
					mDil = text;
				}
			}
			catch (java.lang.Exception)
			{
				// Any read failure, such as a missing or malformed file, yields the default code.
				mDil = text;
			}
			// Called outside the try, so a bundle-loading failure in setDil propagates to the
			// caller of this method.
			setDil(mDil);
		}
		
		public GenelDil()
		{
		}
		
		/// <summary>
		/// Returns the code recorded by the last successful setDil, or null before one.
		/// </summary>
		public static string getMDil()
		{
			return CurrentLanguage;
		}
		
		/// <summary>
		/// Looks up the pattern for aHataKodu through the single-argument mesaj, including its
		/// fallbacks, and fills placeholders from aArglar. For example, a pattern "x {0} y {1}"
		/// with {"a","b"} gives "x a y b".
		/// </summary>
		public static string mesaj(string aHataKodu, string[] aArglar)
		{
			// The result of mesaj is always treated as a pattern, including the marker-plus-key
			// fallback. Apostrophes and braces in the text are therefore interpreted by
			// MessageFormat's quoting rules, not copied literally.
			java.text.MessageFormat formatter = new java.text.MessageFormat(mesaj(aHataKodu));
			// Casting to object makes the whole array one argument of Format.format. MessageFormat
			// then treats that Object[] as its argument list, so {0} takes aArglar[0].
			// Placeholders with no matching element are left as literal "{n}" text.
			string text = formatter.format((object)aArglar);
			return text;
		}
	}
}
