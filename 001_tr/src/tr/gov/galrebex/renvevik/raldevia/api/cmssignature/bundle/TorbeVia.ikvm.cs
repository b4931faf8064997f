/*
 * Supplies Turkish message text for the signature API as a Java ListResourceBundle. The
 * constructor builds a table of key/message pairs by pairing each E_KEYS value's name with a
 * string taken by index from the shared static messages array, and getContents hands that table to
 * the bundle machinery. Building it also flips BaseChecker.d each time an instance is created
 * while E_KEYS.b is true.
 */
namespace tr.gov.galrebex.renvevik.raldevia.api.cmssignature.bundle
{
	public partial class CmsSignatureBundle_tr : global::java.util.ListResourceBundle
	{
		/// <summary>
		/// The key/message table that getContents returns. It is filled once per instance in the
		/// constructor and is never replaced afterwards.
		/// </summary>
		private object[][] contents;
		/// <summary>
		/// Shared message texts for every instance, read only by Entry. It is not assigned here, so
		/// it must already be set before any instance is built. It must also hold at least 161
		/// strings, because the table asks for indices from 0 up to 160.
		/// </summary>
		private static string[] messages;
		#pragma warning disable 109
		/// <summary>
		/// Returns the stored array itself rather than a copy, so any change a caller makes to it
		/// is visible in the table.
		/// </summary>
		public override object[][] getContents()
		#pragma warning restore 109
		{
			return this.contents;
		}
		/// <summary>
		/// Builds one row of the table as { key name, message }. For example, Entry(E_KEYS.nvh, 0)
		/// gives { nvh's name, messages[0] }. An index outside messages throws before the table is
		/// finished. Two keys may point to the same text: nwk and nxg both use index 122.
		/// </summary>
		private static object[] Entry(E_KEYS key, int messageIndex)
		{
			return new object[] { key.name(), messages[messageIndex] };
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public CmsSignatureBundle_tr()
		{
			// Reads E_KEYS.b once, before the table is built. The later flip is then decided by
			// this value, even if E_KEYS.b changes while the rows are being made.
			bool toggle = E_KEYS.b;
			this.contents = new object[][]
			{
				Entry(E_KEYS.nts, 115), Entry(E_KEYS.ntt, 154), Entry(E_KEYS.ntu, 42), Entry(E_KEYS.ntv, 98),
				Entry(E_KEYS.ntw, 60), Entry(E_KEYS.ntx, 103), Entry(E_KEYS.nty, 47), Entry(E_KEYS.ntz, 107),
				Entry(E_KEYS.nua, 23), Entry(E_KEYS.nub, 34), Entry(E_KEYS.nuc, 54), Entry(E_KEYS.nud, 26),
				Entry(E_KEYS.nue, 100), Entry(E_KEYS.nuf, 108), Entry(E_KEYS.nug, 138), Entry(E_KEYS.nuh, 61),
				Entry(E_KEYS.nui, 57), Entry(E_KEYS.nuj, 49), Entry(E_KEYS.nuk, 82), Entry(E_KEYS.nul, 129),
				Entry(E_KEYS.nun, 3), Entry(E_KEYS.nuo, 78), Entry(E_KEYS.nup, 80), Entry(E_KEYS.nur, 17),
				Entry(E_KEYS.nus, 64), Entry(E_KEYS.nut, 141), Entry(E_KEYS.nuu, 158), Entry(E_KEYS.nuv, 68),
				Entry(E_KEYS.nuw, 11), Entry(E_KEYS.nux, 95), Entry(E_KEYS.nuz, 46), Entry(E_KEYS.nuy, 41),
				Entry(E_KEYS.nva, 147), Entry(E_KEYS.nvb, 83), Entry(E_KEYS.nvc, 5), Entry(E_KEYS.nvd, 94),
				Entry(E_KEYS.nve, 29), Entry(E_KEYS.nvf, 101), Entry(E_KEYS.nvg, 8), Entry(E_KEYS.nvh, 0),
				Entry(E_KEYS.nvi, 14), Entry(E_KEYS.nvj, 19), Entry(E_KEYS.nvk, 159), Entry(E_KEYS.nvl, 109),
				Entry(E_KEYS.nvm, 88), Entry(E_KEYS.nvn, 20), Entry(E_KEYS.nvo, 92), Entry(E_KEYS.nvp, 144),
				Entry(E_KEYS.nvq, 91), Entry(E_KEYS.nvr, 65), Entry(E_KEYS.nvs, 104), Entry(E_KEYS.nvt, 7),
				Entry(E_KEYS.nvu, 63), Entry(E_KEYS.nvv, 112), Entry(E_KEYS.nvw, 25), Entry(E_KEYS.nvx, 75),
				Entry(E_KEYS.nvy, 114), Entry(E_KEYS.nvz, 44), Entry(E_KEYS.nwa, 133), Entry(E_KEYS.nwb, 37),
				Entry(E_KEYS.nwc, 125), Entry(E_KEYS.nwd, 43), Entry(E_KEYS.nwe, 52), Entry(E_KEYS.nwf, 155),
				Entry(E_KEYS.nwg, 15), Entry(E_KEYS.nwh, 86), Entry(E_KEYS.nwi, 106), Entry(E_KEYS.nwj, 145),
				Entry(E_KEYS.nwk, 122), Entry(E_KEYS.nwl, 30), Entry(E_KEYS.nwm, 81), Entry(E_KEYS.nwn, 33),
				Entry(E_KEYS.nwo, 149), Entry(E_KEYS.nwp, 150), Entry(E_KEYS.nwq, 148), Entry(E_KEYS.nwr, 4),
				Entry(E_KEYS.nws, 56), Entry(E_KEYS.nwt, 58), Entry(E_KEYS.nwu, 151), Entry(E_KEYS.nwv, 157),
				Entry(E_KEYS.nww, 55), Entry(E_KEYS.nwx, 102), Entry(E_KEYS.nwy, 99), Entry(E_KEYS.nwz, 79),
				Entry(E_KEYS.nxa, 93), Entry(E_KEYS.nxb, 131), Entry(E_KEYS.nxc, 74), Entry(E_KEYS.nxd, 22),
				Entry(E_KEYS.nxe, 85), Entry(E_KEYS.nxf, 128), Entry(E_KEYS.nxg, 122), Entry(E_KEYS.nxh, 77),
				Entry(E_KEYS.nxi, 13), Entry(E_KEYS.nxj, 156), Entry(E_KEYS.nxk, 119), Entry(E_KEYS.nxl, 69),
				Entry(E_KEYS.nxm, 89), Entry(E_KEYS.nxn, 73), Entry(E_KEYS.nxo, 67), Entry(E_KEYS.nxp, 18),
				Entry(E_KEYS.nxq, 70), Entry(E_KEYS.nxr, 153), Entry(E_KEYS.nxs, 1), Entry(E_KEYS.nxt, 136),
				Entry(E_KEYS.nxu, 48), Entry(E_KEYS.nxv, 50), Entry(E_KEYS.nxw, 28), Entry(E_KEYS.nxx, 160),
				Entry(E_KEYS.nxy, 32), Entry(E_KEYS.nxz, 117), Entry(E_KEYS.nya, 53), Entry(E_KEYS.nyb, 35),
				Entry(E_KEYS.nyc, 62), Entry(E_KEYS.nyd, 140), Entry(E_KEYS.nye, 40), Entry(E_KEYS.nyf, 105),
				Entry(E_KEYS.nyg, 124), Entry(E_KEYS.nyh, 76), Entry(E_KEYS.nyi, 45), Entry(E_KEYS.nyj, 111),
				Entry(E_KEYS.nyk, 113), Entry(E_KEYS.nyl, 24), Entry(E_KEYS.nym, 16), Entry(E_KEYS.nyn, 9),
				Entry(E_KEYS.nyo, 39), Entry(E_KEYS.nyp, 21), Entry(E_KEYS.nyq, 116), Entry(E_KEYS.nyr, 135),
				Entry(E_KEYS.nys, 130), Entry(E_KEYS.nyt, 51), Entry(E_KEYS.nyu, 12), Entry(E_KEYS.nyv, 139),
				Entry(E_KEYS.nyw, 66), Entry(E_KEYS.nyx, 110), Entry(E_KEYS.nyy, 97), Entry(E_KEYS.nyz, 142),
				Entry(E_KEYS.nza, 146), Entry(E_KEYS.nzb, 38), Entry(E_KEYS.nzc, 6), Entry(E_KEYS.nzd, 10),
				Entry(E_KEYS.nze, 36), Entry(E_KEYS.nzf, 59), Entry(E_KEYS.nzg, 72), Entry(E_KEYS.nzh, 126),
				Entry(E_KEYS.nzi, 120), Entry(E_KEYS.nzj, 134), Entry(E_KEYS.nzk, 132), Entry(E_KEYS.nzl, 84),
				Entry(E_KEYS.nzm, 96), Entry(E_KEYS.nzn, 143), Entry(E_KEYS.nzo, 123), Entry(E_KEYS.nzp, 121),
				Entry(E_KEYS.nzq, 31), Entry(E_KEYS.nzw, 71), Entry(E_KEYS.nzx, 27), Entry(E_KEYS.nzy, 137),
				Entry(E_KEYS.nzz, 90), Entry(E_KEYS.nzr, 118), Entry(E_KEYS.nzs, 152), Entry(E_KEYS.nzt, 2),
				Entry(E_KEYS.nzu, 127), Entry(E_KEYS.nzv, 87)
			};
			// This runs only after the whole table has been built. If any Entry call throws, the
			// constructor stops first and BaseChecker.d is left as it was.
			if (toggle)
			{
				// Inverts the shared static flag. Every instance created while toggle is true
				// flips it again, so two such constructions return it to where it started.
				global::tr.gov.galrebex.renvevik.raldevia.api.cmssignature.validation.check.BaseChecker.d = !global::tr.gov.galrebex.renvevik.raldevia.api.cmssignature.validation.check.BaseChecker.d;
			}
		}
		/// <summary>
		/// Has an empty body, so calling it sets up nothing. In particular, it does not fill
		/// messages.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::System.Runtime.CompilerServices.SpecialName]
		public static void InitializeStatics()
		{
		}
	}
}
