/*
 * Supplies English message text for CMS signature validation as a Java-style resource bundle whose
 * keys are the names of E_KEYS members. The constructor pairs each key name with a string from the
 * static messages table, chosen by a fixed index, and stores the pairs in an instance array.
 * getContents hands that array to the ListResourceBundle base, which uses it for lookups by key.
 * Because every value is read from messages, that table must be filled and long enough before the
 * first instance is built. Construction also updates the shared E_KEYS.b flag when BaseChecker.d
 * is set.
 */
using System.Runtime.CompilerServices;
using java.util;
using tr.gov.galrebex.renvevik.raldevia.api.cmssignature.validation.check;
namespace tr.gov.galrebex.renvevik.raldevia.api.cmssignature.bundle
{
	public partial class CmsSignatureBundle_en : ListResourceBundle
	{
		/// <summary>
		/// Key/value pairs built once per instance by the constructor and returned unchanged by
		/// getContents. Each inner array has exactly two elements: the key string (an E_KEYS member
		/// name) first, then its message.
		/// </summary>
		private object[][] contents;
		
		/// <summary>
		/// Message strings shared by all instances and read only by position. The constructor
		/// indexes it from 0 up to 161, so it must hold at least 162 entries. A shorter array makes
		/// construction throw IndexOutOfRangeException, and a null array throws
		/// NullReferenceException, so no bundle is ever created in either case.
		/// </summary>
		private static string[] messages;
		
