/*
 * Builds a key/value table at type initialization and serves it through getContents. The static
 * constructor pairs up a literal list of strings in which even positions are keys and odd
 * positions are their values. Each string passes through Decode, which XORs every character with a
 * five-step key cycle from KeyAt. The 133 resulting rows are stored, then appended after the rows
 * from GenelBundle_az.mGenelContents to form allContents. All of this runs once per process, so
 * every instance shares the same arrays.
 */
namespace tr.gov.galrebex.renvevik.raldevia.api.common.bundle.cert
{
	public class SertifikaBundle_az : GenelBundle_az
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		public static void Preload()
		{
		}

		/// <summary>
		/// Holds the 133 rows built in the static constructor: each row is an object[2] with the
		/// decoded key at index 0 and its decoded value at index 1.
		/// </summary>
		private static object[][] certificateContents;

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public SertifikaBundle_az()
		{
		}

		/// <summary>
		/// Hands back the shared static array itself rather than a copy, so a change a caller makes
		/// to a row is seen by every instance and every later call.
		/// </summary>
		public override object[][] getContents()
		{
			return SertifikaBundle_az.allContents;
		}

		/// <summary>
		/// Supplies the XOR value for a character position; the value repeats with period 5, so
		/// positions 0, 5, 10 and so on all use the same key.
		/// </summary>
		private static int KeyAt(int index)
		{
			// Decode only passes non-negative positions, so the remainder is always 0 through 4.
			// For example, position 12 gives 12 % 5 = 2 and yields 124, and position 9 gives 4 and
			// falls through to default, yielding 125.
			switch (index % 5)
			{
			case 0:
				return 23;
			case 1:
				return 45;
			case 2:
				return 124;
			case 3:
				return 2;
			default:
				return 125;
			}
		}

