/*
 * Supplies a resource bundle whose contents are two-column key/value rows. The static constructor
 * runs once: it first calls GenelBundle_az.InitializeStatics, then turns each row of the embedded
 * table into a decoded pair with Decode, and then builds one array that holds the base class rows
 * (mGenelContents) followed by these rows. That order matters because mGenelContents is read only
 * after the base initialization call. Every instance shares the static arrays, and getContents
 * hands back the combined array.
 */
using tr.gov.galrebex.renvevik.raldevia.api.common.bundle;

namespace tr.gov.galrebex.renvevik.raldevia.api.certificate.i18n
{
    /// <summary>
    /// Adds its own rows on top of GenelBundle_az and keeps no per-instance state, so all its data
    /// lives in static fields.
    /// </summary>
    public class SertifikaBundle_az : GenelBundle_az
    {
        /// <summary>
        /// Each inner array is one row: element 0 becomes the key and element 1 the value, and both
        /// are passed through Decode at type initialization. Rows are used in this order with no
        /// filtering, so blank rows and repeated empty keys are carried into the contents as they
        /// are.
        /// </summary>
        private static readonly string[][] EncodedContents = new string[][]
        {
            new string[] { "id0bV", "" },
            new string[] { "id0bS", "" },
            new string[] { "id0bW\n", "" },
            new string[] { "id0bW\u000F", "" },
            new string[] { "id0bT\n", "" },
            new string[] { "id0bT\u000F", "" },
            new string[] { "id0bU\n", "" },
            new string[] { "id0bU\u000F", "iT\05\u0003QUB\"\u0090LÝ" },
            new string[] { "id0bR\n", "" },
            new string[] { "id0bR\u000F", "" },
            new string[] { "id0bS\n", "" },
            new string[] { "id0bS\u000F", "jS\u000B\"\u0015SQB%\u0002_O\u0016%\0SJ\u00038\tHT" },
            new string[] { "id0bP\n", "" },
            new string[] { "id0bP\u000F", "jS\u000B\"\u0015SQB?\u0016_R\u000B*\u000FQ@\u0016#\u0014OO\u0017\"FWɸ\u000E9\u000B[Uœ" },
            new string[] { "id0bQ\n", "" },
            new string[] { "id0bQ\u000F", "" },
            new string[] { "id0b^\n", "yq1" },
            new string[] { "id0b^\u000F", "" },
            new string[] { "id0b_\n", "iɸ\u000E-\u000ESX\u001Bȕ\u0012VHB%\u0015NH\u0004-\u0002ɣÆ\u000Bl\u0015_S\u0016%\0SJ\u00038ŗTĐB:\u0003Hɸ\u000C" },
            new string[] { "id0b_\u000F", "" },
            new string[] { "id0bW\n\u0011", "" },
            new string[] { "id0bW\n\u0014", "" },
            new string[] { "id0bW\u000B\u0011", "" },
            new string[] { "id0bW\u000B\u0014", "" },
            new string[] { "id0bW\u0008\u0011", "jT\u000El*SL\u000B8\u000F" },
            new string[] { "id0bW\u0008\u0014", "ĊR\u0016%\0[EȻl+ɣP\u0011ȕ\u0002Vɸ\u0010%" },
            new string[] { "id0bW\t\u0011", "" },
            new string[] { "id0bW\t\u0014", "nH\u0012" },
            new string[] { "id0bW\u000E\u0011", "\u007Fr*\u001F" },
            new string[] { "id0bW\u000E\u0014", "x@Ľ \u0007Tľœ/FN@\u0010%\u001ES" },
            new string[] { "id0bW\u000F\u0011", "" },
            new string[] { "id0bW\u000F\u0014", "" },
            new string[] { "qn,\u00184um=\u001F)tt!\u0019", "" },
            new string[] { "~d.\u0018'eb0\09so&\u0005%{u-\u001E9qn,\u00184um7", "" },
            new string[] { "~d.\u0018'eb0\09so&\u0005%{u-\u001E9l`0", "" },
            new string[] { "~d.\u0018'eb0\09so&\u0005%{u-\u001E9cn)", "" },
            new string[] { "|s'\u001F.\u007Fr6\u0013%hm=\u0007)tu0\u0003*o", "|S\u0007?\u000E_R\u0016l%hmB\"ȿ@@\u0010ȕ\u0012S" },
            new string[] { "", "" },
            new string[] { "", "|S\u0007?\u000E_R\u0016l%hmB5\tBE\u0017>" },
            new string[] { "id0\u0018/|h)\r9qd;\u00133i`%\t9qn,\u00184um7", "" },
            new string[] { "ub1\u001C9yd4\r$s~)\u0003(ns-\0%o", "" },
            new string[] { "x`1\r4sm+", "oľ\u0017>\nO" },
            new string[] { "w`.\n)hl'\u00089hd3\u0019#iu", "w@\u000E*\tHL\u0007(FIN\u0010œ\u0013IT" },
            new string[] { "so6\t4t`.\u0013#hs-\u001E", "" },
            new string[] { "ns;\u0013*{u'\u001E", "xH\u0010l\u0007@E\u0003\"FIĐ\u000C-\u001FċO" },
            new string[] { "", "" },
            new string[] { "", "" },
            new string[] { "ub1\u001C9sl8\r*{x#\u00029id0\u0018/|h)\r9qn,\u00184um7", "" },
            new string[] { "sl8\r*{x#\u00029id0\u0018/|h)\r9}d!\t4vh", "" },
            new string[] { "sl8\r*{x#\u00029id0\u0018/|h)\r9}d!\t4ih8", "" },
            new string[] { "sr1\u0019#h~1\u0019$pd!\u00189ox7\u0001*o", "iD\u00108\u000F\\H\t-\u0012^@\tŽFLD\u0010ȕ\u0008\u001AH\u000EȕFilB?\u0003HU\u000B*\u000FQ@\u0016Ž\u0008^@\tŽFIT\05\u0003QUB(ȿCɸ\u0010 ȿHHB9\u001FĥT\u000C(\u0013H" },
            new string[] { "ub1\u001C9sl8\r9qn,\u00184um7", "ub1\u001CFhD\u0011<\tTR\u0007l5SF\u000C-\u0012OS\u0007l%UO\u0016>\tV" },
            new string[] { "x@Ľ-\u0014ċMœb", "x@Ľ-\u0014ċMœb" },
            new string[] { "", "" },
            new string[] { "iD\u00108\u000F\\H\t-F\u007FJ\u000E)\u0008NHB'\tTU\u0010#\nÆ\u0001\0-Ĺ[Sœ?ŗ@\u000F", "" },
            new string[] { "", "" },
            new string[] { "", "" },
            new string[] { "iD\u00108\u000F\\H\t-FLD\u0010?\u000FCN\u000Cl\rUO\u0016>\tVÝB.\u0007ť@\u0010Ž\u0015ċ[L", "" },
            new string[] { "iD\u00108\u000F\\H\t-FSQ\u0016-\n\u001AJ\r\"\u0012HN\u000E°FX@Ľ-\u0014ċRœ6H", "" },
            new string[] { "iD\u00108\u000F\\H\t-FSQ\u0016-\n\u001AD\u0006%\nWHĽb", "" },
            new string[] { "iD\u00108\u000F\\H\t-FĊL\u0018-FQN\u000C8\u0014UM\u009El\u0004[ž\u0003>ŗIĐ\u0018b", "" },
            new string[] { "iD\u00108\u000F\\H\t-FnD\u000F)\n\u001Ajœ?ŗNM\u0003!\u0007V@\u0010l\rUO\u0016>\tVÝB.\u0007ť@\u0010Ž\u0015ċ[L", "" },
            new string[] { "", "iD\u00108\u000F\\H\t-\u0012\u001ArŒ\0F~@ŽŽ\u0012ċLB\u0002\tQU\u0003 \u0007HĐB\"ȿ@@\u0010ȕ\u0012S\u0001\0-Ĺ[Sœ?ŗ@\u000F" },
            new string[] { "", "iD\u00108\u000F\\H\t-\u0012\u001A`\u000C-\u000EN@\u0010l2[Oœ!\n[Xœ/ŗIĐB\"ȿ@@\u0010ȕ\u0012S\u0001\0-Ĺ[Sœ?ŗ@\u000F" },
            new string[] { "iD\u00108\u000F\\H\t-FĊR\u000B!FqĐ\u0011Ž\u0012V@\u000F-\n[Sœl\rUO\u0016>\tVÝB.\u0007ť@\u0010Ž\u0015ċ[L", "" },
            new string[] { "iD\u00108\u000F\\H\t-FcN\u000El3@T\u000C \u0013ĥTB'\tTU\u0010#\nÆ\u0001\0-Ĺ[Sœ?ŗ@\u000F", "" },
            new string[] { "iD\u00108\u000F\\H\t-FjN\u000E%\u0012SJ\u0003l-ċRœ8\n[L\u0003 \u0007HĐB'\tTU\u0010#\nÆ\u0001\0-Ĺ[Sœ?ŗ@\u000F", "iD\u00108\u000F\\H\t-\u0012\u001Aq\r \u000FNH\t-FqĐ\u0011Ž\u0012V@\u000F-\n[Sœl\u0008ɣ[\u0003>ȿNHB.\u0007ť@\u0010Ž\u0015ċ[L" },
            new string[] { "iD\u00108\u000F\\H\t-F{O\u0003$\u0012[SB\u0007\u0013VM\u0003\"ŗWĐB'\tTU\u0010#\nÆ\u0001\0-Ĺ[Sœ?ŗ@\u000F", "" },
            new string[] { "iD\u00108\u000F\\H\t-FĊR\u000B!FQN\u000C8\u0014UM\u009El\u0004[ž\u0003>ŗIĐ\u0018b", "" },
            new string[] { "iđ.l\u0001_Æ\u0007>\nSM\u000B'FIÝ\u0010)\u0015S\u0001\u0006#\nWTĽb", "iđ.l\u0001_Æ\u0007>\nSM\u000B'FIÝ\u0010)\u0015S\u0001\u0006#\nWTĽb" },
            new string[] { "iđ.l#QM\u0007\"\u0012SM\u0007>\u000F\u001AJ\r\"\u0012HN\u000E°FX@Ľ-\u0014ċRœ6H", "iđ.l#QM\u0007\"\u0012SM\u0007>\u000F\u001AOȻ6\u0007Hɸ\u0016%FX@Ľ-\u0014ċRœ6H" },
            new string[] { "iđ.lŖW[\u0003l\rUO\u0016>\tVÝB.\u0007ť@\u0010Ž\u0015ċ[L", "iđ.lŖW[\u0003l\u0008ɣ[\u0003>ȿNHB.\u0007ť@\u0010Ž\u0015ċ[L" },
            new string[] { "", "" },
            new string[] { "iđ.lŖIH\u000Fl\rUO\u0016>\tVÝB.\u0007ť@\u0010Ž\u0015ċ[L", "iđ.lŖIH\u000Fl\u0008ɣ[\u0003>ȿNHB.\u0007ť@\u0010Ž\u0015ċ[L" },
            new string[] { "ub1\u001CFyD\u0014-\u0016\u001Ae\u0017>\u0013WTB'\tTU\u0010#\nÆ\u0001\0-Ĺ[Sœ?ŗ@\u000F", "" },
            new string[] { "ur!\u001CFĊL\u0018-FQN\u000C8\u0014UM\u009El\u0004[ž\u0003>ŗIĐ\u0018b", "ub1\u001CFĊL\u0018-FTɸ\u0018-\u0014ɣU\u000Bl\u0004[ž\u0003>ŗIĐ\u0018b" },
            new string[] { "", "" },
            new string[] { "", "" },
            new string[] { "iđ.l#T\u0001%°\u0008YD\u000El5ĊmB\t\rVD\u000C8\u000FIHB'\tTU\u0010#\nÆ\u0001\0-Ĺ[Sœ?ŗ@\u000F", "iđ.l#T\u0001%°\u0008YD\u000El5ĊmB\t\rVD\u000C8\u000FIHB\"ȿ@@\u0010ȕ\u0012S\u0001\0-Ĺ[Sœ?ŗ@\u000F" },
            new string[] { "iđ.l\"_M\u0016-FiH\u000El$_M\u000B>\u0012_B\u000Bl#QM\u0007\"\u0012SR\u000Bl\rUO\u0016>\tVÝB.\u0007ť@\u0010Ž\u0015ċ[L", "iđ.l\"_M\u0016-FiH\u000El$_M\u000B>\u0012_B\u000Bl#QM\u0007\"\u0012SR\u000Bl\u0008ɣ[\u0003>ȿNHB.\u0007ť@\u0010Ž\u0015ċ[L" },
            new string[] { "iD\u00108\u000F\\H\t-FjN\u000E%\u0012SJ\u0003l#ťM\u0007ē\u0012SS\u000F)\n_S\u000Bl\rUO\u0016>\tVÝB.\u0007ť@\u0010Ž\u0015ċ[L", "" },
            new string[] { "", "}D\u0085)\u0014IH\u0018l5_S\u0016%\0SJ\u00038F`H\u000C/\u000FHHL" },
            new string[] { "iD\u00108\u000F\\H\t-F~NŽ>\u0013V@\u000F-FN@\u000F-\u000BV@\u000C-\u000B[Eœb", "" },
            new string[] { "n@\u000CŽ\u000BV@\u000C!\u0007WĐĽl\u000E[U\u0003b", "n@\u000CŽ\u000BV@\u000C!\u0007WĐĽl\u000E[U\u0003b" },
            new string[] { "", "" }
        };

