/*
 * Holds a fixed set of string settings that the static constructor fills once by passing encoded
 * literals through Reveal, a reversible character-wise XOR. Reveal keeps no state between calls,
 * so each field's value depends only on its own literal. The class is never meant to be
 * instantiated for data: every value lives in static fields, and the static constructor runs
 * before any of them can be read.
 */
using IKVM.Attributes;
using System.Runtime.CompilerServices;

namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.config
{
	/// <summary>
	/// All members that carry data are static, so any instance of this class holds nothing of its
	/// own.
	/// </summary>
	internal class XmlSignatureSettings : java.lang.Object
	{
		/// <summary>
		/// The Modifiers attribute marks each of these fields as public, static and final. In C#
		/// they are still ordinary assignable static fields, and the static constructor below sets
		/// each one exactly once.
		/// </summary>
		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static string SettingRna;

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static string SettingLowerB;

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static string SettingLowerC;

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static string SettingLowerD;

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static string SettingLowerE;

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static string SettingLowerF;

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static string SettingLowerG;

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static string SettingLowerH;

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static string SettingLowerI;

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static string SettingLowerJ;

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static string SettingLowerK;

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static string SettingLowerL;

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static string SettingLowerM;

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static string SettingLowerN;

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static string SettingLowerO;

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static string SettingLowerP;

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static string SettingLowerQ;

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static string SettingLowerR;

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static string SettingLowerS;

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static string SettingLowerT;

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static string SettingLowerU;

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static string SettingLowerV;

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static string SettingLowerW;

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static string SettingLowerX;

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static string SettingLowerY;

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static string SettingLowerZ;

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static string SettingUpperA;

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static string SettingUpperB;

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static string SettingUpperC;

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static string SettingUpperD;

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static string SettingUpperE;

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static string SettingUpperF;

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static string SettingUpperG;

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static string SettingUpperH;

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static string SettingUpperI;

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static string SettingUpperJ;

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static string SettingUpperK;

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static string SettingUpperL;

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static string SettingUpperM;

		/// <summary>
		/// Does nothing when called. Calling it only triggers the static constructor if that has
		/// not already run.
		/// </summary>
		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void Placeholder()
		{
		}

		/// <summary>
		/// The constructor is empty because the class has no instance state.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal XmlSignatureSettings()
		{
		}

		/// <summary>
		/// Each assignment decodes its own literal independently, so the order of these lines has
		/// no effect on the results. Because this is an explicit static constructor, the runtime
		/// completes it before code outside this class can read any field.
		/// </summary>
		static XmlSignatureSettings()
		{
			SettingRna = Reveal("p@Y\u001F&oCT\u0018:zH\u0018\u000F fK\\\u000Bap@Y");
			SettingLowerL = Reveal("jLF\u0005,%L@\u0018'mCA\u0005,iY\\\u0003!%XF\t=fLX\t");
			SettingUpperA = Reveal("|TE\t");
			SettingLowerB = Reveal("dBV\r#m");
			SettingLowerG = Reveal("xLG\r\"mYP\u001E<");
			SettingUpperE = Reveal("aC]\t=aY\u0018\u001A.dDQ\r;g_FA)zBX");
			SettingLowerZ = Reveal("zHF\u0003#~HG");
			SettingLowerX = Reveal("kEP\u000F$%]Z\0&kT\u0018\u0019=a");
			SettingLowerS = Reveal("o_T\u000F*%]P\u001E&gI\u0018\u0005!%^P\u000F fIF");
			SettingLowerQ = Reveal("x_Z\n&dH");
			SettingUpperB = Reveal("kAT\u001F<");
			SettingLowerI = Reveal("x_Z\u00146%]Z\u001E;");
			SettingLowerJ = Reveal("x_Z\u00146%XF\t=fLX\t");
			SettingUpperJ = Reveal("");
			SettingLowerY = Reveal("zHF\u0003#~HG\u001F");
			SettingLowerW = Reveal("|_@\u001F;%^\\\u000B!aCRA;a@P");
			SettingUpperG = Reveal("}^P\u001E&l");
			SettingUpperC = Reveal("dL[\u000B:iJP");
			SettingLowerV = Reveal("}^PA9iA\\\u0008.|DZ\u0002blLA\rbxXW\0&{EP\u0008biKA\t=%NG\t.|DZ\u0002");
			SettingLowerP = Reveal("~LY\u0005+iYZ\u001E<");
			SettingLowerO = Reveal("kHG\u0018&nDV\r;m\0C\r#aIT\u0018&gC\u0018\u001C dDV\u0015bnDY\t");
			SettingLowerF = Reveal("iAR\u0003=aY]\u0001<");
			SettingLowerM = Reveal("jLF\u0005,%L@\u0018'mCA\u0005,iY\\\u0003!%]T\u001F<\u007FBG\u0008");
			SettingLowerR = Reveal("~LY\u0005+iYZ\u001E");
			SettingLowerK = Reveal("");
			SettingUpperK = Reveal("lDR\t<|\0X\t;`BQ");
			SettingLowerN = Reveal("kB[\u0002*kY\\\u0003!%Y\\\u0001*gXAA&f\0X\u0005#dDF\t,gCQ\u001F");
			SettingLowerT = Reveal("dLF\u0018bzHC\u0003,iY\\\u0003!%]P\u001E&gI\u0018\u0005!%^P\u000F fIF");
			SettingUpperI = Reveal("lDR\t<|\0T\0(");
			SettingUpperM = Reveal("iIQA;a@P\u001F;i@EA9iA\\\u0008.|DZ\u0002blLA\r");
			SettingUpperF = Reveal("`BF\u0018");
			SettingUpperD = Reveal("kB@\u0002;zT");
			SettingLowerU = Reveal("nBG\u000F*%^A\u001E&kY\u0018\u001E*nHG\t!kH\u0018\u0019<m");
			SettingUpperH = Reveal("xLF\u001F8g_Q");
			SettingLowerD = Reveal("~LY\u0005+iY\\\u0003!");
			SettingLowerE = Reveal("|DX\t<|LX\u001Cb{HG\u001A*z");
			SettingUpperL = Reveal("\u007F_\\\u0018*%_P\n*zH[\u000F*l[T\0&lLA\u0005 fIT\u0018.%YZA)aAPA f\0@\u001C(zLQ\t");
			SettingLowerC = Reveal("`YA\u001C");
			SettingLowerH = Reveal("x_Z\u00146%EZ\u001F;");
		}

		/// <summary>
		/// Applies XOR to each character with a mask chosen by its position, repeating a five-step
		/// cycle. XOR is its own inverse, so running the result through Reveal again restores the
		/// input. The output always has the same length as the input.
		/// </summary>
		private static string Reveal(string text)
		{
			// The method works on a copied char array because strings are immutable. The caller's
			// literal is left unchanged.
			char[] chars = text.ToCharArray();
			for (int index = 0; index < chars.Length; index++)
			{
				int mask;
				// The index % 5 selector repeats the masks 8, 45, 53, 108, 79. For example, index
				// 7 gives 7 % 5 = 2, which selects mask 53. Index 10 wraps back to 0 and selects
				// mask 8.
				switch (index % 5)
				{
					case 0:
						mask = 8;
						break;
					case 1:
						mask = 45;
						break;
					case 2:
						mask = 53;
						break;
					case 3:
						mask = 108;
						break;
					default:
						mask = 79;
						break;
				}
				// Every mask is below 128, so only the low seven bits of a character can change. A
				// character of 0x80 or above keeps its high bits and stays out of the ASCII range.
				// The char cast is safe because the XOR of two values that fit in 16 bits also
				// fits in 16 bits.
				chars[index] = (char)(chars[index] ^ mask);
			}
			// string.Intern returns the runtime's pooled instance. A decoded value that equals a
			// literal used elsewhere is therefore the same object, and repeated equal results
			// share one reference.
			return string.Intern(new string(chars));
		}
	}
}
