/*
 * Holds PKCS #9 object identifiers, plus a few identifiers from other roots, as int arrays in
 * which each element is one OID component in order. The static constructor builds every array once
 * and stores it in an internal field. A public static read-only property then returns that field,
 * so code in this assembly can read the fields directly while outside callers go through the
 * properties. A set of long constants gives length bounds, each 255. Nothing is computed at run
 * time beyond building these fixed tables.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;

namespace tr.gov.galrebex.renvevik.raldevia.asn.Pkcs9
{
    /// <summary>
    /// Derives from java.lang.Object to fit the IKVM Java object model. Every value lives in static
    /// members, so instances carry no data of their own.
    /// </summary>
    public class _pkcs9Values : java.lang.Object
    {
        /// <summary>
        /// Upper bounds, each 255, for the lengths of the string-valued items named by each
        /// constant. Because these are const, the compiler copies the values into calling code, so
        /// another assembly sees a change only after it is rebuilt. They are declared long, so
        /// comparing one with an int length widens the int first.
        /// </summary>
        public const long pkcs_9_ub_pkcs9String = 255L;
        public const long pkcs_9_ub_emailAddress = 255L;
        public const long pkcs_9_ub_unstructuredName = 255L;
        public const long pkcs_9_ub_unstructuredAddress = 255L;
        public const long pkcs_9_ub_challengePassword = 255L;
        public const long pkcs_9_ub_friendlyName = 255L;
        public const long pkcs_9_ub_signingDescription = 255L;
        public const long pkcs_9_ub_match = 255L;
        /// <summary>
        /// Base arc 1.2.840.113549.1.9 has six components. Most arrays below repeat these six and
        /// add one or two more. The exceptions are userPkcs12Oid and the ietfAt group.
        /// </summary>
        internal static int[] pkcs9Oid;
        /// <summary>
        /// Sub-arcs that sit directly below the base: mo adds 0, oc adds 24, at adds 25, sx adds 26
        /// and mr adds 27. The eight-component OIDs further down extend the oc, at, sx and mr
        /// arrays by one more component.
        /// </summary>
        internal static int[] pkcs9MoOid;
        internal static int[] pkcs9OcOid;
        internal static int[] pkcs9AtOid;
        internal static int[] pkcs9SxOid;
        internal static int[] pkcs9MrOid;
        /// <summary>
        /// Children of the oc arc: each is pkcs9OcOid with one component appended, 1 or 2.
        /// </summary>
        internal static int[] pkcs9OcPkcsEntityOid;
        internal static int[] pkcs9OcNaturalPersonOid;
        /// <summary>
        /// Most attribute identifiers from here add one component straight to the base arc, not to
        /// the at arc. For example, emailAddressOid is base plus 1, giving 1.2.840.113549.1.9.1,
        /// and it has seven components rather than eight.
        /// </summary>
        internal static int[] emailAddressOid;
        internal static int[] unstructuredNameOid;
        internal static int[] contentTypeOid;
        internal static int[] messageDigestOid;
        internal static int[] signingTimeOid;
        internal static int[] counterSignatureOid;
        internal static int[] challengePasswordOid;
        internal static int[] unstructuredAddressOid;
        internal static int[] extendedCertificateAttributesOid;
        internal static int[] signingDescriptionOid;
        internal static int[] extensionRequestOid;
        internal static int[] smimeCapabilitiesOid;
        internal static int[] friendlyNameOid;
        internal static int[] localKeyIdOid;
        /// <summary>
        /// Built from root 2.16.840 instead of the PKCS #9 base. A prefix comparison against
        /// pkcs9Oid therefore does not match it, even though its property carries the pkcs_9_at_
        /// prefix.
        /// </summary>
        internal static int[] userPkcs12Oid;
        internal static int[] pkcs15TokenOid;
        internal static int[] encryptedPrivateKeyInfoOid;
        internal static int[] randomNonceOid;
        internal static int[] sequenceNumberOid;
        internal static int[] pkcs7PduOid;
        /// <summary>
        /// IETF root 1.3.6.1.5.5.7.9. The five fields after it each append one component, 1 to 5,
        /// to this root.
        /// </summary>
        internal static int[] ietfAtOid;
        internal static int[] dateOfBirthOid;
        internal static int[] placeOfBirthOid;
        internal static int[] genderOid;
        internal static int[] countryOfCitizenshipOid;
        internal static int[] countryOfResidenceOid;
        /// <summary>
        /// Children of the sx arc (26) and the mr arc (27), each eight components long.
        /// </summary>
        internal static int[] pkcs9StringOid;
        internal static int[] sxSigningTimeOid;
        internal static int[] caseIgnoreMatchOid;
        internal static int[] signingTimeMatchOid;
        /// <summary>
        /// One component below the base, like the attribute OIDs: 16, 22 and 23 respectively.
        /// </summary>
        internal static int[] smimeOid;
        internal static int[] certTypesOid;
        internal static int[] crlTypesOid;
        public static bool Initialized;

        /// <summary>
        /// Has an empty body. Because the class declares a static constructor, the runtime runs
        /// that constructor before the first call to any static member. Calling this method is
        /// therefore enough to make sure every OID array has been built.
        /// </summary>
        [SpecialName, MethodImpl(MethodImplOptions.NoInlining)]
        public static void InitializeStatics()
        {
        }

        /// <summary>
        /// Keeps the class instantiable. Creating an instance also triggers the static constructor
        /// if it has not run yet.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public _pkcs9Values()
        {
        }

        /// <summary>
        /// Runs once, before first use of the type. The order of the assignments does not matter,
        /// because each array is a fresh literal and none refers to another. Parent and child
        /// arrays therefore share no storage: pkcs9OcPkcsEntityOid repeats all seven components of
        /// pkcs9OcOid in its own array and appends 1.
        /// </summary>
        static _pkcs9Values()
        {
            pkcs9Oid = new int[] { 1, 2, 840, 113549, 1, 9 };
            pkcs9MoOid = new int[] { 1, 2, 840, 113549, 1, 9, 0 };
            pkcs9OcOid = new int[] { 1, 2, 840, 113549, 1, 9, 24 };
            pkcs9AtOid = new int[] { 1, 2, 840, 113549, 1, 9, 25 };
            pkcs9SxOid = new int[] { 1, 2, 840, 113549, 1, 9, 26 };
            pkcs9MrOid = new int[] { 1, 2, 840, 113549, 1, 9, 27 };
            // Arc 24 followed by 1 and then 2, giving 1.2.840.113549.1.9.24.1 and
            // 1.2.840.113549.1.9.24.2.
            pkcs9OcPkcsEntityOid = new int[] { 1, 2, 840, 113549, 1, 9, 24, 1 };
            pkcs9OcNaturalPersonOid = new int[] { 1, 2, 840, 113549, 1, 9, 24, 2 };
            // Components 1 to 9 follow the base in order, then 13, 14, 15, 20 and 21. The numbers
            // in between are not used by any field here.
            emailAddressOid = new int[] { 1, 2, 840, 113549, 1, 9, 1 };
            unstructuredNameOid = new int[] { 1, 2, 840, 113549, 1, 9, 2 };
            contentTypeOid = new int[] { 1, 2, 840, 113549, 1, 9, 3 };
            messageDigestOid = new int[] { 1, 2, 840, 113549, 1, 9, 4 };
            signingTimeOid = new int[] { 1, 2, 840, 113549, 1, 9, 5 };
            counterSignatureOid = new int[] { 1, 2, 840, 113549, 1, 9, 6 };
            challengePasswordOid = new int[] { 1, 2, 840, 113549, 1, 9, 7 };
            unstructuredAddressOid = new int[] { 1, 2, 840, 113549, 1, 9, 8 };
            extendedCertificateAttributesOid = new int[] { 1, 2, 840, 113549, 1, 9, 9 };
            signingDescriptionOid = new int[] { 1, 2, 840, 113549, 1, 9, 13 };
            extensionRequestOid = new int[] { 1, 2, 840, 113549, 1, 9, 14 };
            smimeCapabilitiesOid = new int[] { 1, 2, 840, 113549, 1, 9, 15 };
            friendlyNameOid = new int[] { 1, 2, 840, 113549, 1, 9, 20 };
            localKeyIdOid = new int[] { 1, 2, 840, 113549, 1, 9, 21 };
            // The only array under the 2.16 root. Its eight components share no prefix with the
            // base arc.
            userPkcs12Oid = new int[] { 2, 16, 840, 1, 113730, 3, 1, 216 };
            // Arc 25 children, numbered 1 to 5. These are the only arrays that begin with the full
            // pkcs9AtOid prefix.
            pkcs15TokenOid = new int[] { 1, 2, 840, 113549, 1, 9, 25, 1 };
            encryptedPrivateKeyInfoOid = new int[] { 1, 2, 840, 113549, 1, 9, 25, 2 };
            randomNonceOid = new int[] { 1, 2, 840, 113549, 1, 9, 25, 3 };
            sequenceNumberOid = new int[] { 1, 2, 840, 113549, 1, 9, 25, 4 };
            pkcs7PduOid = new int[] { 1, 2, 840, 113549, 1, 9, 25, 5 };
            // Eight components. The five personal-data arrays that follow have nine: this root
            // plus 1 to 5.
            ietfAtOid = new int[] { 1, 3, 6, 1, 5, 5, 7, 9 };
            dateOfBirthOid = new int[] { 1, 3, 6, 1, 5, 5, 7, 9, 1 };
            placeOfBirthOid = new int[] { 1, 3, 6, 1, 5, 5, 7, 9, 2 };
            genderOid = new int[] { 1, 3, 6, 1, 5, 5, 7, 9, 3 };
            countryOfCitizenshipOid = new int[] { 1, 3, 6, 1, 5, 5, 7, 9, 4 };
            countryOfResidenceOid = new int[] { 1, 3, 6, 1, 5, 5, 7, 9, 5 };
            // The sx children are 26.1 and 26.2, and the mr children are 27.1 and 27.2.
            // sxSigningTimeOid (…9.26.2) is a separate identifier from signingTimeOid (…9.5): the
            // two differ from the seventh component on, so they must be compared as whole arrays.
            pkcs9StringOid = new int[] { 1, 2, 840, 113549, 1, 9, 26, 1 };
            sxSigningTimeOid = new int[] { 1, 2, 840, 113549, 1, 9, 26, 2 };
            caseIgnoreMatchOid = new int[] { 1, 2, 840, 113549, 1, 9, 27, 1 };
            signingTimeMatchOid = new int[] { 1, 2, 840, 113549, 1, 9, 27, 2 };
            // Components 16, 22 and 23 fill values that the attribute list above skips.
            smimeOid = new int[] { 1, 2, 840, 113549, 1, 9, 16 };
            certTypesOid = new int[] { 1, 2, 840, 113549, 1, 9, 22 };
            crlTypesOid = new int[] { 1, 2, 840, 113549, 1, 9, 23 };
        }

        /// <summary>
        /// Each getter returns the stored array itself, not a copy, so an element changed through
        /// any property is seen by every later reader, field readers included. The Modifiers
        /// attribute records public static final for the Java-facing view, and HideFromJava on the
        /// getter keeps the accessor method out of that view.
        /// </summary>
        [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
        public static int[] pkcs_9
        {
            [HideFromJava]
            get
            {
                return pkcs9Oid;
            }
        }

        [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
        public static int[] pkcs_9_mo
        {
            [HideFromJava]
            get
            {
                return pkcs9MoOid;
            }
        }

        [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
        public static int[] pkcs_9_oc
        {
            [HideFromJava]
            get
            {
                return pkcs9OcOid;
            }
        }

        [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
        public static int[] pkcs_9_at
        {
            [HideFromJava]
            get
            {
                return pkcs9AtOid;
            }
        }

        [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
        public static int[] pkcs_9_sx
        {
            [HideFromJava]
            get
            {
                return pkcs9SxOid;
            }
        }

        [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
        public static int[] pkcs_9_mr
        {
            [HideFromJava]
            get
            {
                return pkcs9MrOid;
            }
        }

        /// <summary>
        /// Eight components ending in 24, 1, so it starts with every component of pkcs_9_oc.
        /// </summary>
        [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
        public static int[] pkcs_9_oc_pkcsEntity
        {
            [HideFromJava]
            get
            {
                return pkcs9OcPkcsEntityOid;
            }
        }

        [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
        public static int[] pkcs_9_oc_naturalPerson
        {
            [HideFromJava]
            get
            {
                return pkcs9OcNaturalPersonOid;
            }
        }

        /// <summary>
        /// Seven components ending in 1. A prefix test against pkcs_9 matches it, but a prefix test
        /// against pkcs_9_at does not.
        /// </summary>
        [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
        public static int[] pkcs_9_at_emailAddress
        {
            [HideFromJava]
            get
            {
                return emailAddressOid;
            }
        }

        [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
        public static int[] pkcs_9_at_unstructuredName
        {
            [HideFromJava]
            get
            {
                return unstructuredNameOid;
            }
        }

        [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
        public static int[] pkcs_9_at_contentType
        {
            [HideFromJava]
            get
            {
                return contentTypeOid;
            }
        }

        [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
        public static int[] pkcs_9_at_messageDigest
        {
            [HideFromJava]
            get
            {
                return messageDigestOid;
            }
        }

        [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
        public static int[] pkcs_9_at_signingTime
        {
            [HideFromJava]
            get
            {
                return signingTimeOid;
            }
        }

        [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
        public static int[] pkcs_9_at_counterSignature
        {
            [HideFromJava]
            get
            {
                return counterSignatureOid;
            }
        }

        [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
        public static int[] pkcs_9_at_challengePassword
        {
            [HideFromJava]
            get
            {
                return challengePasswordOid;
            }
        }

        [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
        public static int[] pkcs_9_at_unstructuredAddress
        {
            [HideFromJava]
            get
            {
                return unstructuredAddressOid;
            }
        }

        [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
        public static int[] pkcs_9_at_extendedCertificateAttributes
        {
            [HideFromJava]
            get
            {
                return extendedCertificateAttributesOid;
            }
        }

        [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
        public static int[] pkcs_9_at_signingDescription
        {
            [HideFromJava]
            get
            {
                return signingDescriptionOid;
            }
        }

        [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
        public static int[] pkcs_9_at_extensionRequest
        {
            [HideFromJava]
            get
            {
                return extensionRequestOid;
            }
        }

        [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
        public static int[] pkcs_9_at_smimeCapabilities
        {
            [HideFromJava]
            get
            {
                return smimeCapabilitiesOid;
            }
        }

        [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
        public static int[] pkcs_9_at_friendlyName
        {
            [HideFromJava]
            get
            {
                return friendlyNameOid;
            }
        }

        [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
        public static int[] pkcs_9_at_localKeyId
        {
            [HideFromJava]
            get
            {
                return localKeyIdOid;
            }
        }

        /// <summary>
        /// Despite the pkcs_9_at_ prefix in its name, the returned array begins 2, 16, 840. A check
        /// that tests for the pkcs_9 prefix will reject it.
        /// </summary>
        [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
        public static int[] pkcs_9_at_userPKCS12
        {
            [HideFromJava]
            get
            {
                return userPkcs12Oid;
            }
        }

        /// <summary>
        /// This property and the next four are the only at-named properties whose arrays really
        /// start with pkcs_9_at. Each has eight components ending in 25 followed by 1 to 5.
        /// </summary>
        [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
        public static int[] pkcs_9_at_pkcs15Token
        {
            [HideFromJava]
            get
            {
                return pkcs15TokenOid;
            }
        }

        [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
        public static int[] pkcs_9_at_encryptedPrivateKeyInfo
        {
            [HideFromJava]
            get
            {
                return encryptedPrivateKeyInfoOid;
            }
        }

        [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
        public static int[] pkcs_9_at_randomNonce
        {
            [HideFromJava]
            get
            {
                return randomNonceOid;
            }
        }

        [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
        public static int[] pkcs_9_at_sequenceNumber
        {
            [HideFromJava]
            get
            {
                return sequenceNumberOid;
            }
        }

        [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
        public static int[] pkcs_9_at_pkcs7PDU
        {
            [HideFromJava]
            get
            {
                return pkcs7PduOid;
            }
        }

        /// <summary>
        /// Returns the IETF root, which has eight components. The five pkcs_9_at_ properties that
        /// follow extend it and not pkcs_9.
        /// </summary>
        [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
        public static int[] ietf_at
        {
            [HideFromJava]
            get
            {
                return ietfAtOid;
            }
        }

        /// <summary>
        /// Returns 1.3.6.1.5.5.7.9.1, which is nine components long. None of its leading components
        /// match the PKCS #9 base.
        /// </summary>
        [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
        public static int[] pkcs_9_at_dateOfBirth
        {
            [HideFromJava]
            get
            {
                return dateOfBirthOid;
            }
        }

        [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
        public static int[] pkcs_9_at_placeOfBirth
        {
            [HideFromJava]
            get
            {
                return placeOfBirthOid;
            }
        }

        [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
        public static int[] pkcs_9_at_gender
        {
            [HideFromJava]
            get
            {
                return genderOid;
            }
        }

        [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
        public static int[] pkcs_9_at_countryOfCitizenship
        {
            [HideFromJava]
            get
            {
                return countryOfCitizenshipOid;
            }
        }

        [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
        public static int[] pkcs_9_at_countryOfResidence
        {
            [HideFromJava]
            get
            {
                return countryOfResidenceOid;
            }
        }

        /// <summary>
        /// Arc 26 followed by 1; the sibling property below is 26 followed by 2.
        /// </summary>
        [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
        public static int[] pkcs_9_sx_pkcs9String
        {
            [HideFromJava]
            get
            {
                return pkcs9StringOid;
            }
        }

        /// <summary>
        /// A separate identifier from pkcs_9_at_signingTime: this array has eight components ending
        /// in 26, 2, while that one has seven ending in 5.
        /// </summary>
        [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
        public static int[] pkcs_9_sx_signingTime
        {
            [HideFromJava]
            get
            {
                return sxSigningTimeOid;
            }
        }

        /// <summary>
        /// Arc 27 followed by 1; pkcs_9_mr_signingTimeMatch below is 27 followed by 2.
        /// </summary>
        [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
        public static int[] pkcs_9_mr_caseIgnoreMatch
        {
            [HideFromJava]
            get
            {
                return caseIgnoreMatchOid;
            }
        }

        [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
        public static int[] pkcs_9_mr_signingTimeMatch
        {
            [HideFromJava]
            get
            {
                return signingTimeMatchOid;
            }
        }

        /// <summary>
        /// Seven components ending in 16, the same length as the single-step attribute OIDs.
        /// </summary>
        [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
        public static int[] smime
        {
            [HideFromJava]
            get
            {
                return smimeOid;
            }
        }

        /// <summary>
        /// Seven components ending in 22. crlTypes below ends in 23, so the two differ only in
        /// their last component.
        /// </summary>
        [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
        public static int[] certTypes
        {
            [HideFromJava]
            get
            {
                return certTypesOid;
            }
        }

        [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
        public static int[] crlTypes
        {
            [HideFromJava]
            get
            {
                return crlTypesOid;
            }
        }
    }
}