		/// <summary>
		/// Builds the whole key-to-message table eagerly, so each message is read from the static
		/// array at construction time and not at lookup time. The attribute only stops the JIT from
		/// inlining this constructor into its callers. It has no effect on the table's contents.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public CmsSignatureBundle_en()
		{
			// Captures E_KEYS.b before the table is built. The value saved here, not whatever
			// E_KEYS.b holds after construction, is the one negated in the final step.
			bool keysFlag = E_KEYS.b;
			// The message indices follow no pattern tied to the key order, so each pair must be
			// edited on its own. For example, E_KEYS.nts maps to messages[75] and E_KEYS.nvr maps
			// to messages[0]. Pair order does not matter for lookup by key, which is why entries
			// such as nuz before nuy, or nzw to nzz before nzr, still resolve correctly. Keys are
			// produced with name(), so renaming an E_KEYS member changes the lookup string callers
			// must use.
			object[][] entries = new object[][]
			{
				new object[]
				{
					E_KEYS.nts.name(),
					CmsSignatureBundle_en.messages[75]
				}, new object[]
				{
					E_KEYS.ntt.name(),
					CmsSignatureBundle_en.messages[153]
				}, new object[]
				{
					E_KEYS.ntu.name(),
					CmsSignatureBundle_en.messages[149]
				}, new object[]
				{
					E_KEYS.ntv.name(),
					CmsSignatureBundle_en.messages[50]
				}, new object[]
				{
					E_KEYS.ntw.name(),
					CmsSignatureBundle_en.messages[58]
				}, new object[]
				{
					E_KEYS.ntx.name(),
					CmsSignatureBundle_en.messages[12]
				}, new object[]
				{
					E_KEYS.nty.name(),
					CmsSignatureBundle_en.messages[84]
				}, new object[]
				{
					E_KEYS.ntz.name(),
					CmsSignatureBundle_en.messages[32]
				}, new object[]
				{
					E_KEYS.nua.name(),
					CmsSignatureBundle_en.messages[23]
				}, new object[]
				{
					E_KEYS.nub.name(),
					CmsSignatureBundle_en.messages[10]
				}, new object[]
				{
					E_KEYS.nuc.name(),
					CmsSignatureBundle_en.messages[17]
				}, new object[]
				{
					E_KEYS.nud.name(),
					CmsSignatureBundle_en.messages[157]
				}, new object[]
				{
					E_KEYS.nue.name(),
					CmsSignatureBundle_en.messages[103]
				}, new object[]
				{
					E_KEYS.nuf.name(),
					CmsSignatureBundle_en.messages[98]
				}, new object[]
				{
					E_KEYS.nug.name(),
					CmsSignatureBundle_en.messages[147]
				}, new object[]
				{
					E_KEYS.nuh.name(),
					CmsSignatureBundle_en.messages[62]
				}, new object[]
				{
					E_KEYS.nui.name(),
					CmsSignatureBundle_en.messages[70]
				}, new object[]
				{
					E_KEYS.nuj.name(),
					CmsSignatureBundle_en.messages[69]
				}, new object[]
				{
					E_KEYS.nuk.name(),
					CmsSignatureBundle_en.messages[67]
				}, new object[]
				{
					E_KEYS.nul.name(),
					CmsSignatureBundle_en.messages[91]
				}, new object[]
				{
					E_KEYS.nun.name(),
					CmsSignatureBundle_en.messages[41]
				}, new object[]
				{
					E_KEYS.nuo.name(),
					CmsSignatureBundle_en.messages[158]
				}, new object[]
				{
					E_KEYS.nup.name(),
					CmsSignatureBundle_en.messages[3]
				}, new object[]
				{
					E_KEYS.nur.name(),
					CmsSignatureBundle_en.messages[47]
				}, new object[]
				{
					E_KEYS.nus.name(),
					CmsSignatureBundle_en.messages[63]
				}, new object[]
				{
					E_KEYS.nut.name(),
					CmsSignatureBundle_en.messages[116]
				}, new object[]
				{
					E_KEYS.nuu.name(),
					CmsSignatureBundle_en.messages[18]
				}, new object[]
				{
					E_KEYS.nuv.name(),
					CmsSignatureBundle_en.messages[66]
				}, new object[]
				{
					E_KEYS.nuw.name(),
					CmsSignatureBundle_en.messages[148]
				}, new object[]
				{
					E_KEYS.nux.name(),
					CmsSignatureBundle_en.messages[7]
				}, new object[]
				{
					E_KEYS.nuz.name(),
					CmsSignatureBundle_en.messages[57]
				}, new object[]
				{
					E_KEYS.nuy.name(),
					CmsSignatureBundle_en.messages[95]
				}, new object[]
				{
					E_KEYS.nva.name(),
					CmsSignatureBundle_en.messages[79]
				}, new object[]
				{
					E_KEYS.nvb.name(),
					CmsSignatureBundle_en.messages[44]
				}, new object[]
				{
					E_KEYS.nvc.name(),
					CmsSignatureBundle_en.messages[6]
				}, new object[]
				{
					E_KEYS.nvd.name(),
					CmsSignatureBundle_en.messages[156]
				}, new object[]
				{
					E_KEYS.nve.name(),
					CmsSignatureBundle_en.messages[133]
				}, new object[]
				{
					E_KEYS.nvf.name(),
					CmsSignatureBundle_en.messages[102]
				}, new object[]
				{
					E_KEYS.nvg.name(),
					CmsSignatureBundle_en.messages[54]
				}, new object[]
				{
					E_KEYS.nvh.name(),
					CmsSignatureBundle_en.messages[97]
				}, new object[]
				{
					E_KEYS.nvi.name(),
					CmsSignatureBundle_en.messages[96]
				}, new object[]
				{
					E_KEYS.nvj.name(),
					CmsSignatureBundle_en.messages[37]
				}, new object[]
				{
					E_KEYS.nvk.name(),
					CmsSignatureBundle_en.messages[20]
				}, new object[]
				{
					E_KEYS.nvl.name(),
					CmsSignatureBundle_en.messages[90]
				}, new object[]
				{
					E_KEYS.nvm.name(),
					CmsSignatureBundle_en.messages[53]
				}, new object[]
				{
					E_KEYS.nvn.name(),
					CmsSignatureBundle_en.messages[138]
				}, new object[]
				{
					E_KEYS.nvo.name(),
					CmsSignatureBundle_en.messages[4]
				}, new object[]
				{
					E_KEYS.nvp.name(),
					CmsSignatureBundle_en.messages[142]
				}, new object[]
				{
					E_KEYS.nvq.name(),
					CmsSignatureBundle_en.messages[68]
				}, new object[]
				{
					E_KEYS.nvr.name(),
					CmsSignatureBundle_en.messages[0]
				}, new object[]
				{
					E_KEYS.nvs.name(),
					CmsSignatureBundle_en.messages[151]
				}, new object[]
				{
					E_KEYS.nvt.name(),
					CmsSignatureBundle_en.messages[49]
				}, new object[]
				{
					E_KEYS.nvu.name(),
					CmsSignatureBundle_en.messages[130]
				}, new object[]
				{
					E_KEYS.nvv.name(),
					CmsSignatureBundle_en.messages[123]
				}, new object[]
				{
					E_KEYS.nvw.name(),
					CmsSignatureBundle_en.messages[135]
				}, new object[]
				{
					E_KEYS.nvx.name(),
					CmsSignatureBundle_en.messages[159]
				}, new object[]
				{
					E_KEYS.nvy.name(),
					CmsSignatureBundle_en.messages[73]
				}, new object[]
				{
					E_KEYS.nvz.name(),
					CmsSignatureBundle_en.messages[111]
				}, new object[]
				{
					E_KEYS.nwa.name(),
					CmsSignatureBundle_en.messages[160]
				}, new object[]
				{
					E_KEYS.nwb.name(),
					CmsSignatureBundle_en.messages[82]
				}, new object[]
				{
					E_KEYS.nwc.name(),
					CmsSignatureBundle_en.messages[113]
				}, new object[]
				{
					E_KEYS.nwd.name(),
					CmsSignatureBundle_en.messages[83]
				}, new object[]
				{
					E_KEYS.nwe.name(),
					CmsSignatureBundle_en.messages[143]
				}, new object[]
				{
					E_KEYS.nwf.name(),
					CmsSignatureBundle_en.messages[34]
				}, new object[]
				{
					E_KEYS.nwg.name(),
					CmsSignatureBundle_en.messages[139]
				}, new object[]
				{
					E_KEYS.nwh.name(),
					CmsSignatureBundle_en.messages[131]
				}, new object[]
				{
					E_KEYS.nwi.name(),
					CmsSignatureBundle_en.messages[134]
				}, new object[]
				{
					E_KEYS.nwj.name(),
					CmsSignatureBundle_en.messages[38]
				}, new object[]
				{
					E_KEYS.nwk.name(),
					CmsSignatureBundle_en.messages[110]
				}, new object[]
				{
					E_KEYS.nwl.name(),
					CmsSignatureBundle_en.messages[11]
				}, new object[]
				{
					E_KEYS.nwm.name(),
					CmsSignatureBundle_en.messages[85]
				}, new object[]
				{
					E_KEYS.nwn.name(),
					CmsSignatureBundle_en.messages[94]
				}, new object[]
				{
					E_KEYS.nwo.name(),
					CmsSignatureBundle_en.messages[39]
				}, new object[]
				{
					E_KEYS.nwp.name(),
					CmsSignatureBundle_en.messages[106]
				}, new object[]
				{
					E_KEYS.nwq.name(),
					CmsSignatureBundle_en.messages[72]
				}, new object[]
				{
					E_KEYS.nwr.name(),
					CmsSignatureBundle_en.messages[77]
				}, new object[]
				{
					E_KEYS.nws.name(),
					CmsSignatureBundle_en.messages[104]
				}, new object[]
				{
					E_KEYS.nwt.name(),
					CmsSignatureBundle_en.messages[42]
				}, new object[]
				{
					E_KEYS.nwu.name(),
					CmsSignatureBundle_en.messages[114]
				}, new object[]
				{
					E_KEYS.nwv.name(),
					CmsSignatureBundle_en.messages[35]
				}, new object[]
				{
					E_KEYS.nww.name(),
					CmsSignatureBundle_en.messages[45]
				}, new object[]
				{
					E_KEYS.nwx.name(),
					CmsSignatureBundle_en.messages[107]
				}, new object[]
				{
					E_KEYS.nwy.name(),
					CmsSignatureBundle_en.messages[112]
				}, new object[]
				{
					E_KEYS.nwz.name(),
					CmsSignatureBundle_en.messages[146]
				}, new object[]
				{
					E_KEYS.nxa.name(),
					CmsSignatureBundle_en.messages[161]
				}, new object[]
				{
					E_KEYS.nxb.name(),
					CmsSignatureBundle_en.messages[121]
				}, new object[]
				{
					E_KEYS.nxc.name(),
					CmsSignatureBundle_en.messages[60]
				}, new object[]
				{
					E_KEYS.nxd.name(),
					CmsSignatureBundle_en.messages[78]
				}, new object[]
				{
					E_KEYS.nxe.name(),
					CmsSignatureBundle_en.messages[28]
				}, new object[]
				{
					E_KEYS.nxf.name(),
					CmsSignatureBundle_en.messages[136]
				}, new object[]
				{
					E_KEYS.nxg.name(),
					CmsSignatureBundle_en.messages[89]
				}, new object[]
				{
					E_KEYS.nxh.name(),
					CmsSignatureBundle_en.messages[52]
				}, new object[]
				{
					E_KEYS.nxi.name(),
					CmsSignatureBundle_en.messages[80]
				}, new object[]
				{
					E_KEYS.nxj.name(),
					CmsSignatureBundle_en.messages[14]
				}, new object[]
				{
					E_KEYS.nxk.name(),
					CmsSignatureBundle_en.messages[2]
				}, new object[]
				{
					E_KEYS.nxl.name(),
					CmsSignatureBundle_en.messages[9]
				}, new object[]
				{
					E_KEYS.nxm.name(),
					CmsSignatureBundle_en.messages[108]
				}, new object[]
				{
					E_KEYS.nxn.name(),
					CmsSignatureBundle_en.messages[93]
				}, new object[]
				{
					E_KEYS.nxo.name(),
					CmsSignatureBundle_en.messages[48]
				}, new object[]
				{
					E_KEYS.nxp.name(),
					CmsSignatureBundle_en.messages[122]
				}, new object[]
				{
					E_KEYS.nxq.name(),
					CmsSignatureBundle_en.messages[141]
				}, new object[]
				{
					E_KEYS.nxr.name(),
					CmsSignatureBundle_en.messages[109]
				}, new object[]
				{
					E_KEYS.nxs.name(),
					CmsSignatureBundle_en.messages[55]
				}, new object[]
				{
					E_KEYS.nxt.name(),
					CmsSignatureBundle_en.messages[152]
				}, new object[]
				{
					E_KEYS.nxu.name(),
					CmsSignatureBundle_en.messages[64]
				}, new object[]
				{
					E_KEYS.nxv.name(),
					CmsSignatureBundle_en.messages[16]
				}, new object[]
				{
					E_KEYS.nxw.name(),
					CmsSignatureBundle_en.messages[21]
				}, new object[]
				{
					E_KEYS.nxx.name(),
					CmsSignatureBundle_en.messages[92]
				}, new object[]
				{
					E_KEYS.nxy.name(),
					CmsSignatureBundle_en.messages[105]
				}, new object[]
				{
					E_KEYS.nxz.name(),
					CmsSignatureBundle_en.messages[155]
				}, new object[]
				{
					E_KEYS.nya.name(),
					CmsSignatureBundle_en.messages[22]
				}, new object[]
				{
					E_KEYS.nyb.name(),
					CmsSignatureBundle_en.messages[99]
				}, new object[]
				{
					E_KEYS.nyc.name(),
					CmsSignatureBundle_en.messages[154]
				}, new object[]
				{
					E_KEYS.nyd.name(),
					CmsSignatureBundle_en.messages[19]
				}, new object[]
				{
					E_KEYS.nye.name(),
					CmsSignatureBundle_en.messages[8]
				}, new object[]
				{
					E_KEYS.nyf.name(),
					CmsSignatureBundle_en.messages[101]
				}, new object[]
				{
					E_KEYS.nyg.name(),
					CmsSignatureBundle_en.messages[36]
				}, new object[]
				{
					E_KEYS.nyh.name(),
					CmsSignatureBundle_en.messages[115]
				}, new object[]
				{
					E_KEYS.nyi.name(),
					CmsSignatureBundle_en.messages[27]
				}, new object[]
				{
					E_KEYS.nyj.name(),
					CmsSignatureBundle_en.messages[31]
				}, new object[]
				{
					E_KEYS.nyk.name(),
					CmsSignatureBundle_en.messages[65]
				}, new object[]
				{
					E_KEYS.nyl.name(),
					CmsSignatureBundle_en.messages[71]
				}, new object[]
				{
					E_KEYS.nym.name(),
					CmsSignatureBundle_en.messages[59]
				}, new object[]
				{
					E_KEYS.nyn.name(),
					CmsSignatureBundle_en.messages[74]
				}, new object[]
				{
					E_KEYS.nyo.name(),
					CmsSignatureBundle_en.messages[51]
				}, new object[]
				{
					E_KEYS.nyp.name(),
					CmsSignatureBundle_en.messages[124]
				}, new object[]
				{
					E_KEYS.nyq.name(),
					CmsSignatureBundle_en.messages[15]
				}, new object[]
				{
					E_KEYS.nyr.name(),
					CmsSignatureBundle_en.messages[30]
				}, new object[]
				{
					E_KEYS.nys.name(),
					CmsSignatureBundle_en.messages[137]
				}, new object[]
				{
					E_KEYS.nyt.name(),
					CmsSignatureBundle_en.messages[120]
				}, new object[]
				{
					E_KEYS.nyu.name(),
					CmsSignatureBundle_en.messages[129]
				}, new object[]
				{
					E_KEYS.nyv.name(),
					CmsSignatureBundle_en.messages[119]
				}, new object[]
				{
					E_KEYS.nyw.name(),
					CmsSignatureBundle_en.messages[150]
				}, new object[]
				{
					E_KEYS.nyx.name(),
					CmsSignatureBundle_en.messages[126]
				}, new object[]
				{
					E_KEYS.nyy.name(),
					CmsSignatureBundle_en.messages[100]
				}, new object[]
				{
					E_KEYS.nyz.name(),
					CmsSignatureBundle_en.messages[43]
				}, new object[]
				{
					E_KEYS.nza.name(),
					CmsSignatureBundle_en.messages[140]
				}, new object[]
				{
					E_KEYS.nzb.name(),
					CmsSignatureBundle_en.messages[46]
				}, new object[]
				{
					E_KEYS.nzc.name(),
					CmsSignatureBundle_en.messages[76]
				}, new object[]
				{
					E_KEYS.nzd.name(),
					CmsSignatureBundle_en.messages[24]
				}, new object[]
				{
					E_KEYS.nze.name(),
					CmsSignatureBundle_en.messages[61]
				}, new object[]
				{
					E_KEYS.nzf.name(),
					CmsSignatureBundle_en.messages[145]
				}, new object[]
				{
					E_KEYS.nzg.name(),
					CmsSignatureBundle_en.messages[128]
				}, new object[]
				{
					E_KEYS.nzh.name(),
					CmsSignatureBundle_en.messages[118]
				}, new object[]
				{
					E_KEYS.nzi.name(),
					CmsSignatureBundle_en.messages[127]
				}, new object[]
				{
					E_KEYS.nzj.name(),
					CmsSignatureBundle_en.messages[56]
				}, new object[]
				{
					E_KEYS.nzk.name(),
					CmsSignatureBundle_en.messages[1]
				}, new object[]
				{
					E_KEYS.nzl.name(),
					CmsSignatureBundle_en.messages[29]
				}, new object[]
				{
					E_KEYS.nzm.name(),
					CmsSignatureBundle_en.messages[40]
				}, new object[]
				{
					E_KEYS.nzn.name(),
					CmsSignatureBundle_en.messages[81]
				}, new object[]
				{
					E_KEYS.nzo.name(),
					CmsSignatureBundle_en.messages[88]
				}, new object[]
				{
					E_KEYS.nzp.name(),
					CmsSignatureBundle_en.messages[87]
				}, new object[]
				{
					E_KEYS.nzq.name(),
					CmsSignatureBundle_en.messages[125]
				}, new object[]
				{
					E_KEYS.nzw.name(),
					CmsSignatureBundle_en.messages[132]
				}, new object[]
				{
					E_KEYS.nzx.name(),
					CmsSignatureBundle_en.messages[33]
				}, new object[]
				{
					E_KEYS.nzy.name(),
					CmsSignatureBundle_en.messages[26]
				}, new object[]
				{
					E_KEYS.nzz.name(),
					CmsSignatureBundle_en.messages[144]
				}, new object[]
				{
					E_KEYS.nzr.name(),
					CmsSignatureBundle_en.messages[25]
				}, new object[]
				{
					E_KEYS.nzs.name(),
					CmsSignatureBundle_en.messages[13]
				}, new object[]
				{
					E_KEYS.nzt.name(),
					CmsSignatureBundle_en.messages[86]
				}, new object[]
				{
					E_KEYS.nzu.name(),
					CmsSignatureBundle_en.messages[117]
				}, new object[]
				{
					E_KEYS.nzv.name(),
					CmsSignatureBundle_en.messages[5]
				}
			};
			// The field is assigned only after the full array has been built. If any messages read
			// throws, the instance is never completed and contents stays unset.
			this.contents = entries;
			// The shared E_KEYS.b flag is written only when BaseChecker.d is true. Otherwise
			// construction leaves it as it was.
			if (BaseChecker.d)
			{
				// This sets the flag to the opposite of the value captured at the start of the
				// constructor, not to the opposite of its current value. If E_KEYS.b was false on
				// entry, it becomes true. Building a second instance then reads true and sets
				// false, so the flag alternates with each construction while BaseChecker.d stays
				// true.
				E_KEYS.b = !keysFlag;
			}
		}
		
		/// <summary>
		/// This is the ListResourceBundle hook: the base class calls it to get the pairs it
		/// resolves keys from. Lookups for a key not listed here go to the base class's normal
		/// fallback, such as a parent bundle.
		/// </summary>
		public override object[][] getContents()
		{
			// This returns the same array instance on every call, with no copy. A caller that
			// changes an inner pair through this reference changes this bundle's own data.
			return this.contents;
		}
	}
}