		/// <summary>
		/// Turns one literal into its usable form character by character; the result depends on
		/// both each character and its position. XOR is its own inverse, so running the output
		/// through Decode again gives back the input.
		/// </summary>
		private static string Decode(string text)
		{
			char[] chars = text.ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				// For example, at position 7 the key is KeyAt(7) = 124, so a character with code
				// 65 becomes 65 ^ 124 = 61. Every key is below 128, so only the low seven bits of
				// a character can change.
				chars[i] = (char)(chars[i] ^ KeyAt(i));
			}
			// Interning returns the process-wide pooled instance, so equal keys or values decoded
			// here share one string reference with any other interned copy.
			return string.Intern(new string(chars));
		}

		/// <summary>
		/// Runs once, before the first use of the type, and fills both static tables; getContents
		/// depends on allContents having been assigned here.
		/// </summary>
		static SertifikaBundle_az()
		{
			// Called first, ahead of every read of GenelBundle_az.mGenelContents further down in
			// this constructor.
			GenelBundle_az.InitializeStatics();
			// Laid out as alternating pairs: entry 2k is the key and entry 2k+1 is its value for
			// row k. The loop below reads up to index 265, so the array must hold at least 266
			// strings, or an IndexOutOfRangeException is thrown during type initialization.
			string[] encoded = new string[]
			{
				"Dh.,M", "",
				"Dh.,H", "",
				"Dh.,L'", "",
				"Dh.,L\"", "",
				"Dh.,O'", "",
				"Dh.,O\"", "",
				"Dh.,N'", "",
				"Dh.,N\"", "",
				"Dh.,I'", "",
				"Dh.,I\"", "",
				"Dh.,H'", "",
				"Dh.,H\"", "",
				"Dh.,K'", "",
				"Dh.,K\"", "G_\u0015l\u000E~]\\q\rr^\u0015d\u0014|L\u0008m\u000FbC\tl]zɴ\u0010w\u0010vYō",
				"Dh.,J'", "",
				"Dh.,J\"", "",
				"Dh.,E'", "T}/",
				"Dh.,E\"", "",
				"Dh.,D'", "",
				"Dh.,D\"", "",
				"Dh.,L'\u001D", "",
				"Dh.,L'\u0018", "ZÛ\nx\u00087^\u001DjȤ7]\u000Ek\u0013dD\u000Ck",
				"Dh.,L&\u001D", "UX\\Q\u0018eY\u0015d\u0014|L\u0008.]Ry/K]CƢ/F4F\rM2L7\u0015J0]dY\u001Dl\u0019v_\u0008ĳ\u0013v\r\u001Bô\u000FɎ\r\u0005c\u000FvIōn\u0010ĦŲ\\{\u0081|^ȥi]|H\u0005d\u0014nTȥv\u0011~\r\u0019n\u0018|Y\u000Em\u00137^\u0019p\t~K\u0015i\u001CcIōpS",
				"Dh.,L&\u0018", "",
				"Dh.,L%\u001D", "",
				"Dh.,L%\u0018", "ħ^\u0008k\u001BvIȥ\"0Ɏ\\\u000Fɛ\u0019{ɴ\u000Ek",
				"Dh.,L$\u001D", "",
				"Dh.,L$\u0018", "CD\u000C",
				"Dh.,L#\u001D", "R~4Q",
				"Dh.,L#\u0018", "ULģn\u001CyĲōa]cL\u000Ek\u0005~",
				"Dh.,L\"\u001D", "",
				"Dh.,L\"\u0018", "",
				"\\b2V/Xa#Q2Yx?W", "",
				"Sh0V<Hn.N\"^c8K>Vy3P\"\\b2V/Xa)", "",
				"Sh0V<Hn.N\"^c8K>Vy3P\"Al.", "SH\u0010v\u001C7n.N]~I\u0019l\t~K\u0015i\u001CcB\u000E\"\u000Bv_",
				"Sh0V<Hn.N\"^c8K>Vy3P\"Nb7", "",
				"Q\u007F9Q5R~(]>Ea#I2Yy.M1B", "Q_\u0019q\u0015r^\u0008\">Ea\\lȤmL\u000Eɛ\t~",
				"Q\u007F9Q5R~(]>Ea#T<E", "",
				"Q\u007F9Q5R~(]>Ea#[2\\", "Q_\u0019q\u0015r^\u0008\">Ea\\{\u0012oI\tp",
				"Xn/R\"Th*C?^r7M3C\u007F3N>B", "Xn/R]tL\nc\u001FĦCōl]nB\u0004n\u001CyĜ\u0010o\u001CdĜ",
				"Ul/C/^a5", "BĲ\tp\u0011b",
				"Zl0D2E`9F\"Eh-W8Dy", "",
				"^c(G/Yl0]8E\u007F3P", "",
				"C\u007F%]1Vy9P", "",
				"Dd;]/R|)K/Ri", "",
				"Bc=W)_b.K'Ri", "",
				"Xn/R\"^`&C1Vt=L\"Dh.V4Qd7C\"\\b2V/Xa)", "Xn/R]~@\u0006c\u0011vTōaŌ7^\u0019p\t~K\u0015i\u001Cc\r\u0012ɛ\u0007v_ȥv\u0014",
				"^`&C1Vt=L\"Dh.V4Qd7C\"Ph?G/[d", "",
				"^`&C1Vt=L\"Dh.V4Qd7C\"Ph?G/Dd&", "",
				"Xn/R\"^`&C\"\\b2V/Xa)", "Xn/R]tL\nc\u001FĦ\rŌo\u0007v\r\u0012ɛ\u0007v_ȥv\u0014",
				"Th*C-Hd1X<[d#F8Pd0", "Xn/R]tL\nc\u001FĦ\r\u0015o\u0007vAō\"\u0019rT\u0015n",
				"Th*C-Ht=R4Dd#@2Mx7", "Xn/R]tL\nc\u001F7^\u0008p\u0008|Y\tp\u00087]\u0013x\u0008fI\tp",
				"Th*C-Cl#Q8Ey5D4\\l#[2\\", "Xn/R]tL\nc\u001FĦC\u0018c]dH\u000Ev\u0014qD\u0017c\t7T\u0013z",
				"Dh.V4Qd7C\"Xn/R\"Dh.V4Qd7C.^r8G:^a", "",
				"Sb;P([l1C\"\\\u007F5R)Xr4C)V~5", "Cɴ\u000Ff\u0014fH\u0008oȤ7F\u000Ek\rcB\\zȤcL\u000Fĳ",
				"^`&C\"Sb;P([l2C0Vi5", "Xn/R]tL\nc\u001FĦCōl]ħ@\u0006c\u000EĦ\r\u0008ɛ\u000EsD\r\"\u0012{X\u0012c]uD\u0010oȤsD",
				"^`&C\"Sb;P([l2F4", "Xn/R]tL\nc\u001FĦ\r\u0015o\u0007v^ō\"\tɎ^\u0018k\u000C7B\u0010w\u0013sX",
				"Xn/R9Rc#K-Cl0]6Xc(P2[x", "Xn/R\u0019ɎC\\nȤĈ[\\lȤmL\u000Eɛ\t~",
				"Xn/R\"Th*C?^r;G>R\u007F/K'", "Xn/R]tL\nc\u001FĦ\r\u0019v\u0014uL\u000EqŌmIōp",
				"Xn/R\"Th*C?^r>W1Bc=O<Sd", "Xn/R]tL\nc\u001FĦ\r\u0008c\rĦA\u001D\"\u001F~A\u0011ɛ\u0019~",
				"D`#Q8Ey5D4\\l/K\"Ux0W3V`=F4", "",
				"Dh.V4Qd7C\"Xn/R9Rr;G>R\u007F0K", "",
				"Dh.V4Qd7C\"Xn/R9Rr;G>R\u007F0K\"Sh;K1", "DH\u000Ev\u0014qD\u0017c\t7b?Q-:Iȥ\"\u0018cD\u001Ec\u000F{Ĝ\\f\u0018nD\u0010",
				"Dd0F8Yr5R)Va#I2Yy.M1B", "",
				"Dd0]:Rn9P.^w", "",
				"Dh.V4Qd7C\"[d/V8Sh", "",
				"Dh.V4Qd7C\"[d/V8Sh#F8Pd0", "",
				"Dd0]?Ba)L<Zl8K", "",
				"Ul/G\"Dd0F8Hl/I4Nl#C1^c=L\"Sh0V<Sl#P8Zb*G\"Ri5N0^~", "Ƙ^\u001Dq]T_\u0010fȤ7L\u000FsŌnL\\c\u0011ĦC\u0011ĳĢ7^\u0019p\t~K\u0015i\u001Cc\r\u0018g\u0011cL\\A\u000F{Iȥ\"\u009AĦU\u001DpŌ{@ōŝ\u0019Ħ_",
				"Dh.V4Qd7C\"Sh0V<H~5N9R", "DH\u000Ev\u0014qD\u0017c\t7I\u0019n\tv\r?p\u0011sɴ\\nȤĈ[\\g\u0019~A\u0011kĢ",
				"Dh.V4Qd7C\"Sh0V<H~5N9Rr.G0X{9]8Sd0O4D", "DH\u000Ev\u0014qD\u0017c\t7I\u0019n\tv\r?p\u0011sɴ\\åŌoL\u000Eĳ\u0011zĜģ",
				"Dh.K\"Yb#I2Yy.M1B", "",
				"Dh.K\"Yb#R2Md(K;", "",
				"Dh.K\"Yb#L8Pl(K;", "",
				"Dh.V4Qd7C\"Rf0G3Cd#I2Yy.M1B", "",
				"Rf0G3Cd#[2\\", "",
				"Ph?G/Dd&]8\\a9L)^", "",
				"Vt2K\"Ru(G3Dd3L\"Ud.F8Yr:C'[l", "DH\u000Ev\u0014qD\u0017c\tsL\\g\u0004yD\\c\u0016dH\u000Fw\u001CeI\u001Dl]uD\u000EfȤy\r\u001Dp\tĦ\\\\t\u001Ce",
				"Rf0G3Cd0G/Hj9A8Ea5", "",
				"Dh.V4Qd7C\"Cl.K5Hf3L)Eb0W", "",
				"Dh.V4Qd7C\"Cl.K5Hj9A8Ea5", "DH\u000Ev\u0014qD\u0017c\t7Y\u001Dp\u0014oD\\g\t~O\u001Dp\u0011ĦIōp",
				"Dh.V4Qd7C\"Cl.K5Hj9A8E~5X", "",
				"Dh.V4Qd7C\"Dx.G.^r8M1Zx/", "",
				"Dh.V4Qd7C\"Cl.K5Ho5N:^~5]?Xw)I", "",
				"Dd;L<Cx.G\"Va;]<Nc5O4Hf3L)Eb0W", "",
				"Dd;L<Cx.G\"Va;]<Nc5", "",
				"Dd;L<Cx.G\"Va;];V\u007F7N4", "",
				"Dh.V4Qd7C\"Ah.Q4Nb2]6Xc(P2[x", "",
				"Ru(G3Dd3L\"Al.]9Xj.W", "VF\u000Fg\u000EbL\u000E\"\u000Bv_P\"\u000Br_\u000Fk\u0004v\rO",
				"Ru(G3Dd3L\"Al.]$Vc0K.", "VF\u000Fg\u000EbL\u000E\"\u000Bv_P\"\u000Br_\u000Fk\u0004v\rO\"\u0019rT\u0015n",
				"Bd8]+V\u007F#F2P\u007F)", "Bd8\"\u000Bv_P\"\u000Br_\u000Fk\u0004v\rN\"\u0004vU\tf]ë^\u0008þ",
				"Bd8]+V\u007F#[<Ya5Q", "Bd8\"\u000Bv_P\"\u000Br_\u000Fk\u0004v\rN\"\u0004vU\tf]ë^\u0008þ]sH\u0005k\u0011",
				"Ul/K)Hl0C3[l.]+V\u007F#F2P\u007F)", "Uɴ\u000Fk\t7~\u001DjȤ{ɴ\u000E\"\u000Bv_P\"\u000Br_\u000Fk\u0004v\rM\"\u0004vU\tf]ë^\u0008þ",
				"Ul/K)Hl0C3[l.]+V\u007F#[<Ya5Q", "Uɴ\u000Fk\t7~\u001DjȤ{ɴ\u000E\"\u000Bv_P\"\u000Br_\u000Fk\u0004v\rM\"\u0004vU\tf]ë^\u0008þ]sH\u0005k\u0011",
				"Ul/K>Hn3L.Cr?C\"\\b2V/Xa)", "Ƙ^\u001Dq]zɴ\u0014f\u0008sD\u0005{ȤcAȥp]Tl\\lȤmL\u000Eɛ\t~",
				"Ul/K>Hn3L.Cr9I1Rc(K\"Nb7", "",
				"Ul/K>Hn3L.Cr9I1Rc(K.^r>M'Bf", "Ƙ^\u001Dq]zɴ\u0014f\u0008sD\u0005{ȤcAȥp]vF\u000Fg\u000EbL\u000Eĳ]gB\u0006w\u000CsX\u000E",
				"Ul/K>Hn3L.Cr9I1Rc(K\"Tl#F8Ph.K\"Nb7", "Ƙ^\u001Dq]zɴ\u0014f\u0008sD\u0005{ȤcAȥp]vF\u000Fg\u000EbL\u000Eĳ\u0013ĦC\\A<7Iȥ{ȤeD\\{\u0012oI\tp",
				"Ul/K>Hn3L.Cr9I1Rc(K\"Tl#F8Ph.K\"Nl2N4D", "Ƙ^\u001Dq]zɴ\u0014f\u0008sD\u0005{ȤcAȥp]vF\u000Fg\u000EbL\u000Eĳ\u0013ĦC\\A<7Iȥ{ȤeD\\{\u001CyAōŝ\u0019Ħ_",
				"Ul/K>Hn3L.Cr9I1Rc(K\"Tl#F8Ph.K\"Sb;P(", "Ƙ^\u001Dq]zɴ\u0014f\u0008sD\u0005{ȤcAȥp]vF\u000Fg\u000EbL\u000Eĳ\u0013ĦC\\A<7Iȥ{ȤeD\\f\u0012Ĉ_\tf\u0008e",
				"\\h%]4Sh2V4Qd9P\"\\b2V/Xa)", "",
				"Dh.V4Qd7C\"Vx(J2Ed([\"\\h%]4Sh2V4Qd9P\"Nb7", "",
				"D`/G/Cd:K6Vr/W?]h?V\"\\h%]4Sh2V4Qd9P\"Nb7", "",
				"Vx(J2Ed([\"Dx>H8Ty#I8Nr5F8Yy5D4R\u007F#W$B`/W'", "",
				"Vx(J2Ed([\"Dx>H8Ty#I8Nr5F8Yy5D4R\u007F#W$B`0W", "",
				"Gl(J\"[h2]>Xc/V/Vd2V\"\\b2V/Xa)", "",
				"Ul/K>Hn3L.Cr9I1Rc(K\"[h2]>Xc/]9Rj9P4Ht3I", "",
				"Ul/K>Hn3L.Cr9I1Rc(K\"[h2]>Xc/]9Rj9P4Hc9E<Cd:", "",
				"Ul/K>Hn3L.Cr9I1Rc(K\"[h2]>Xc/]9Rj9P4Hl/K1Sd", "Ƙ^\u001Dq]zɴ\u0014f\u0008sD\u0005{ȤcAȥp]vF\u000Fg\u000EbL\u000Eĳ\u0013sL\\{\u0012{\r\tx\u0008yA\tĝ\u00087@ȥj\u0019bI\u0010cĢsĜ\u000Eĳ\u001EĦ^ōlŌy\r\u0018ɛ\u0004Ɏ_\\jȤsI\u0015\"\u0016rÊ\u0015n\u0019~",
				"Ul/K>Hn3L.Cr9I1Rc(K\"[h2]>Xc/]9Rj9P4Hj9A8Ea5", "Ƙ^\u001Dq]zɴ\u0014f\u0008sD\u0005{ȤcAȥp]vF\u000Fg\u000EbL\u000Eĳ\u0013sL\\{\u0012{\r\tx\u0008yA\tĝ\u00087@ȥj\u0019bI\u0010cĢsĜ\u000Eĳ\u001EĦ^ō\"9ɎTȥp\u00147h\u0008k\u001Fv_\u0010ĳ\u0019Ħ_",
				"Dh.V4Qd7C\"^`&C\"\\b2V/Xa)", "",
				"Dh.V4Qd7C\"^`&C1^r8G:^a", "",
				"Dh.V4Qd7C\"Nl,K.^r>M'Bf", "",
				"Dh.V4Qd7C9Vr=A4\\r=L<_y=P\"Nb7", "DH\u000Ev\u0014qD\u0017c\tsL\\c\u009AĦ\\\\c\u009Av_\\{\u0012oI\tp",
				"Dh.V4Qd7C9Vr=A4\\r=L<_y=P\"Ub&W6", "DH\u000Ev\u0014qD\u0017c\tsL\u0017ĳ]vÊōs]vÊ\u001Dp]gB\u0006w\u000CsX\u000E",
				"Dh.V4Qd7C\"^`&C\"Sb;P([l2C0Vi5", "",
				"Dh.V4Qd7C\"^`&C\"Sb;P([l2F4", "DH\u000Ev\u0014qD\u0017c\t7ĝ\u0011x\u001CdĜ\\VȤdI\u0015s]xA\tl\u0019b",
				"Dd0]4Zw=]6Xc(P2[x", "",
				"Dd0]4Zw=N4Hi9E4[", "",
				"Dd0]$V}5Q4Ho3X(\\", "T\u007F0\"\u000Ec_\ti\tb_\t\"\rxW\ts\u0019b_",
				"Dd0]4Zw=]9Xj.W1Vc=O<Sd", "",
				"Dd0]4Zw=]9Xj.W1Vc8K", "",
				"Dd0]6Rt#W.Vj9]6Xc(P2[x", "",
				"\\h%](Dl;G\"Dd0]4Zw=N<Nd?K\"Sh;K1", "VÊ\u001Dp]~^\u0008k\u001BvIȥq\u00147L\u0017q\u0018dX\u001DpŌ7n.N]~@\u0006c\u0011vTōaŌ7I\u0019{\u0014{",
				"\\h%](Dl;G\"Dd0]4Zw=N<Nd?K", "VÊ\u001Dp]~^\u0008k\u001BvIȥq\u00147L\u0017q\u0018dX\u001DpŌ7n.N]~@\u0006c\u0011vTōaŌ",
				"Dd0]3V`9]6Xc(P2[x", "T\u007F0\"\u001CsĜ\\lȤmL\u000Eɛ\t~",
				"Dd0]8\\a9L)^r7M3C\u007F3N(", "T\u007F0\"\u001C|^\u0019q\u0008v_\\lȤmL\u000Eɛ\t~",
				"Dd0])V\u007F5J\"\\b2V/Xa)", "",
				"Ph?G/[d", "",
				"^}(C1Hf3L)Eb0W\"Db.W3[x", "",
				"Md2A4Er/M/Bc0W", "",
				"^}(C1Hh8K1Zd/", "",
				"V~7K9V", "DH\u000Ev\u0014qD\u0017c\t7L\u000FsŌsL"
			};
			// The row count is fixed here rather than derived from encoded.Length, so adding or
			// removing a pair above also requires changing this number.
			object[][] rows = new object[133][];
			for (int row = 0; row < rows.Length; row++)
			{
				object[] pair = new object[2];
				// The key and the value are decoded separately, and each starts its own key cycle
				// at position 0.
				pair[0] = Decode(encoded[row * 2]);
				pair[1] = Decode(encoded[row * 2 + 1]);
				rows[row] = pair;
			}
			certificateContents = rows;
			// Sized to hold both tables end to end; for example, if the base table has 40 rows,
			// allContents has 173 entries.
			SertifikaBundle_az.allContents = new object[GenelBundle_az.mGenelContents.Length + SertifikaBundle_az.certificateContents.Length][];
			// Copies the base rows into positions 0 through mGenelContents.Length - 1; only the
			// row references are copied, so the inner object[2] arrays are shared with the base
			// table.
			IKVM.Runtime.ByteCodeHelper.arraycopy(GenelBundle_az.mGenelContents, 0, SertifikaBundle_az.allContents, 0, GenelBundle_az.mGenelContents.Length);
			// Places the 133 rows from this type directly after the base rows, so with 40 base
			// rows they occupy indices 40 through 172.
			IKVM.Runtime.ByteCodeHelper.arraycopy(SertifikaBundle_az.certificateContents, 0, SertifikaBundle_az.allContents, GenelBundle_az.mGenelContents.Length, SertifikaBundle_az.certificateContents.Length);
		}

		/// <summary>
		/// Combined table returned by getContents, with base rows first and then the rows built
		/// here.
		/// </summary>
		private static object[][] allContents;
	}
}
