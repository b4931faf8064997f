using System;
using System.Runtime.Serialization;
using com.garlabex.asn1j.runtime;
using IKVM.Attributes;
using tr.gov.galrebex.renvevik.raldevia.asn.x509;

namespace tr.gov.galrebex.renvevik.raldevia.api.asn.x509
{
    /// <summary>The issuing distribution point CRL extension (RFC 5280 5.2.5); absent booleans are false.</summary>
    [Serializable]
    public class EIssuingDistributionPoint : BaseASNWrapper
    {
        public EIssuingDistributionPoint(IssuingDistributionPoint aObject)
            : base(aObject)
        {
        }

        [Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException" })]
        public EIssuingDistributionPoint(byte[] aBytes)
            : base(aBytes, new IssuingDistributionPoint())
        {
        }

        [HideFromJava]
        protected EIssuingDistributionPoint(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        private IssuingDistributionPoint idp()
        {
            return (IssuingDistributionPoint)mObject;
        }

        private static bool flag(Asn1Boolean aValue)
        {
            return aValue != null && aValue.value;
        }

        public virtual EDistributionPointName getDistributionPoint()
        {
            return idp().distributionPoint == null ? null : new EDistributionPointName(idp().distributionPoint);
        }

        public virtual bool isOnlyContainsUserCerts()
        {
            return flag(idp().onlyContainsUserCerts);
        }

        public virtual bool isOnlyContainsCACerts()
        {
            return flag(idp().onlyContainsCACerts);
        }

        public virtual bool isOnlyContainsAttributeCerts()
        {
            return flag(idp().onlyContainsAttributeCerts);
        }

        public virtual bool isIndirectCRL()
        {
            return flag(idp().indirectCRL);
        }

        /// <summary>The reasons the CRL is limited to, or null when it covers every reason.</summary>
        public virtual ReasonFlags getOnlySomeReasons()
        {
            return idp().onlySomeReasons;
        }
    }
}
