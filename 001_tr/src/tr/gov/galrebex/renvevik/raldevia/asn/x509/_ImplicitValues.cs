using System;

namespace tr.gov.galrebex.renvevik.raldevia.asn.x509
{
    public class _ImplicitValues : java.lang.Object
    {
        
        /// <summary>
        /// The field is not readonly, so code in the same assembly can replace the array, and the
        /// matching property would then return the replacement.
        /// </summary>
        internal static int[] SubjectAltNameOid;
        
        /// <summary>
        /// Holds only the three-arc prefix 2.5.29. Appending one more arc gives each four-arc
        /// extension identifier here; for example, {2, 5, 29} plus 15 matches KeyUsageOid element
        /// for element, though the two arrays are separate objects and must be compared element by
        /// element, not by reference.
        /// </summary>
        internal static int[] CertExtensionArc;
        
        internal static int[] AuthorityKeyIdentifierOid;
        
        internal static int[] SubjectKeyIdentifierOid;
        
        internal static int[] KeyUsageOid;
        
        internal static int[] CertificatePoliciesOid;
        
        /// <summary>
        /// AnyPolicyOid is CertificatePoliciesOid with a fifth arc 0 appended, so a prefix test
        /// against CertificatePoliciesOid alone also matches it; an exact match needs equal length
        /// as well as equal arcs.
        /// </summary>
        internal static int[] AnyPolicyOid;
        
        internal static int[] PolicyMappingsOid;
        
        internal static int[] BasicConstraintsOid;
        
        internal static int[] ExtKeyUsageOid;
        
        /// <summary>
        /// Same shape as AnyPolicyOid: the four arcs of ExtKeyUsageOid followed by 0.
        /// </summary>
        internal static int[] AnyExtendedKeyUsageOid;
        
        /// <summary>
        /// ServerAuthOid through DvcsOid form a run sharing the eight arcs 1.3.6.1.5.5.7.3 and
        /// differing only in the last arc, which counts up from 1 to 10 in declaration order.
        /// </summary>
        internal static int[] ServerAuthOid;
        
        internal static int[] ClientAuthOid;
        
        internal static int[] CodeSigningOid;
        
        internal static int[] EmailProtectionOid;
        
        internal static int[] IpsecEndSystemOid;
        
        internal static int[] IpsecTunnelOid;
        
        internal static int[] IpsecUserOid;
        
        internal static int[] TimeStampingOid;
        
        internal static int[] OcspSigningOid;
        
        internal static int[] DvcsOid;
        
        internal static int[] CrlDistributionPointsOid;
        
        /// <summary>
        /// AuthorityInfoAccessOid and SubjectInfoAccessOid share the first seven arcs with the
        /// key-purpose run but carry 1 instead of 3 at the eighth, so they fall under a different
        /// branch despite having the same length.
        /// </summary>
        internal static int[] AuthorityInfoAccessOid;
        
        internal static int[] SubjectInfoAccessOid;
        
        internal static int[] CrlNumberOid;
        
        internal static int[] CrlReasonsOid;
        
        internal static int[] SubjectDirectoryAttributesOid;
        
        /// <summary>
        /// Uses the 2.5.4 prefix rather than 2.5.29, so it is not a child of CertExtensionArc even
        /// though it also has four arcs.
        /// </summary>
        internal static int[] RoleAttributeOid;
        
        /// <summary>
        /// The nine arcs of WinCertTemplateOid are the exact prefix of SmartCardLogonOid and
        /// WinUpnOid, which add a tenth arc of 2 and 3; WinOtherNameForDcOid shares only the first
        /// seven.
        /// </summary>
        internal static int[] WinCertTemplateOid;
        
        internal static int[] SmartCardLogonOid;
        
        internal static int[] WinUpnOid;
        
        internal static int[] WinOtherNameForDcOid;
        
        /// <summary>
        /// Seven arcs; it shares the first five with the 1.3.6.1.5.5.7 identifiers, then diverges
        /// at the sixth (2 rather than 5).
        /// </summary>
        internal static int[] PkinitSanOid;
        
        internal static int[] NameConstraintsOid;
        
        internal static int[] PolicyConstraintsOid;
        
        internal static int[] InhibitAnyPolicyOid;
        
        internal static int[] FreshestCrlOid;
        
        internal static int[] DeltaCrlIndicatorOid;
        
