/*
 * Holds object identifier arcs as integer arrays, built once by the static constructor and exposed
 * through static get-only properties. Each arc extends the one before it by a single component:
 * id_pkip is id_pkix followed by 5, id_regCtrl adds 1, and id_regCtrl_protocolEncrKey adds 6. The
 * getters return the shared array itself, so a caller that writes into it changes the value every
 * later caller sees.
 */
using IKVM.Attributes;

namespace tr.gov.galrebex.renvevik.raldevia.asn.crmf
{

    public class _crmfValues : java.lang.Object
    {
        internal static int[] PkixArc;
        internal static int[] PkipArc;
        internal static int[] RegCtrlArc;
        internal static int[] RegCtrlEncrKeyArc;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public _crmfValues()
        {
        }

        static _crmfValues()
        {
            // Each longer arc repeats its prefix in full instead of copying PkixArc, so the four
            // arrays are independent and a change to one leaves the others intact.
            PkixArc = new int[] { 1, 3, 6, 1, 5, 5, 7 };
            PkipArc = new int[] { 1, 3, 6, 1, 5, 5, 7, 5 };
            RegCtrlArc = new int[] { 1, 3, 6, 1, 5, 5, 7, 5, 1 };
            RegCtrlEncrKeyArc = new int[] { 1, 3, 6, 1, 5, 5, 7, 5, 1, 6 };
        }

        [Modifiers(Modifiers.Static | Modifiers.Public | Modifiers.Final)]
        public static int[] id_pkix
        {
            [HideFromJava]
            get
            {
                return PkixArc;
            }

        }

        [Modifiers(Modifiers.Static | Modifiers.Public | Modifiers.Final)]
        public static int[] id_pkip
        {
            [HideFromJava]
            get
            {
                return PkipArc;
            }

        }

        [Modifiers(Modifiers.Static | Modifiers.Public | Modifiers.Final)]
        public static int[] id_regCtrl
        {
            [HideFromJava]
            get
            {
                return RegCtrlArc;
            }

        }

        [Modifiers(Modifiers.Static | Modifiers.Public | Modifiers.Final)]
        public static int[] id_regCtrl_protocolEncrKey
        {
            [HideFromJava]
            get
            {
                return RegCtrlEncrKeyArc;
            }

        }
    }
}
