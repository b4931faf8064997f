/*
 * Holds fixed object identifier arcs for PKIX qualified certificates as integer arrays, one number
 * per arc, and exposes each one through a read-only static property. The static constructor fills
 * every field once, before any static member is first used, and each getter then returns its
 * field. Each child identifier repeats its parent's full arc sequence and adds one final arc.
 */
using IKVM.Attributes;
using java.lang;

namespace tr.gov.galrebex.renvevik.raldevia.asn.PKIXqualified {
    public class _PKIXqualifiedValues : Object {
        
        internal static int[] PdaOid;
        internal static int[] QcsOid;
        internal static int[] PdaDateOfBirthOid;
        internal static int[] PdaPlaceOfBirthOid;
        internal static int[] PdaGenderOid;
        internal static int[] PdaCountryOfCitizenshipOid;
        internal static int[] PdaCountryOfResidenceOid;
        internal static int[] PeBiometricInfoOid;
        internal static int[] PeQcStatementsOid;
        internal static int[] QcsPkixQCSyntaxV1Oid;
        internal static int[] QcsPkixQCSyntaxV2Oid;

        /// <summary>
        /// The body is empty. The class declares an explicit static constructor, so calling this
        /// static method makes the runtime run that constructor first if it has not yet run.
        /// Callers can use this to have the arrays filled before they are needed.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        public static void InitializeEmpty() {}

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public _PKIXqualifiedValues() {
        }
        
        /// <summary>
        /// Sets all eleven fields. The nine properties below it read these fields, so they never
        /// see the fields before this constructor has run.
        /// </summary>
        static _PKIXqualifiedValues() { 
            // 1.3.6.1.5.5.7 is the PKIX arc. Adding 9 gives the personal data attribute base, and
            // adding 11 on the next line gives the qualified certificate statement base.
            PdaOid = new[] {1, 3, 6, 1, 5, 5, 7, 9}; 
            QcsOid = new[] {1, 3, 6, 1, 5, 5, 7, 11}; 
            // The five personal data attributes are the id_pda base plus a final arc from 1 to 5.
            // For example, date of birth is {1,3,6,1,5,5,7,9} followed by 1.
            PdaDateOfBirthOid = new[] {1, 3, 6, 1, 5, 5, 7, 9, 1}; 
            PdaPlaceOfBirthOid = new[] {1, 3, 6, 1, 5, 5, 7, 9, 2}; 
            PdaGenderOid = new[] {1, 3, 6, 1, 5, 5, 7, 9, 3}; 
            PdaCountryOfCitizenshipOid = new[] {1, 3, 6, 1, 5, 5, 7, 9, 4}; 
            PdaCountryOfResidenceOid = new[] {1, 3, 6, 1, 5, 5, 7, 9, 5}; 
            // These two sit under the extension arc 1.3.6.1.5.5.7.1 rather than under the id_pda
            // or id_qcs bases.
            PeBiometricInfoOid = new[] {1, 3, 6, 1, 5, 5, 7, 1, 2}; 
            PeQcStatementsOid = new[] {1, 3, 6, 1, 5, 5, 7, 1, 3}; 
            // The two syntax versions differ only in their final arc under the id_qcs base: 1
            // versus 2.
            QcsPkixQCSyntaxV1Oid = new[] {1, 3, 6, 1, 5, 5, 7, 11, 1}; 
            QcsPkixQCSyntaxV2Oid = new[] {1, 3, 6, 1, 5, 5, 7, 11, 2}; 
        }


        /// <summary>
        /// The Modifiers attribute presents this property to Java code as a public static final
        /// field. HideFromJava on the getter keeps the accessor method itself out of that view.
        /// </summary>
        [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
        public static int[] id_pda
        {
            [HideFromJava]
            get
            {
                return _PKIXqualifiedValues.PdaOid;
            }
        }

        [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
        public static int[] id_qcs
        {
            [HideFromJava]
            get
            {
                return _PKIXqualifiedValues.QcsOid;
            }
        }

        [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
        public static int[] id_pda_dateOfBirth
        {
            [HideFromJava]
            get
            {
                return _PKIXqualifiedValues.PdaDateOfBirthOid;
            }
        }

        [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
        public static int[] id_pda_placeOfBirth
        {
            [HideFromJava]
            get
            {
                return _PKIXqualifiedValues.PdaPlaceOfBirthOid;
            }
        }

        [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
        public static int[] id_pda_gender
        {
            [HideFromJava]
            get
            {
                return _PKIXqualifiedValues.PdaGenderOid;
            }
        }

        [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
        public static int[] id_pda_countryOfCitizenship
        {
            [HideFromJava]
            get
            {
                return _PKIXqualifiedValues.PdaCountryOfCitizenshipOid;
            }
        }

        [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
        public static int[] id_pda_countryOfResidence
        {
            [HideFromJava]
            get
            {
                return _PKIXqualifiedValues.PdaCountryOfResidenceOid;
            }
        }

        [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
        public static int[] id_pe_biometricInfo
        {
            [HideFromJava]
            get
            {
                return _PKIXqualifiedValues.PeBiometricInfoOid;
            }
        }

        [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
        public static int[] id_pe_qcStatements
        {
            [HideFromJava]
            get
            {
                return _PKIXqualifiedValues.PeQcStatementsOid;
            }
        }

        [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
        public static int[] id_qcs_pkixQCSyntax_v1
        {
            [HideFromJava]
            get
            {
                return _PKIXqualifiedValues.QcsPkixQCSyntaxV1Oid;
            }
        }

        [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
        public static int[] id_qcs_pkixQCSyntax_v2
        {
            [HideFromJava]
            get
            {
                // Like every getter here, it returns the field as the static constructor set it.
                return _PKIXqualifiedValues.QcsPkixQCSyntaxV2Oid;
            }
        }
    }
}
