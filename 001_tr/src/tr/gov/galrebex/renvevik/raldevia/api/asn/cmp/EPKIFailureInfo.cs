/*
 * Represents failure-info values as wrappers around a PKIFailureInfo object, and offers
 * twenty-seven shared preset instances to both Java and .NET callers. A wrapper can be built in
 * four ways: from an integer passed to set on a fresh PKIFailureInfo, from an existing
 * PKIFailureInfo, from encoded bytes handed to the base with an empty PKIFailureInfo, or from .NET
 * serialization data. The static constructor builds each preset once from the integers 0 through
 * 26. Each static property returns one of those stored instances, so callers reading the same
 * property get the same object. The IKVM attributes control how these members appear to Java code.
 */
using System;
using System.Runtime.Serialization;
using com.garlabex.asn1j.runtime;
using IKVM.Attributes;
using tr.gov.galrebex.renvevik.raldevia.api.common;
using PKIFailureInfo = tr.gov.galrebex.renvevik.raldevia.asn.cmp.PKIFailureInfo;

namespace tr.gov.galrebex.renvevik.raldevia.api.asn.cmp
{
    /// <summary>
    /// Marked serializable so .NET formatters can store instances; the protected constructor taking
    /// SerializationInfo restores them.
    /// </summary>
    [Serializable]
    public class EPKIFailureInfo : BaseASNWrapper<PKIFailureInfo>
    {
        /// <summary>
        /// Backing stores for the preset instances. They have no initializers and are filled only
        /// by the static constructor, which the runtime runs before any property can read them.
        /// </summary>
        internal static EPKIFailureInfo BadAlgValue;
        internal static EPKIFailureInfo BadMessageCheckValue;
        internal static EPKIFailureInfo BadRequestValue;
        internal static EPKIFailureInfo BadTimeValue;
        internal static EPKIFailureInfo BadCertIdValue;
        internal static EPKIFailureInfo BadDataFormatValue;
        internal static EPKIFailureInfo WrongAuthorityValue;
        internal static EPKIFailureInfo IncorrectDataValue;
        internal static EPKIFailureInfo MissingTimeStampValue;
        internal static EPKIFailureInfo BadPopValue;
        internal static EPKIFailureInfo CertRevokedValue;
        internal static EPKIFailureInfo CertConfirmedValue;
        internal static EPKIFailureInfo WrongIntegrityValue;
        internal static EPKIFailureInfo BadRecipientNonceValue;
        internal static EPKIFailureInfo TimeNotAvailableValue;
        internal static EPKIFailureInfo UnacceptedPolicyValue;
        internal static EPKIFailureInfo UnacceptedExtensionValue;
        internal static EPKIFailureInfo AddInfoNotAvailableValue;
        internal static EPKIFailureInfo BadSenderNonceValue;
        internal static EPKIFailureInfo BadCertTemplateValue;
        internal static EPKIFailureInfo SignerNotTrustedValue;
        internal static EPKIFailureInfo TransactionIdInUseValue;
        internal static EPKIFailureInfo UnsupportedVersionValue;
        internal static EPKIFailureInfo NotAuthorizedValue;
        internal static EPKIFailureInfo SystemUnavailValue;
        internal static EPKIFailureInfo SystemFailureValue;
        internal static EPKIFailureInfo DuplicateCertReqValue;

        /// <summary>
        /// Creates a fresh PKIFailureInfo and passes it to the base, then calls set with the given
        /// integer on mObject, a member of the base. The body runs only after the base constructor
        /// has finished. For example, new EPKIFailureInfo(9) is how BadPopValue is made.
        /// </summary>
        public EPKIFailureInfo(int failInfo)
            : base(new PKIFailureInfo())
        {
            mObject.set(failInfo);
        }

        /// <summary>
        /// Wraps a PKIFailureInfo the caller already has. Unlike the integer constructor, this one
        /// makes no set call of its own, so the integer passed to set is whatever the caller put
        /// there.
        /// </summary>
        public EPKIFailureInfo(PKIFailureInfo aObject)
            : base(aObject)
        {
        }

