/*
 * Wraps an ASN.1 Clearance value, made of a policy OID, a class list and security categories, and
 * reads these back as wrapper types. It can wrap an existing Clearance, decode encoded bytes, or
 * build one from a policy OID and an EClassList. getClearance turns the stored class list back
 * into an EClassList through EClassList.getClassList. When there is none, it throws a
 * RuntimeException carrying MissingClassListMessage, which the static constructor builds once.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using IKVM.Attributes;
using IKVM.Runtime;
using ikvm.@internal;
using com.garlabex.asn1j.runtime;
using java.io;
using java.lang;
using java.util;
using tr.gov.galrebex.renvevik.raldevia.api.asn;
using tr.gov.galrebex.renvevik.raldevia.api.common;
using tr.gov.galrebex.renvevik.raldevia.asn.attrcert;
namespace tr.gov.galrebex.renvevik.raldevia.api.asn.attrcert
{
    [Signature("Ltr/gov/galrebex/renvevik/raldevia/api/asn/BaseASNWrapper<Ltr/gov/galrebex/renvevik/raldevia/asn/attrcert/Clearance;>;")]
    [Serializable]
    public class EClearance : BaseASNWrapper
    {
        /// <summary>
        /// Set once in the static constructor and used only as the text of the exception thrown by
        /// getClearance.
        /// </summary>
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
        private static string MissingClassListMessage;

        /// <summary>
        /// The body is empty. Calling it makes the runtime run the static constructor, which builds
        /// MissingClassListMessage.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public static void InitializeClearance()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public EClearance(Clearance aObject) : base((Asn1Type)aObject)
        {
        }

        [Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException" })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public EClearance(byte[] aBytes) : base(aBytes, (Asn1Type)new Clearance())
        {
        }

        /// <summary>
        /// clearance must not be null, since getObject is called on it. Its result must be a
        /// ClassList, or the cast throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public EClearance(Asn1ObjectIdentifier policyID, EClassList clearance) : base((Asn1Type)new Clearance(policyID))
        {
            ((Clearance)mObject).classList = (ClassList)clearance.getObject();
        }

        /// <summary>
        /// Returns the stored OID reference directly, with no wrapper.
        /// </summary>
        public virtual Asn1ObjectIdentifier getPolicyID()
        {
            return ((Clearance)mObject).policyId;
        }

        /// <summary>
        /// Only the first byte of the class list value is used: the level is the index of its first
        /// set bit, counted from the high bit. Example: 0x10 gives level 3, the shared Confidential
        /// instance. A first byte with no bit set gives 8, which falls to a new EClassList(8).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual EClassList getClearance()
        {
            if (((Clearance)mObject).classList != null)
            {
                if (((Clearance)mObject).classList.value != null)
                {
                    if (((Clearance)mObject).classList.value.Length >= 1)
                    {
                        // The byte is widened to int without sign, so numberOfLeadingZeros is at
                        // least 24 and the result runs from 0 to 8. For example, 0x80 gives 24 -
                        // 24 = 0, the Unmarked instance, and 0x01 gives 31 - 24 = 7, a new
                        // EClassList.
                        return EClassList.getClassList(Integer.numberOfLeadingZeros(((Clearance)mObject).classList.value[0]) - 24);
                    }
                }
            }
            // Reached when the class list, its value array, or its first byte is missing.
            throw new RuntimeException(MissingClassListMessage);
        }

        [Signature("()Ljava/util/List<Ltr/gov/galrebex/renvevik/raldevia/api/asn/attrcert/ESecurityCategory;>;")]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual List getSecurityCategories()
        {
            // securityCategories must be present, or reading its elements throws
            // NullReferenceException. The wrapped array goes to Arrays.asList, which returns a
            // fixed-size list.
            return Arrays.asList((object[])BaseASNWrapper.wrapArray((object[])((Clearance)mObject).securityCategories.elements, ClassLiteral<ESecurityCategory>.Value));
        }

        static EClearance()
        {
            BaseASNWrapper.InitializeStatics();
            // Each character is XORed in place with a key chosen by its index modulo 5 to produce
            // the message text.
            char[] array = "\u000C$/8\"\u0003!=?q&;n\u000E<?<7j".ToCharArray();
            for (int num = 0; num < array.Length; num++)
            {
                int key;
                switch (num % 5)
                {
                    case 0:
                        key = 79;
                        break;
                    case 1:
                        key = 72;
                        break;
                    case 2:
                        key = 78;
                        break;
                    case 3:
                        key = 75;
                        break;
                    default:
                        key = 81;
                        break;
                }
                array[num] = (char)(array[num] ^ key);
            }
            // The text is interned, so equal strings share one instance.
            MissingClassListMessage = string.Intern(new string(array));
        }

        [HideFromJava]
        protected EClearance(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
