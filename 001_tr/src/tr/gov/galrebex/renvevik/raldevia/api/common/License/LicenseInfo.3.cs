/*
 * Builds a fixed table of 62 strings when the class is first initialised, and stores it in
 * StringTable for the rest of the class to look up by index. Each entry is an embedded literal
 * passed through DecodeEntry. DecodeEntry XORs every character with one of five masks, chosen by
 * the character's position, and then interns the result. The static constructor fills the whole
 * table before assigning it, so the field only ever holds the finished array.
 */
namespace tr.gov.galrebex.renvevik.raldevia.api.common.License
{
	public partial class LicenseInfo : global::java.lang.Object
	{
		/// <summary>
		/// The runtime runs this static constructor once, before the first static member access or
		/// instance creation. DecodeEntry therefore runs 62 times per type initialisation. If any
		/// call throws, the type fails to initialise.
		/// </summary>
		static LicenseInfo()
		{
			// A local array is filled first. The shared field is assigned only after every slot is
			// set, so no reader sees a partly built table.
			string[] table = new string[62];
			// The slot index is the only key callers use, so reordering these assignments changes
			// which string each index returns.
			table[0] = DecodeEntry(",) jU\0/:e`\u000F::n]");
			table[1] = DecodeEntry(": 6&F\u000B9&cG\u001A-7&A\u001C==&");
			table[2] = DecodeEntry("\n,|KyA1*\u007FM");
			table[3] = DecodeEntry("-)=&Z\u0001<svU\u001C;6&x\u0007+6hG\u000Bh\u0017g@\u000B");
			table[4] = DecodeEntry("N,<cGN&<r\u0014\u000B0:u@");
			table[5] = DecodeEntry(";\u001C\u0015+\u000C");
			table[6] = DecodeEntry("&%2eg&\tb");
			table[7] = DecodeEntry(",!'oG:)!o\\\u0007");
			table[8] = DecodeEntry("\"!0cZ\u001D-sbU\u001A- &U\u001C-sh[\u001Ah%gX\u0007,");
			table[9] = DecodeEntry("\u0018)?oPN==r]\u0002h%cF\u001D!<h\u0014");
			// An empty literal comes back empty: the decode loop runs zero times.
			table[10] = DecodeEntry("");
			table[11] = DecodeEntry(":- r");
			table[12] = DecodeEntry("@h\niA\u001Ch?oW\u000B& c\u0014");
			table[13] = DecodeEntry("+\u0018<u@\u000F");
			table[14] = DecodeEntry("/,!cG");
			table[15] = DecodeEntry(":)!o\\,!?a]");
			table[16] = DecodeEntry("%=!sY,!?a]");
			table[17] = DecodeEntry("%'!sY\u000F\u0003<bA");
			table[18] = DecodeEntry("%=!sY/,:");
			table[19] = DecodeEntry("()8u");
			table[20] = DecodeEntry("");
			table[21] = DecodeEntry(":-?H[");
			table[22] = DecodeEntry("7-'m]\u0002!");
			table[23] = DecodeEntry("6ff6\r");
			table[24] = DecodeEntry("\u0003)`J]\r-=uQ(!?cd\u000F<;");
			// Length does not affect decoding, because each character is handled on its own. The
			// output always has exactly as many characters as the input.
			table[25] = DecodeEntry("Ce~+\u0019,\r\u0014OzN\u000B\u0016T`'\u000E\u001AEu:\r~+\u0019CeYK}'\relw-\t'MS/?\u001ADu\t\u0001\u0011Jp/\u0006\u0011a_\u001F 8osW?cDu?;\u0015Gp/ \u001ET\u000C\u0019\0\u0002_p8\u0019\u0002Bp,\u0012\u001DW`#/\u0007AX\u0014\u0011\u00043N'\u000E\u001D7V\0\u001E9bl y\u001ABu\u0016\u0005\u00112l*\u001C\u0016qy*\u0005+Ip+0\u001E|u\u0016\u0006?il*\u001C\u001Eqy*\u0005+Ip+0\u001E|u\u0016\u0006?iC'\u001C\u0016`y,x\u0014G\u0005;\r\u0012qC9\u001C\u0006CN'\r+vW\\\u000E&eM,\u001C7Q\u0001_\u0011`PN\n\u001B\u0012qy:\u000B\u0010G]'?\u0017Wm$\u0003<\\}\u0006>0Hu?\r\u0011De/\u000C4a}>\t\u0017Ew//<ES\t\u0001\u0011G~X1\0Kv:$6_P \u0010'2_8\u0018\u0019C{9,\u0004np>\u0010\u001FVN\u001C%\u001DwxA\u007Fekf_\0)jg\u001D\u001EbHW\u0014+\u0016-M\u001B?0SzY$4h\\\\|\u0005nZ=\u001A\"3Y\u001Ax=t\u0002[\u000F\u001BNV&2\u001AJR\u001C<e6\u0004!*7?z\u0002 \u001C-YYy?uA#\u000B\u001A~Y\u000F#e_d\u000C\u007F?oe>$\u000Bdv/<\u0018P\u00074\u0003\u0002bG4y'dQ9%j7L4\u0007\u0019Qv)\0#>g\0\u000F\u00024gYg\u001Cum\"87Qf\u0001x>5\u000161:LQ\u0001%\u0016B[\0\u0011\u0007vyE$=oC\u001Dz\u0012WeZ\u0018\u0007`M>'\u0011Ul\u0005)>WEV\u000B\u00164Q\u0008,0tU-8`lq4\u0005\u0002?a_\n\u0004w\\\u001B\u0012au\u001F'\u0006\u0017Nr(0\u001EqRX)kCR%\u00184W]Ag45\u0004*\u0012\"6\u0004\u00172=C\u0007&%kAN\u001Azgws\0\u001A<WL61!dc7\u0018+d\u0005_$\u0012Sp?~flW\u0018z\"va\r{<wx\u001D\u000B\u0004ey\0%#av?g\u0019\\`\n+47e\n'%K~\u0005!*qE\u001C0doX)\u0018\u000BA\\W%b2\u001F\u000Fp\u0016IEW=>bv_z\u001Fwc_\"\u000Bu@\n\u0005\nA\0\u0017g*DW4'*4@\t;;L\r^/2tN];\u0017IW*\u0002\u0010w\u0001\u0001-'S}Vz\ne@\u000B!\u00145y4\u000Bx|e>\u0002'o\u0003\u001D\u001Agkm!!ciEX~<nb\u0017\u000C\u000Bo{&.\u0005lg\u00188\u00162E^'\u0004kB\u0006*)\u007F^\u000B8faUZpccq- \u0007N\u0006\n\u000C\u0017`X\\\u001A2HA<\u001C\u001A`\u0005\u001B%62Q_\u0001\u0016UMW\u001D1uL\u0018-\u00143\u000C\r\u0019\u0004u_6.\u001FIy\u0017\t%rx+;\u00102W\u0005}grv\u001C\0\u0016mvZybSb\u0016~x>u\u0014\u0006\u001EH\u001BA\u000C\u0003C\u001B\u000C\u0011!b\u0001\u0014'`SX\u0004#?B\u0002\u001D><KX*\u000B=\\\0\u0004!a@]<\u001E\u0006nQ:\u000CkgY_\u000B\u001CtQ\n%ejF\u0014p\u0007\\_E\u0004\0)\u0001=\u001Aeh\u0005].\u000BW\u0005\u000B~\u0006o@\u001428D\u000C<p%eg\u001F\u0006\u0012ay,\t\u0012A^\"\u001C\u0012ty/|\u0014G\u0005;,\u0017qq,g$Wq/?\u001AAC*\t\tDS \u001E\u001BTq+\r9Ge\t\u0019fuU6\u0006;dZ \t1Qq\u0014\u0004>3X\n\u000C\u0012Hv\t#\"n_\u0007\u000Fjq\u0004,\t\u0002ur/\t\u001CEu\t\r\u0012Gc'\n\u001A5Z\u0016|\u0007A\u0003[\u007F\u001BU\u0003\u001A\u000Ea-\u000C4\u0018\u001B@z\u0018<\u0001vX;&aTX<\u001D\u001DM\u001B&\u001D\u0011gd\u0019) Km'c0-D\r/\t-`\u0004?\u001EAg\u001F\u001D\0W_\u0017-&Hc8\u0019??F$\u007F\nO^Y\u0006$h\u0006Ay'd[\0)<J_<\"2k\u001F]y\0>\\({8cY\u0003\0\"lQ<\u000C=6pY:\u0014vl#c`j@\u001E<\u0014os(\u0011\u0012AC^\u001CksM\":9tm?*bIX:=\nlX&\u000B?v\u0002X?1h\u0003\u000F\u000E\tsYA\u000FjVE6\u0005aKy\u0016%\u0001Mw[y`h|82\u0010Bb\n\u001F7^S#%x2s\u000B2dQS\t\u0006cJR\u0004~\u0015s}\u001706K\u007F\u000F\u0004\u0007T_\r\u0012edG%=fuS\\zeEa\u001E\u0012\u001FSx\u0003x9ox/\u0005*K|]\u0004\u0018C|\u0016<=Gr7 >4\u0003^y\u001C3xX-eKN\u001C\u0010\u0006@q#/\u0014@|_qej]-.\u0011t\u0004\u0002x\"W\r)=\0WvW\u0004|1w\u0016\u0012dk{\u000Fygr\\[|9Ju*\u0001\u001AT}W})R`\u001C2aoWY\u0006\u0017E]4\u000Cd7|6?\u0003bR\t'\u001Dus\u000F=\te\u0002*\u001E\u0018g` \u001Aes\\<'\u001BoU\n\u0002\u0010gy7\u0019*g]\u0005}\u0007KZ6\u0007\u0018oX]2eG\u0005\u001A+:>~$+\u001CP\\\u0014'\u0010?Q[:*\\uA{>~_\u0016ye-a\u001D:\u0011Ww)\r`|XZ\u000F\u0002-\\&>?S\u0006<\u0007&6PE\r\u0015OQ:\u0010#w\u0003\u001F+'HV]\u000F\u0014cU9z\u001BEA\u0014\u001AfDB6\u0011\u0006b\u007F\u0014>#K\0V\u00197Q\u007F9?\u0019uu\u0008p\u0007?Q\u0019:96\u0003?\u0011jqsA?'tP]p=4r\n)\u0012T|V$\u0012Pw'1\u0001Vc-:+r\u00029~\u0017bD\u000F&\u001BL\u0004\u0005\u0007&un:/\"6\u00068\u00044\\D {\u001D6\u0002]\u0012\u0010b\0\ty\u0014)X\"q\u0011h]\u0007\u001C7s^V\u0002\tkv9$;G\u0005\u001A\t`UFA\u001F=ND\u0019?j^ME=*^\u0003\";\u0017P^%\u001D5-Q\u0019y\u001FKu-~aw|>\u001B$~q+uY+\u0019Ce~Cz*h\u0010Cf:\u0001\u0015Ow/\u001C\u0016+\u0019Ce~");
			table[26] = DecodeEntry("\u0003)`J]\r-=uQ");
			table[27] = DecodeEntry("\u0002! gZ\u001Dg?oG\u000F& (L\u0003$");
			table[28] = DecodeEntry("/\u001B\u0010O}");
			table[29] = DecodeEntry("\"! gZ\u001Dh1sX\u001B&2kU\n!}");
			// Masks are all below 128, so XOR only flips bits in the low seven bits of each 16-bit
			// code unit. Characters above that range keep their high bits and stay outside it
			// after decoding.
			table[30] = DecodeEntry("\"! gZ\u001Dh7iG\u0017) ķZ\n)sdU\u0005Ź>&G\u00982?cū\u0003-srU\u001C!;o\u0014\u000C=?sZ\u000F%2bą@h\u001FoG\u000F& &P\u0001;*gGş&Ţ&M\u000B&:jQ\u0017!=oNO");
			table[31] = DecodeEntry(",)8ķYN;¥|X\u000Bė>c\u0014\u001A)!o\\\u0007&:&@\u000F::n\u0014\u0008'!kU\u001AŹ=g\u0014\n¾=úū\u001A´!kQ\n-snU\u001A)}");
			table[32] = DecodeEntry(",)8oYN;¥|X\u000Bė>cZ\u00072su[\0$2hYşė'ķF@");
			table[33] = DecodeEntry("\u00171*\u007Fy#,7+|&%>");
			table[34] = DecodeEntry(",)8oY=')jQ\u001D%6D]\u001A! RU\u001C!;o");
			table[35] = DecodeEntry("\u001A:}a[\u0018f'sV\u0007<2m\u001A\u001B-8gQ@- \u007FU@)#o\u001A\r'>k[\0f&r]\u0002f\u001FoW\u000B& ca\u001A!?");
			table[36] = DecodeEntry("\t-'J]\r-=uQ");
			table[37] = DecodeEntry("\t-'VU\u001D;$iF\n");
			table[38] = DecodeEntry("%'!sY\u000Fh8iP\u001Bh´ðN\u0003-7c\u0014\u0006)'g");
			table[39] = DecodeEntry(":::vX\u000B\u000C\u0016U\u001B-\n\u0010)d%\u000B\03d\u000F,7oZ\t");
			table[40] = DecodeEntry("\"! gZ\u001Dh#gF\u0001$2hą\u0014h2ją\0)>gPşf");
			table[41] = DecodeEntry("V\u007Fe3\0]zb");
			table[42] = DecodeEntry("\"! gZ\u001Dh#gF\u0001$2hą\u0014h2\u007FU\u001C$2hY\u000F%Ţř\u001AN\u0004:uU\0;?g\u0014\u000C!!j]\u0005<6&X\u0007;2hGN82t[\u0002)=ķNşh7g\u0014\u0018-!oZ\u00072}");
			table[43] = DecodeEntry("_z`2\u0001X\u007Fk");
			table[44] = DecodeEntry("%'!sY\u000Fh8iP\u001B&&|\u0014\u0089¾)úX\u000B%6b]@h\u001FoG\u000F& &D\u000F:<jU\0Ź)&\\\u000F<2jąN'?gV\u0007$:t\u001A");
			table[45] = DecodeEntry(":::vX\u000B\u000C\u0016U");
			table[46] = DecodeEntry("\n-!oB\u000B,smQ\u0017h'i[N$<hS");
			table[47] = DecodeEntry("\n-4oX");
			table[48] = DecodeEntry(";:&h}*");
			table[49] = DecodeEntry("*-4cF");
			table[50] = DecodeEntry("\u0017'8");
			table[51] = DecodeEntry("/,");
			table[52] = DecodeEntry(";:&hv\u0007$4o");
			table[53] = DecodeEntry("-)=&Z\u0001<svU\u001C;6&X\u0007+6hG\u000Bh+kX");
			table[54] = DecodeEntry("=!4hU\u001A=!c\u0014\0''&B\u000F$:b");
			table[55] = DecodeEntry("$)%g");
			table[56] = DecodeEntry("\u0018)!");
			table[57] = DecodeEntry("-)=&Z\u0001<sgW\r- u\u0014\u0002!0cZ\u001D-s`]\u0002-");
			table[58] = DecodeEntry("-\u001B;gF\u001E");
			table[59] = DecodeEntry("%'=rF\u0001$\u0011oX\t!");
			table[60] = DecodeEntry(": 6&F\u000B9&cG\u001A-7&A\u001C==&P\u0001- &Z\u0001<scL\u0007;'");
			table[61] = DecodeEntry("7'&&P\u0001&tr\u0014\u0006)%c\u0014#\t`&u>\u0001slU\u0018)sj]\r-=uQ");
			// After this assignment the table is complete and is not rebuilt for the lifetime of
			// the loaded type.
			StringTable = table;
		}