        internal static int[] IssuingDistributionPointOid;
        
        internal static int[] IssuerAltNameOid;
        
        internal static int[] HoldInstructionCodeOid;
        
        /// <summary>
        /// Five-arc parent of the next three fields, which append 1, 2 and 3 respectively.
        /// </summary>
        internal static int[] HoldInstructionOid;
        
        internal static int[] HoldInstructionNoneOid;
        
        internal static int[] HoldInstructionCallIssuerOid;
        
        internal static int[] HoldInstructionRejectOid;
        
        internal static int[] InvalidityDateOid;
        
        internal static int[] CertificateIssuerOid;
        
        /// <summary>
        /// The body is empty, and the static constructor has already assigned every array, so the
        /// call adds nothing. Because this is a static method of a class with an explicit static
        /// constructor, calling it does make that constructor run first if it has not yet.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        public static void InitOids()
        {
        }
        
        /// <summary>
        /// Does nothing beyond the java.lang.Object base; instances carry no state, since every
        /// other member is static.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public _ImplicitValues()
        {
        }
        
        /// <summary>
        /// Assigns all 47 fields in one pass, each to a newly allocated array, so no two fields
        /// share an instance even where their contents overlap. The runtime runs this once,
        /// thread-safely, before the first static member access or construction.
        /// </summary>
        static _ImplicitValues()
        {
            // Order matters: arcs are read left to right from the root, so {2, 5, 29, 17} and {17,
            // 29, 5, 2} name different identifiers.
            SubjectAltNameOid = new int[]{
                    2, 
                    5, 
                    29, 
                    17
                };
            // Filled second, yet nothing depends on assignment order, because no initializer here
            // reads another field.
            CertExtensionArc = new int[]{
                    2, 
                    5, 
                    29
                };
            AuthorityKeyIdentifierOid = new int[]{
                    2, 
                    5, 
                    29, 
                    35
                };
            SubjectKeyIdentifierOid = new int[]{
                    2, 
                    5, 
                    29, 
                    14
                };
            KeyUsageOid = new int[]{
                    2, 
                    5, 
                    29, 
                    15
                };
            CertificatePoliciesOid = new int[]{
                    2, 
                    5, 
                    29, 
                    32
                };
            // Built independently of CertificatePoliciesOid rather than copied from it, so
            // changing the elements of one array leaves the other intact.
            AnyPolicyOid = new int[]{
                    2, 
                    5, 
                    29, 
                    32, 
                    0
                };
            PolicyMappingsOid = new int[]{
                    2, 
                    5, 
                    29, 
                    33
                };
            BasicConstraintsOid = new int[]{
                    2, 
                    5, 
                    29, 
                    19
                };
            ExtKeyUsageOid = new int[]{
                    2, 
                    5, 
                    29, 
                    37
                };
            AnyExtendedKeyUsageOid = new int[]{
                    2, 
                    5, 
                    29, 
                    37, 
                    0
                };
            // A BER encoder would fold the leading arcs 1 and 3 into one byte, 40*1+3 = 43, and
            // write the remaining arcs, all below 128, one byte each. That gives 8 content bytes
            // for these 9 arcs.
            ServerAuthOid = new int[]{
                    1, 
                    3, 
                    6, 
                    1, 
                    5, 
                    5, 
                    7, 
                    3, 
                    1
                };
            ClientAuthOid = new int[]{
                    1, 
                    3, 
                    6, 
                    1, 
                    5, 
                    5, 
                    7, 
                    3, 
                    2
                };
            CodeSigningOid = new int[]{
                    1, 
                    3, 
                    6, 
                    1, 
                    5, 
                    5, 
                    7, 
                    3, 
                    3
                };
            EmailProtectionOid = new int[]{
                    1, 
                    3, 
                    6, 
                    1, 
                    5, 
                    5, 
                    7, 
                    3, 
                    4
                };
            IpsecEndSystemOid = new int[]{
                    1, 
                    3, 
                    6, 
                    1, 
                    5, 
                    5, 
                    7, 
                    3, 
                    5
                };
            IpsecTunnelOid = new int[]{
                    1, 
                    3, 
                    6, 
                    1, 
                    5, 
                    5, 
                    7, 
                    3, 
                    6
                };
            IpsecUserOid = new int[]{
                    1, 
                    3, 
                    6, 
                    1, 
                    5, 
                    5, 
                    7, 
                    3, 
                    7
                };
            TimeStampingOid = new int[]{
                    1, 
                    3, 
                    6, 
                    1, 
                    5, 
                    5, 
                    7, 
                    3, 
                    8
                };
            OcspSigningOid = new int[]{
                    1, 
                    3, 
                    6, 
                    1, 
                    5, 
                    5, 
                    7, 
                    3, 
                    9
                };
            // The last arc, 10, still fits in one encoded byte; only arcs of 128 or more need
            // several.
            DvcsOid = new int[]{
                    1, 
                    3, 
                    6, 
                    1, 
                    5, 
                    5, 
                    7, 
                    3, 
                    10
                };
            // Declaration order interleaves prefixes: this 2.5.29 identifier sits between the
            // key-purpose arrays and the info-access pair, so position says nothing about
            // grouping.
            CrlDistributionPointsOid = new int[]{
                    2, 
                    5, 
                    29, 
                    31
                };
            AuthorityInfoAccessOid = new int[]{
                    1, 
                    3, 
                    6, 
                    1, 
                    5, 
                    5, 
                    7, 
                    1, 
                    1
                };
            SubjectInfoAccessOid = new int[]{
                    1, 
                    3, 
                    6, 
                    1, 
                    5, 
                    5, 
                    7, 
                    1, 
                    11
                };
            CrlNumberOid = new int[]{
                    2, 
                    5, 
                    29, 
                    20
                };
            CrlReasonsOid = new int[]{
                    2, 
                    5, 
                    29, 
                    21
                };
            SubjectDirectoryAttributesOid = new int[]{
                    2, 
                    5, 
                    29, 
                    9
                };
            // A BER encoder would start this one with 40*2+5 = 85, the same first byte as the
            // 2.5.29 arrays, and diverge at the next byte (4 versus 29).
            RoleAttributeOid = new int[]{
                    2, 
                    5, 
                    4, 
                    72
                };
            // Arc 311 is above 127, so a BER encoder must split it into base-128 groups: 311 =
            // 2*128 + 55 is written as 0x82 then 0x37, with the high bit set on every byte but the
            // last.
            WinCertTemplateOid = new int[]{
                    1, 
                    3, 
                    6, 
                    1, 
                    4, 
                    1, 
                    311, 
                    20, 
                    2
                };
            // Same nine arcs as WinCertTemplateOid, followed by 2.
            SmartCardLogonOid = new int[]{
                    1, 
                    3, 
                    6, 
                    1, 
                    4, 
                    1, 
                    311, 
                    20, 
                    2, 
                    2
                };
            // Same nine arcs as WinCertTemplateOid, followed by 3, so it and SmartCardLogonOid
            // differ only in the final element.
            WinUpnOid = new int[]{
                    1, 
                    3, 
                    6, 
                    1, 
                    4, 
                    1, 
                    311, 
                    20, 
                    2, 
                    3
                };
            // Leaves the 311 subtree at the eighth arc with 25 instead of 20.
            WinOtherNameForDcOid = new int[]{
                    1, 
                    3, 
                    6, 
                    1, 
                    4, 
                    1, 
                    311, 
                    25, 
                    1
                };
            // At seven arcs it is shorter than the key-purpose arrays, so a length check alone
            // already tells them apart.
            PkinitSanOid = new int[]{
                    1, 
                    3, 
                    6, 
                    1, 
                    5, 
                    2, 
                    2
                };
            // Back to the 2.5.29 prefix; the 2.5.29 arrays from here to the end differ from each
            // other only in their fourth element.
            NameConstraintsOid = new int[]{
                    2, 
                    5, 
                    29, 
                    30
                };
            PolicyConstraintsOid = new int[]{
                    2, 
                    5, 
                    29, 
                    36
                };
            // 54 is the largest fourth arc among the 2.5.29 arrays, still under 128 and so one
            // encoded byte.
            InhibitAnyPolicyOid = new int[]{
                    2, 
                    5, 
                    29, 
                    54
                };
            FreshestCrlOid = new int[]{
                    2, 
                    5, 
                    29, 
                    46
                };
            DeltaCrlIndicatorOid = new int[]{
                    2, 
                    5, 
                    29, 
                    27
                };
            IssuingDistributionPointOid = new int[]{
                    2, 
                    5, 
                    29, 
                    28
                };
            IssuerAltNameOid = new int[]{
                    2, 
                    5, 
                    29, 
                    18
                };
            HoldInstructionCodeOid = new int[]{
                    2, 
                    5, 
                    29, 
                    23
                };
            // Arcs 840 and 10040 both need multi-byte BER forms: 840 = 6*128 + 72 gives 0x86 0x48,
            // and 10040 = 78*128 + 56 gives 0xCE 0x38.
            HoldInstructionOid = new int[]{
                    1, 
                    2, 
                    840, 
                    10040, 
                    2
                };
            // HoldInstructionOid plus 1; the next two arrays append 2 and 3 instead.
            HoldInstructionNoneOid = new int[]{
                    1, 
                    2, 
                    840, 
                    10040, 
                    2, 
                    1
                };
            HoldInstructionCallIssuerOid = new int[]{
                    1, 
                    2, 
                    840, 
                    10040, 
                    2, 
                    2
                };
            HoldInstructionRejectOid = new int[]{
                    1, 
                    2, 
                    840, 
                    10040, 
                    2, 
                    3
                };
            // Resumes the 2.5.29 family after the four hold-instruction arrays under
            // 1.2.840.10040.
            InvalidityDateOid = new int[]{
                    2, 
                    5, 
                    29, 
                    24
                };
            // Last assignment; once it runs, every field holds a non-null array.
            CertificateIssuerOid = new int[]{
                    2, 
                    5, 
                    29, 
                    29
                };
        }
        
