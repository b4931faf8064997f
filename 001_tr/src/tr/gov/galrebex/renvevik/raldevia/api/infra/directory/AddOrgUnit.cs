/*
 * Writes one organizational-unit entry to a directory. writeToDirectory adds the aOU,
 * aCaCertificate and aCrl values, then adds extra Texts-keyed values chosen by comparing
 * mDizinTipi with three table entries. It then writes the entry under a name built from Texts[9],
 * aOU, a comma and aTKA. The static constructor fills the Texts table when the type first loads,
 * before any method can index it.
 */
using System;
using j=java;
using tr.gov.galrebex.renvevik.raldevia.api.common.bundle;
namespace tr.gov.galrebex.renvevik.raldevia.api.infra.directory {
    public class AddOrgUnit : AddEntry {
        private static readonly string[] Texts;

        public static void InitializeStatics() {
        }

        public AddOrgUnit(DirectoryInfo aBB) : base(aBB) {
        }
        
        public virtual bool writeToDirectory(string aTKA, string aOU, byte[] aCaCertificate, byte[] aCrl) {
            _kontrolluAttributeEkle(Texts[10], aOU);
            _kontrolluAttributeEkle(Texts[4], aCaCertificate);
            _kontrolluAttributeEkle(Texts[1], aCrl);
            // At most one branch runs; if mDizinTipi matches none of the three entries, only the
            // three values above are added.
            if (j.lang.String.instancehelper_equals(mDizinTipi, Texts[8]))
            {
                _kontrolluAttributeEkle(Texts[0], Texts[6]);
                _kontrolluAttributeEkle(Texts[12], "4");
            }
            else if (j.lang.String.instancehelper_equals(mDizinTipi, Texts[3]))
            {
                // These two branches call addAttribute directly and add several values under the
                // same Texts[0] key.
                addAttribute(Texts[0], Texts[2]);
                addAttribute(Texts[0], Texts[7]);
                addAttribute(Texts[0], Texts[11]);
            }
            else if (j.lang.String.instancehelper_equals(mDizinTipi, Texts[5]))
            {
                addAttribute(Texts[0], Texts[2]);
                addAttribute(Texts[0], Texts[6]);
            }
            // Calls base.write rather than write, because this class overrides write to only
            // report an error and return false.
            return base.write(new j.lang.StringBuilder().append(Texts[9]).append(aOU).append(",").append(aTKA).toString());
        }
        
        /// <summary>
        /// Blocks the single-argument form, so callers must supply the OU, certificate and CRL
        /// through writeToDirectory.
        /// </summary>
        public override bool write(string aTKA) {
            _hataBildirCiddi(GenelDil.MessageKey066);
            return false;
        }
        
        static AddOrgUnit() {
            AddEntry.DoNothing();
            string[] encoded = new string[]
            {
                "!\u0004+E?:%-A/=",
                "-\u00033T5(\u000F\"A(+4$V3-\u00075I3 *(S(",
                ":\t1",
                "\0\u00035S?/\u0016$",
                "-\u0007\"E.:\u000F'I?/\u0012$",
                "\r\u0014(T5-\u0007-\0\u000C/\u0012)",
                "!\u0014&A2'\u001C T5!\u0008 L\t \u000F5",
                "!\u0014&A2'\u001C T5!\u0008 L) \u000F5",
                "",
                "!\u0013|",
                "!\u0013",
                "",
                ""
            };
            // The 13 decoded entries cover every index used above, from 0 to 12.
            string[] texts = new string[encoded.Length];
            for (int i = 0; i < encoded.Length; i++)
            {
                texts[i] = Decode(encoded[i]);
            }
            Texts = texts;
        }

        /// <summary>
        /// XORs each char with a key that repeats every five positions; for example, index 7 gives
        /// 7 % 5 = 2 and uses mask 65. The result is interned before it is returned.
        /// </summary>
        private static string Decode(string text) {
            char[] chars = text.ToCharArray();
            for (int i = 0; i < chars.Length; i++)
            {
                int mask;
                switch (i % 5)
                {
                case 0:
                    mask = 78;
                    break;
                case 1:
                    mask = 102;
                    break;
                case 2:
                    mask = 65;
                    break;
                case 3:
                    mask = 32;
                    break;
                default:
                    mask = 92;
                    break;
                }
                chars[i] = (char)(chars[i] ^ mask);
            }
            return string.Intern(new string(chars));
        }

    }

}