		/// <summary>
		/// Reverses a position-keyed XOR over the whole string and returns the interned result. XOR
		/// is its own inverse, so the same routine would also produce these stored literals from
		/// plain text. A null argument throws a NullReferenceException at ToCharArray.
		/// </summary>
		private static string DecodeEntry(string encoded)
		{
			// ToCharArray gives a private copy, so the characters can be changed in place without
			// touching the literal.
			char[] chars = encoded.ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				int mask;
				// The mask cycles with period five, keyed on the character's index rather than its
				// value. For example, index 0 uses 110, index 7 gives 7 % 5 = 2 and uses 83, and
				// index 9 falls to the default and uses 52. Inserting or removing one character
				// shifts the mask of every later character, so entries cannot be edited by hand
				// without re-encoding them.
				switch (i % 5)
				{
					case 0:
						mask = 110;
						break;
					case 1:
						mask = 72;
						break;
					case 2:
						mask = 83;
						break;
					case 3:
						mask = 6;
						break;
					default:
						mask = 52;
						break;
				}
				// The XOR is done on int and cast back to char. No overflow is possible, because
				// both operands fit in 16 bits.
				chars[i] = (char)(chars[i] ^ mask);
			}
			// Interning returns the runtime's pooled instance. Equal decoded strings, including
			// any equal literal elsewhere in the program, therefore share one reference and can be
			// compared by reference.
			return string.Intern(new string(chars));
		}
	}
}
