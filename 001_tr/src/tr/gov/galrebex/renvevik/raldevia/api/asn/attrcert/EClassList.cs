/*
 * Wraps an ASN.1 ClassList value for attribute certificate clearances and keeps six shared
 * instances for the levels 0 to 5. The static constructor creates these in order. getClassList
 * maps a level to the matching shared instance, and the six read-only properties expose the same
 * objects. Any other level yields a new, unshared EClassList. Instances can also be built from
 * encoded bytes, a bit array, or a bit count with raw data.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using IKVM.Attributes;
using IKVM.Runtime;
using com.garlabex.asn1j.runtime;
using java.io;
using java.lang;
using java.util;
using tr.gov.galrebex.renvevik.raldevia.api.asn;
using tr.gov.galrebex.renvevik.raldevia.api.asn.x509;
using tr.gov.galrebex.renvevik.raldevia.api.common;
using tr.gov.galrebex.renvevik.raldevia.asn.attrcert;
using tr.gov.galrebex.renvevik.raldevia.asn.x509;
namespace tr.gov.galrebex.renvevik.raldevia.api.asn.attrcert
{
    [Signature("Ltr/gov/galrebex/renvevik/raldevia/api/asn/BaseASNWrapper<Ltr/gov/galrebex/renvevik/raldevia/asn/attrcert/ClassList;>;")]
    [Serializable]
    public class EClassList : BaseASNWrapper
    {
        /// <summary>
        /// Only the static constructor assigns these six fields. getClassList and the properties
        /// return them by reference, so every caller asking for one level gets the same object.
        /// </summary>
        internal static EClassList UnmarkedClassList;
        internal static EClassList UnclassifiedClassList;
        internal static EClassList RestrictedClassList;
        internal static EClassList ConfidentialClassList;
        internal static EClassList SecretClassList;
        internal static EClassList TopSecretClassList;

        /// <summary>
        /// The body is empty. Calling it makes the runtime run the explicit static constructor
        /// first, so the six shared instances exist afterwards.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public static void InitializeClassLists()
        {
        }

        /// <summary>
        /// The base constructor stores the new ClassList in mObject before this body runs. The
        /// level is then handed to ClassList.set, which decides how it is encoded.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public EClassList(int clearanceLvl) : base((Asn1Type)new ClassList())
        {
            ClassList o = (ClassList)mObject;
            o.set(clearanceLvl);
        }

        /// <summary>
        /// The base constructor decodes aBytes into the empty ClassList and may throw
        /// RALDEVIAException, as declared.
        /// </summary>
        [Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException" })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public EClassList(byte[] aBytes) : base(aBytes, (Asn1Type)new ClassList())
        {
        }

        /// <summary>
        /// The bit array, and in the next constructor the bit count and data, go straight to a
        /// ClassList constructor, with no level check or lookup.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public EClassList(bool[] bitValues) : base((Asn1Type)new ClassList(bitValues))
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public EClassList(int numbits, byte[] data) : base((Asn1Type)new ClassList(numbits, data))
        {
        }

        /// <summary>
        /// Levels 0 to 5 return a shared instance, so getClassList(3) and CONFIDENTIAL give the
        /// same object. Any other value, such as 8 or -1, builds a fresh EClassList on each call,
        /// so two calls with 8 return different objects.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static EClassList getClassList(int clearanceLvl)
        {
            return clearanceLvl switch
            {
                0 => UnmarkedClassList,
                1 => UnclassifiedClassList,
                2 => RestrictedClassList,
                3 => ConfidentialClassList,
                4 => SecretClassList,
                5 => TopSecretClassList,
                _ => new EClassList(clearanceLvl),
            };
        }

        /// <summary>
        /// BaseASNWrapper.InitializeStatics runs before the six instances are created. Each one is built with its own level (0
        /// for Unmarked up to 5 for TopSecret), and getClassList depends on that pairing.
        /// </summary>
        static EClassList()
        {
            BaseASNWrapper.InitializeStatics();
            UnmarkedClassList = new EClassList(0);
            UnclassifiedClassList = new EClassList(1);
            RestrictedClassList = new EClassList(2);
            ConfidentialClassList = new EClassList(3);
            SecretClassList = new EClassList(4);
            TopSecretClassList = new EClassList(5);
        }

        /// <summary>
        /// .NET serialization uses this for the [Serializable] class, and the base restores the
        /// state from info.
        /// </summary>
        [HideFromJava]
        protected EClassList(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        /// <summary>
        /// Reading any of these properties first triggers the static constructor, so none of them
        /// sees an unassigned field.
        /// </summary>
        [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
        public static EClassList UNMARKED
        {
            [HideFromJava]
            get
            {
                return UnmarkedClassList;
            }
        }

        [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
        public static EClassList UNCLASSIFIED
        {
            [HideFromJava]
            get
            {
                return UnclassifiedClassList;
            }
        }

        [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
        public static EClassList RESTRICTED
        {
            [HideFromJava]
            get
            {
                return RestrictedClassList;
            }
        }

        [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
        public static EClassList CONFIDENTIAL
        {
            [HideFromJava]
            get
            {
                return ConfidentialClassList;
            }
        }

        [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
        public static EClassList SECRET
        {
            [HideFromJava]
            get
            {
                return SecretClassList;
            }
        }

        [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
        public static EClassList TOPSECRET
        {
            [HideFromJava]
            get
            {
                return TopSecretClassList;
            }
        }
    }
}