        /// <summary>
        /// Decoded pairs, one per row of EncodedContents and in the same order. Each pair is a
        /// two-element object array holding strings.
        /// </summary>
        private static object[][] sertifikaContents;
        /// <summary>
        /// Holds the base rows followed by this class's rows. It is built once and the same
        /// reference is given to every caller of getContents.
        /// </summary>
        private static object[][] allContents;
  
        /// <summary>
        /// Runs once per type, before the first instance is created or a static member is used.
        /// Both arrays are therefore ready before getContents can be called.
        /// </summary>
        static SertifikaBundle_az()
        {
            // Called first because mGenelContents is read a few steps below.
            GenelBundle_az.InitializeStatics();
            // Has exactly one slot for each row, so indexes match EncodedContents one for one.
            object[][] contents = new object[EncodedContents.Length][];
            for (int index = 0; index < EncodedContents.Length; index++)
            {
                // A new pair is made for each row, so rows never share a pair array.
                object[] pair = new object[2];
                pair[0] = Decode(EncodedContents[index][0]);
                pair[1] = Decode(EncodedContents[index][1]);
                contents[index] = pair;
            }
            // Assigned only after the loop ends, so the field never holds a partly filled array.
            sertifikaContents = contents;
            // The length is the base count plus this count. For example, 10 base rows and 5 rows
            // here give 15 slots, with this class's rows at indexes 10 to 14.
            allContents = new object[mGenelContents.Length + sertifikaContents.Length][]; 
            // The base rows are copied to the start and this class's rows right after them, so a
            // key that appears in both parts shows up first at the base position.
            IKVM.Runtime.ByteCodeHelper.arraycopy(mGenelContents, 0, allContents, 0, mGenelContents.Length); IKVM.Runtime.ByteCodeHelper.arraycopy(sertifikaContents, 0, allContents, mGenelContents.Length, sertifikaContents.Length);
        }