        /// <summary>
        /// The Throws attribute lets Java callers see RALDEVIAException as a declared exception of this
        /// constructor. The bytes go to the base together with an empty PKIFailureInfo to fill.
        /// </summary>
        [Throws(new[] {"tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException"})]
        public EPKIFailureInfo(byte[] aBytes)
            : base(aBytes, new PKIFailureInfo())
        {
        }

        /// <summary>
        /// Runs once, before the type is first used, and fills each preset field with a wrapper
        /// built from its integer. The integers rise by one in declaration order, from 0 for
        /// BadAlgValue to 26 for DuplicateCertReqValue. Changing a number here changes what every
        /// reader of the matching property receives.
        /// </summary>
        static EPKIFailureInfo()
        {
            // Building instances inside the static constructor is allowed, because the integer
            // constructor does not read any of the preset fields.
            BadAlgValue = new EPKIFailureInfo(0);
            BadMessageCheckValue = new EPKIFailureInfo(1);
            BadRequestValue = new EPKIFailureInfo(2);
            BadTimeValue = new EPKIFailureInfo(3);
            BadCertIdValue = new EPKIFailureInfo(4);
            BadDataFormatValue = new EPKIFailureInfo(5);
            WrongAuthorityValue = new EPKIFailureInfo(6);
            IncorrectDataValue = new EPKIFailureInfo(7);
            MissingTimeStampValue = new EPKIFailureInfo(8);
            BadPopValue = new EPKIFailureInfo(9);
            CertRevokedValue = new EPKIFailureInfo(10);
            CertConfirmedValue = new EPKIFailureInfo(11);
            WrongIntegrityValue = new EPKIFailureInfo(12);
            BadRecipientNonceValue = new EPKIFailureInfo(13);
            TimeNotAvailableValue = new EPKIFailureInfo(14);
            UnacceptedPolicyValue = new EPKIFailureInfo(15);
            UnacceptedExtensionValue = new EPKIFailureInfo(16);
            AddInfoNotAvailableValue = new EPKIFailureInfo(17);
            BadSenderNonceValue = new EPKIFailureInfo(18);
            BadCertTemplateValue = new EPKIFailureInfo(19);
            SignerNotTrustedValue = new EPKIFailureInfo(20);
            TransactionIdInUseValue = new EPKIFailureInfo(21);
            UnsupportedVersionValue = new EPKIFailureInfo(22);
            NotAuthorizedValue = new EPKIFailureInfo(23);
            SystemUnavailValue = new EPKIFailureInfo(24);
            SystemFailureValue = new EPKIFailureInfo(25);
            // This is the last preset. Adding another one takes a field, an assignment here and a
            // matching property.
            DuplicateCertReqValue = new EPKIFailureInfo(26);
        }

