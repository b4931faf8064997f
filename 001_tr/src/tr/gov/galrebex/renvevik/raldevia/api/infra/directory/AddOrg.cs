/*
 * Builds and writes an organization entry to a directory. writeToDirectory adds the o value, CA
 * certificate and CRL attributes, then adds further attributes depending on which string-table
 * entry mDizinTipi equals, and passes a name to the base write. The inherited single-argument
 * write is overridden to report an error and return false. The string table is filled once by the
 * static constructor through Decode.
 */
using System;

using GenelDil = tr.gov.galrebex.renvevik.raldevia.api.common.bundle.GenelDil;

namespace tr.gov.galrebex.renvevik.raldevia.api.infra.directory {
	/// <summary>
	/// Dizin iþlemleri sýnýfý
	/// </summary>
	public class AddOrg : AddEntry {

		private static readonly string[] sStrings;

		public static void Initialize() {
		}

		public AddOrg(DirectoryInfo aBB) :
				base(aBB) {
		}

		public virtual bool writeToDirectory(string aTKA,
					string aO,
					byte[] aCaCertificate,
					byte[] aCrl) {

			_kontrolluAttributeEkle("o", aO);
			_kontrolluAttributeEkle(sStrings[9], aCaCertificate);
			_kontrolluAttributeEkle(sStrings[10], aCrl);

			// At most one branch runs; if mDizinTipi matches none, only the three attributes above
			// are added.
			if (mDizinTipi.Equals(sStrings[5])) {
				_kontrolluAttributeEkle(sStrings[2], sStrings[6]);
				_kontrolluAttributeEkle(sStrings[3], "4");
			} else
			if (mDizinTipi.Equals(sStrings[8])) {
				addAttribute(sStrings[2], sStrings[4]);
				addAttribute(sStrings[2], sStrings[6]);
				addAttribute(sStrings[2], sStrings[1]);
			} else
			if (mDizinTipi.Equals(sStrings[0])) {
				addAttribute(sStrings[2], sStrings[4]);
				addAttribute(sStrings[2], sStrings[6]);
			}

			// The name is a table prefix, then aO, a comma and aTKA.
			return base.write(new java.lang.StringBuilder().append(sStrings[7]).append(aO).append(",").append(aTKA).toString());
		}

		public override bool write(string aTKA) {
			_hataBildirCiddi(GenelDil.MessageKey066);
			return false;
		}

		static AddOrg() {
			AddEntry.DoNothing();
			sStrings = new string[] {
				Decode("\u00199AJw9*D\u001EN;?@"),
				Decode("?3\\[p)\"JR{\u0015)B[}."),
				Decode("5)B[}.\u0008D_m)"),
				Decode("3%[J\u007F4(Mjg*."),
				Decode(".$X"),
				Decode("\u001B(\\Wh?klWl?(\\Ql#"),
				Decode("59O_p31IJw5%"),
				Decode("5v"),
				Decode("\u0014.\\M};;M"),
				Decode("9*K[l.\"NW};?M"),
				Decode("9.ZJw<\"K_j?\u0019MHq9*\\Wq4\u0007AMj")
			};
		}

		private static string Decode(string aValue) {
			char[] chars = aValue.ToCharArray();
			for (int i = 0; i < chars.Length; i++) {
				int key;
				// The key repeats every five characters; index 7 gives 7 % 5 = 2, so key 40.
				switch (i % 5) {
				case 0:
					key = 90;
					break;
				case 1:
					key = 75;
					break;
				case 2:
					key = 40;
					break;
				case 3:
					key = 62;
					break;
				default:
					key = 30;
					break;
				}
				chars[i] = (char)(chars[i] ^ key);
			}
			// Interning lets equal results share one string instance.
			return string.Intern(new string(chars));
		}
	}
}