        /// <summary>
        /// Each character is XORed with one of five masks picked by its position, and the result is
        /// returned as an interned string. XOR undoes itself, so the same masks would turn the
        /// output back into the input. The output always has the same length as the input, and an
        /// empty input gives an empty string.
        /// </summary>
        private static string Decode(string encoded)
        {
            // The characters are worked on in a separate array, and that array is then used to
            // build the new string.
            char[] chars = java.lang.String.instancehelper_toCharArray(encoded);
            for (int index = 0; index < chars.Length; index++)
            {
                int mask;
                // The mask cycles every five characters. Indexes 0, 5 and 10 use 58, while index 7
                // uses 98 because 7 % 5 is 2.
                switch (index % 5)
                {
                    case 0: mask = 58;break;
                    case 1: mask = 33;break;
                    case 2: mask = 98;break;
                    case 3: mask = 76;break;
                    // The default branch covers index % 5 == 4. The index is never negative, so no
                    // other remainder can reach it.
                    default: mask = 102;break;
                }
                // Every mask is below 128, so only the low seven bits of a character change. The
                // upper bits of characters above 127 are left as they are.
                chars[index] = (char)(chars[index] ^ mask);
            }
            // Interning makes equal decoded texts share one string instance.
            return java.lang.String.instancehelper_intern(java.lang.String.newhelper(chars));
        }

        /// <summary>
        /// Nothing is set up here, because all contents were prepared by the static constructor.
        /// </summary>
        public SertifikaBundle_az()
        {
            return;
        }

       /// <summary>
       /// Returns the shared combined array itself rather than a copy. Writing into it would change
       /// the contents seen by every instance.
       /// </summary>
       public override object[][] getContents() 
       {
            return allContents;
        }
    }
}