        /// <summary>
        /// The deserialization constructor of the ISerializable pattern, which hands the stored
        /// data straight to the base. HideFromJava keeps it out of the Java view of the class.
        /// </summary>
        [HideFromJava]
        protected EPKIFailureInfo(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        /// <summary>
        /// Modifiers tells IKVM to show this property to Java as a public static final member,
        /// while HideFromJava on the getter hides the accessor method itself. .NET callers read it
        /// as an ordinary static property. Like every property below, it returns the stored preset
        /// rather than a new instance, so reading badAlg twice gives the same object.
        /// </summary>
        [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
        public static EPKIFailureInfo badAlg
        {
            // Returns the instance the static constructor built from 0.
            [HideFromJava] get { return EPKIFailureInfo.BadAlgValue; }
        }

        [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
        public static EPKIFailureInfo badMessageCheck
        {
            [HideFromJava] get { return EPKIFailureInfo.BadMessageCheckValue; }
        }

        [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
        public static EPKIFailureInfo badRequest
        {
            [HideFromJava] get { return EPKIFailureInfo.BadRequestValue; }
        }

        [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
        public static EPKIFailureInfo badTime
        {
            [HideFromJava] get { return EPKIFailureInfo.BadTimeValue; }
        }

        [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
        public static EPKIFailureInfo badCertId
        {
            [HideFromJava] get { return EPKIFailureInfo.BadCertIdValue; }
        }

        [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
        public static EPKIFailureInfo badDataFormat
        {
            [HideFromJava] get { return EPKIFailureInfo.BadDataFormatValue; }
        }

        [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
        public static EPKIFailureInfo wrongAuthority
        {
            [HideFromJava] get { return EPKIFailureInfo.WrongAuthorityValue; }
        }

        [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
        public static EPKIFailureInfo incorrectData
        {
            [HideFromJava] get { return EPKIFailureInfo.IncorrectDataValue; }
        }

        [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
        public static EPKIFailureInfo missingTimeStamp
        {
            [HideFromJava] get { return EPKIFailureInfo.MissingTimeStampValue; }
        }

        /// <summary>
        /// The property is spelled badPOP while its field is BadPopValue. It returns the instance
        /// built from 9.
        /// </summary>
        [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
        public static EPKIFailureInfo badPOP
        {
            [HideFromJava] get { return EPKIFailureInfo.BadPopValue; }
        }

        /// <summary>
        /// Returns the instance built from 10.
        /// </summary>
        [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
        public static EPKIFailureInfo certRevoked
        {
            [HideFromJava] get { return EPKIFailureInfo.CertRevokedValue; }
        }

        [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
        public static EPKIFailureInfo certConfirmed
        {
            [HideFromJava] get { return EPKIFailureInfo.CertConfirmedValue; }
        }

        [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
        public static EPKIFailureInfo wrongIntegrity
        {
            [HideFromJava] get { return EPKIFailureInfo.WrongIntegrityValue; }
        }

        [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
        public static EPKIFailureInfo badRecipientNonce
        {
            [HideFromJava] get { return EPKIFailureInfo.BadRecipientNonceValue; }
        }

        /// <summary>
        /// Returns the instance built from 14.
        /// </summary>
        [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
        public static EPKIFailureInfo timeNotAvailable
        {
            [HideFromJava] get { return EPKIFailureInfo.TimeNotAvailableValue; }
        }

        [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
        public static EPKIFailureInfo unacceptedPolicy
        {
            [HideFromJava] get { return EPKIFailureInfo.UnacceptedPolicyValue; }
        }

        [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
        public static EPKIFailureInfo unacceptedExtension
        {
            [HideFromJava] get { return EPKIFailureInfo.UnacceptedExtensionValue; }
        }

        [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
        public static EPKIFailureInfo addInfoNotAvailable
        {
            [HideFromJava] get { return EPKIFailureInfo.AddInfoNotAvailableValue; }
        }

        [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
        public static EPKIFailureInfo badSenderNonce
        {
            [HideFromJava] get { return EPKIFailureInfo.BadSenderNonceValue; }
        }

        [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
        public static EPKIFailureInfo badCertTemplate
        {
            [HideFromJava] get { return EPKIFailureInfo.BadCertTemplateValue; }
        }

        [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
        public static EPKIFailureInfo signerNotTrusted
        {
            [HideFromJava] get { return EPKIFailureInfo.SignerNotTrustedValue; }
        }

        /// <summary>
        /// Returns the instance built from 21.
        /// </summary>
        [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
        public static EPKIFailureInfo transactionIdInUse
        {
            [HideFromJava] get { return EPKIFailureInfo.TransactionIdInUseValue; }
        }

        [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
        public static EPKIFailureInfo unsupportedVersion
        {
            [HideFromJava] get { return EPKIFailureInfo.UnsupportedVersionValue; }
        }

        [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
        public static EPKIFailureInfo notAuthorized
        {
            [HideFromJava] get { return EPKIFailureInfo.NotAuthorizedValue; }
        }

        /// <summary>
        /// The property name is shortened to systemUnavail, matching SystemUnavailValue. It returns
        /// the instance built from 24.
        /// </summary>
        [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
        public static EPKIFailureInfo systemUnavail
        {
            [HideFromJava] get { return EPKIFailureInfo.SystemUnavailValue; }
        }

        [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
        public static EPKIFailureInfo systemFailure
        {
            [HideFromJava] get { return EPKIFailureInfo.SystemFailureValue; }
        }

        /// <summary>
        /// Returns the instance built from 26, the highest integer the static constructor assigns.
        /// </summary>
        [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
        public static EPKIFailureInfo duplicateCertReq
        {
            [HideFromJava] get { return EPKIFailureInfo.DuplicateCertReqValue; }
        }
    }
}