        /// <summary>
        /// The IKVM modifiers attribute records public static final for the Java-side view. Only a
        /// getter is defined, so callers cannot reassign through this name, though the array
        /// elements stay writable.
        /// </summary>
        [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final)]
        public static int[] id_ce_subjectAltName
        {
            // HideFromJava marks the getter so IKVM does not expose it as a Java method of its
            // own.
            [IKVM.Attributes.HideFromJavaAttribute]
            get
            {
                // Returns the stored array itself, not a copy, so every caller gets the same
                // instance. Any write to its elements is seen by all later readers of this
                // property and of SubjectAltNameOid.
                return SubjectAltNameOid;
            }
        }
        
        [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final)]
        public static int[] id_ce
        {
            [IKVM.Attributes.HideFromJavaAttribute]
            get
            {
                // id_ce exposes only the prefix {2, 5, 29}; a child identifier has to go in a new
                // array of length 4, since this one has fixed length 3 and is shared.
                return CertExtensionArc;
            }
        }
        
        [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final)]
        public static int[] id_ce_authorityKeyIdentifier
        {
            [IKVM.Attributes.HideFromJavaAttribute]
            get
            {
                return AuthorityKeyIdentifierOid;
            }
        }
        
        [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final)]
        public static int[] id_ce_subjectKeyIdentifier
        {
            [IKVM.Attributes.HideFromJavaAttribute]
            get
            {
                return SubjectKeyIdentifierOid;
            }
        }
        
        [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final)]
        public static int[] id_ce_keyUsage
        {
            [IKVM.Attributes.HideFromJavaAttribute]
            get
            {
                return KeyUsageOid;
            }
        }
        
        [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final)]
        public static int[] id_ce_certificatePolicies
        {
            [IKVM.Attributes.HideFromJavaAttribute]
            get
            {
                return CertificatePoliciesOid;
            }
        }
        
        [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final)]
        public static int[] anyPolicy
        {
            [IKVM.Attributes.HideFromJavaAttribute]
            get
            {
                // Returns five elements; a prefix check against id_ce_certificatePolicies also
                // matches it, so exact comparison needs the lengths too.
                return AnyPolicyOid;
            }
        }
        
        [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final)]
        public static int[] id_ce_policyMappings
        {
            [IKVM.Attributes.HideFromJavaAttribute]
            get
            {
                return PolicyMappingsOid;
            }
        }
        
        [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final)]
        public static int[] id_ce_basicConstraints
        {
            [IKVM.Attributes.HideFromJavaAttribute]
            get
            {
                return BasicConstraintsOid;
            }
        }
        
        [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final)]
        public static int[] id_ce_extKeyUsage
        {
            [IKVM.Attributes.HideFromJavaAttribute]
            get
            {
                return ExtKeyUsageOid;
            }
        }
        
        [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final)]
        public static int[] anyExtendedKeyUsage
        {
            [IKVM.Attributes.HideFromJavaAttribute]
            get
            {
                // Returns the five-arc AnyExtendedKeyUsageOid, whose first four elements equal
                // those returned by id_ce_extKeyUsage.
                return AnyExtendedKeyUsageOid;
            }
        }
        
        [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final)]
        public static int[] id_kp_serverAuth
        {
            [IKVM.Attributes.HideFromJavaAttribute]
            get
            {
                return ServerAuthOid;
            }
        }
        
        [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final)]
        public static int[] id_kp_clientAuth
        {
            [IKVM.Attributes.HideFromJavaAttribute]
            get
            {
                return ClientAuthOid;
            }
        }
        
        [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final)]
        public static int[] id_kp_codeSigning
        {
            [IKVM.Attributes.HideFromJavaAttribute]
            get
            {
                return CodeSigningOid;
            }
        }
        
        [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final)]
        public static int[] id_kp_emailProtection
        {
            [IKVM.Attributes.HideFromJavaAttribute]
            get
            {
                return EmailProtectionOid;
            }
        }
        
        [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final)]
        public static int[] id_kp_ipsecEndSystem
        {
            [IKVM.Attributes.HideFromJavaAttribute]
            get
            {
                return IpsecEndSystemOid;
            }
        }
        
        [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final)]
        public static int[] id_kp_ipsecTunnel
        {
            [IKVM.Attributes.HideFromJavaAttribute]
            get
            {
                return IpsecTunnelOid;
            }
        }
        
        [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final)]
        public static int[] id_kp_ipsecUser
        {
            [IKVM.Attributes.HideFromJavaAttribute]
            get
            {
                return IpsecUserOid;
            }
        }
        
        [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final)]
        public static int[] id_kp_timeStamping
        {
            [IKVM.Attributes.HideFromJavaAttribute]
            get
            {
                return TimeStampingOid;
            }
        }
        
        /// <summary>
        /// Property names keep their own casing (id_kp_OCSPSigning) while the field is
        /// OcspSigningOid; both refer to the one array.
        /// </summary>
        [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final)]
        public static int[] id_kp_OCSPSigning
        {
            [IKVM.Attributes.HideFromJavaAttribute]
            get
            {
                return OcspSigningOid;
            }
        }
        
        [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final)]
        public static int[] id_kp_dvcs
        {
            [IKVM.Attributes.HideFromJavaAttribute]
            get
            {
                return DvcsOid;
            }
        }
        
        [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final)]
        public static int[] id_ce_cRLDistributionPoints
        {
            [IKVM.Attributes.HideFromJavaAttribute]
            get
            {
                return CrlDistributionPointsOid;
            }
        }
        
        [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final)]
        public static int[] id_pe_authorityInfoAccess
        {
            [IKVM.Attributes.HideFromJavaAttribute]
            get
            {
                // The id_pe_ properties return arrays with 1 at the eighth arc, unlike the id_kp_
                // properties, whose arrays carry 3 there.
                return AuthorityInfoAccessOid;
            }
        }
        
        [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final)]
        public static int[] id_pe_subjectInfoAccess
        {
            [IKVM.Attributes.HideFromJavaAttribute]
            get
            {
                return SubjectInfoAccessOid;
            }
        }
        
        [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final)]
        public static int[] id_ce_cRLNumber
        {
            [IKVM.Attributes.HideFromJavaAttribute]
            get
            {
                return CrlNumberOid;
            }
        }
        
        [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final)]
        public static int[] id_ce_cRLReasons
        {
            [IKVM.Attributes.HideFromJavaAttribute]
            get
            {
                return CrlReasonsOid;
            }
        }
        
        [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final)]
        public static int[] id_ce_subjectDirectoryAttributes
        {
            [IKVM.Attributes.HideFromJavaAttribute]
            get
            {
                return SubjectDirectoryAttributesOid;
            }
        }
        
        [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final)]
        public static int[] id_at_role
        {
            [IKVM.Attributes.HideFromJavaAttribute]
            get
            {
                // id_at_role returns the 2.5.4 array, the only four-arc value here not under
                // 2.5.29.
                return RoleAttributeOid;
            }
        }
        
        [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final)]
        public static int[] id_win_certTemplate
        {
            [IKVM.Attributes.HideFromJavaAttribute]
            get
            {
                return WinCertTemplateOid;
            }
        }
        
        [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final)]
        public static int[] id_ms_smartCardLogon
        {
            [IKVM.Attributes.HideFromJavaAttribute]
            get
            {
                // Ten elements; with id_win_upn, these are the longest arrays in the class.
                return SmartCardLogonOid;
            }
        }
        
        [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final)]
        public static int[] id_win_upn
        {
            [IKVM.Attributes.HideFromJavaAttribute]
            get
            {
                return WinUpnOid;
            }
        }
        
        [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final)]
        public static int[] id_win_otherNameforDC
        {
            [IKVM.Attributes.HideFromJavaAttribute]
            get
            {
                return WinOtherNameForDcOid;
            }
        }
        
        [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final)]
        public static int[] id_pkinit_san
        {
            [IKVM.Attributes.HideFromJavaAttribute]
            get
            {
                // Seven elements, 1.3.6.1.5.2.2.
                return PkinitSanOid;
            }
        }
        
        [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final)]
        public static int[] id_ce_nameConstraints
        {
            [IKVM.Attributes.HideFromJavaAttribute]
            get
            {
                return NameConstraintsOid;
            }
        }
        
        [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final)]
        public static int[] id_ce_policyConstraints
        {
            [IKVM.Attributes.HideFromJavaAttribute]
            get
            {
                return PolicyConstraintsOid;
            }
        }
        
        [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final)]
        public static int[] id_ce_inhibitAnyPolicy
        {
            [IKVM.Attributes.HideFromJavaAttribute]
            get
            {
                return InhibitAnyPolicyOid;
            }
        }
        
        [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final)]
        public static int[] id_ce_freshestCRL
        {
            [IKVM.Attributes.HideFromJavaAttribute]
            get
            {
                return FreshestCrlOid;
            }
        }
        
        [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final)]
        public static int[] id_ce_deltaCRLIndicator
        {
            [IKVM.Attributes.HideFromJavaAttribute]
            get
            {
                return DeltaCrlIndicatorOid;
            }
        }
        
        [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final)]
        public static int[] id_ce_issuingDistributionPoint
        {
            [IKVM.Attributes.HideFromJavaAttribute]
            get
            {
                return IssuingDistributionPointOid;
            }
        }
        
        [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final)]
        public static int[] id_ce_issuerAltName
        {
            [IKVM.Attributes.HideFromJavaAttribute]
            get
            {
                return IssuerAltNameOid;
            }
        }
        
        [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final)]
        public static int[] id_ce_holdInstructionCode
        {
            [IKVM.Attributes.HideFromJavaAttribute]
            get
            {
                return HoldInstructionCodeOid;
            }
        }
        
        [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final)]
        public static int[] holdInstruction
        {
            [IKVM.Attributes.HideFromJavaAttribute]
            get
            {
                // holdInstruction has no id_ prefix in its name but returns the five-arc parent of
                // the three id_holdinstruction_ arrays.
                return HoldInstructionOid;
            }
        }
        
        [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final)]
        public static int[] id_holdinstruction_none
        {
            [IKVM.Attributes.HideFromJavaAttribute]
            get
            {
                return HoldInstructionNoneOid;
            }
        }
        
        [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final)]
        public static int[] id_holdinstruction_callissuer
        {
            [IKVM.Attributes.HideFromJavaAttribute]
            get
            {
                return HoldInstructionCallIssuerOid;
            }
        }
        
        [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final)]
        public static int[] id_holdinstruction_reject
        {
            [IKVM.Attributes.HideFromJavaAttribute]
            get
            {
                return HoldInstructionRejectOid;
            }
        }
        
        [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final)]
        public static int[] id_ce_invalidityDate
        {
            [IKVM.Attributes.HideFromJavaAttribute]
            get
            {
                return InvalidityDateOid;
            }
        }
        
        [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final)]
        public static int[] id_ce_certificateIssuer
        {
            [IKVM.Attributes.HideFromJavaAttribute]
            get
            {
                // Like every getter above, a plain return of the static field: reading it
                // allocates nothing and yields the array the static constructor stored, unless
                // that field was reassigned.
                return CertificateIssuerOid;
            }
        }
    }
}
