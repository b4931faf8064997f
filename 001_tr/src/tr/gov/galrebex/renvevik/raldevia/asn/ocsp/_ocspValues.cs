/*
 * Holds the object identifiers used for OCSP as arrays of integer arcs, one array per identifier,
 * written in the same order as the dotted form. The static constructor fills the private fields
 * once, before any member of the class is first used. Each public property then hands out its
 * field. Every read of a property returns the same array instance rather than a copy, so changing
 * an element would change that identifier for all callers.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;
using ikvm.@internal;
using java.lang;
using java.lang.reflect;
using j = global::java;
namespace tr.gov.galrebex.renvevik.raldevia.asn.ocsp
{
    public class _ocspValues : java.lang.Object
    {
        /// <summary>
        /// Stores the arcs in dotted order, for example 1.3.6.1.5.5.7.3.9 as nine ints. This one
        /// sits under the 3 branch of the shared 1.3.6.1.5.5.7 prefix, unlike the nine 48.1
        /// identifiers below.
        /// </summary>
        internal static int[] OcspSigningOid;
    
        internal static int[] PkixOcspOid;
    
        /// <summary>
        /// This field and the seven after it have ten arcs each: the nine arcs of PkixOcspOid
        /// followed by one more, running from 1 here up to 8 for PkixOcspPrefSigAlgsOid.
        /// </summary>
        internal static int[] PkixOcspBasicOid;
    
        internal static int[] PkixOcspNonceOid;
    
        internal static int[] PkixOcspCrlOid;
    
        internal static int[] PkixOcspResponseOid;
    
        internal static int[] PkixOcspNocheckOid;
    
        internal static int[] PkixOcspArchiveCutoffOid;
    
        internal static int[] PkixOcspServiceLocatorOid;
    
        internal static int[] PkixOcspPrefSigAlgsOid;
    
        public static bool Initialized;

        /// <summary>
        /// The IKVM modifiers attribute makes Java code see this property as a public static final
        /// field. The getter returns the stored array itself, so callers must not write into it.
        /// </summary>
        [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final)]
        public static int[] id_kp_OCSPSigning
        {
            // The getter is hidden from Java code, which reaches the value only through the field
            // view above.
            [HideFromJava]
            get
            {
                return OcspSigningOid;
            }
        }
    
        [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final)]
        public static int[] id_pkix_ocsp
        {
            [HideFromJava]
            get
            {
                return PkixOcspOid;
            }
        }
    
        [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final)]
        public static int[] id_pkix_ocsp_basic
        {
            [HideFromJava]
            get
            {
                return PkixOcspBasicOid;
            }
        }
    
        [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final)]
        public static int[] id_pkix_ocsp_nonce
        {
            [HideFromJava]
            get
            {
                return PkixOcspNonceOid;
            }
        }
    
        [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final)]
        public static int[] id_pkix_ocsp_crl
        {
            [HideFromJava]
            get
            {
                return PkixOcspCrlOid;
            }
        }
    
        [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final)]
        public static int[] id_pkix_ocsp_response
        {
            [HideFromJava]
            get
            {
                return PkixOcspResponseOid;
            }
        }
    
        [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final)]
        public static int[] id_pkix_ocsp_nocheck
        {
            [HideFromJava]
            get
            {
                return PkixOcspNocheckOid;
            }
        }
    
        [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final)]
        public static int[] id_pkix_ocsp_archive_cutoff
        {
            [HideFromJava]
            get
            {
                return PkixOcspArchiveCutoffOid;
            }
        }
    
        [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final)]
        public static int[] id_pkix_ocsp_service_locator
        {
            [HideFromJava]
            get
            {
                return PkixOcspServiceLocatorOid;
            }
        }
    
        [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final)]
        public static int[] id_pkix_ocsp_pref_sig_algs
        {
            [HideFromJava]
            get
            {
                return PkixOcspPrefSigAlgsOid;
            }
        }
    
        /// <summary>
        /// Runs once, before any static member is first read, so no property returns null once the
        /// class is in use.
        /// </summary>
        static _ocspValues()
        {
            OcspSigningOid = new int[]{1, 3, 6, 1, 5, 5, 7, 3, 9};
            PkixOcspOid = new int[]{1, 3, 6, 1, 5, 5, 7, 48, 1};
            // Traced: PkixOcspOid {1,3,6,1,5,5,7,48,1} with one more arc, 1, gives
            // {1,3,6,1,5,5,7,48,1,1}. The next seven lines follow the same pattern with 2 through
            // 8.
            PkixOcspBasicOid = new int[]{1, 3, 6, 1, 5, 5, 7, 48, 1, 1};
            PkixOcspNonceOid = new int[]{1, 3, 6, 1, 5, 5, 7, 48, 1, 2};
            PkixOcspCrlOid = new int[]{1, 3, 6, 1, 5, 5, 7, 48, 1, 3};
            PkixOcspResponseOid = new int[]{1, 3, 6, 1, 5, 5, 7, 48, 1, 4};
            PkixOcspNocheckOid = new int[]{1, 3, 6, 1, 5, 5, 7, 48, 1, 5};
            PkixOcspArchiveCutoffOid = new int[]{1, 3, 6, 1, 5, 5, 7, 48, 1, 6};
            PkixOcspServiceLocatorOid = new int[]{1, 3, 6, 1, 5, 5, 7, 48, 1, 7};
            PkixOcspPrefSigAlgsOid = new int[]{1, 3, 6, 1, 5, 5, 7, 48, 1, 8};
        }
    }
}
