using System;
using System.Runtime.Serialization;
using IKVM.Attributes;
using tr.gov.galrebex.renvevik.raldevia.asn.x509;

namespace tr.gov.galrebex.renvevik.raldevia.api.asn.x509
{
    /// <summary>The CRL distribution points extension.</summary>
    [Serializable]
    public class ECRLDistributionPoints : BaseASNWrapper
    {
        public ECRLDistributionPoints(CRLDistributionPoints aObject)
            : base(aObject)
        {
        }

        [Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException" })]
        public ECRLDistributionPoints(byte[] aBytes)
            : base(aBytes, new CRLDistributionPoints())
        {
        }

        [HideFromJava]
        protected ECRLDistributionPoints(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        private DistributionPoint[] elements()
        {
            CRLDistributionPoints points = (CRLDistributionPoints)mObject;
            return points == null || points.elements == null ? new DistributionPoint[0] : points.elements;
        }

        public virtual int getCRLDistributionPointCount()
        {
            return elements().Length;
        }

        public virtual ECRLDistributionPoint getCRLDistributionPoint(int aIndex)
        {
            return new ECRLDistributionPoint(elements()[aIndex]);
        }

        private java.util.List addresses(AddressType aType)
        {
            java.util.ArrayList result = new java.util.ArrayList();
            for (int i = 0; i < getCRLDistributionPointCount(); i++)
            {
                foreach (string uri in getCRLDistributionPoint(i).getAddresses(aType))
                {
                    result.add(uri);
                }
            }
            return result;
        }

        /// <summary>Every HTTP(S) address in the distribution points' full names.</summary>
        public virtual java.util.List getHttpAddresses()
        {
            return addresses(AddressType.kih);
        }

        /// <summary>Every LDAP address in the distribution points' full names.</summary>
        public virtual java.util.List getLdapAddresses()
        {
            return addresses(AddressType.kii);
        }

        /// <summary>The CRL issuers (EName) named by the distribution points that hold an HTTP address.</summary>
        public virtual java.util.List getHttpIssuers()
        {
            java.util.ArrayList result = new java.util.ArrayList();
            for (int i = 0; i < getCRLDistributionPointCount(); i++)
            {
                ECRLDistributionPoint point = getCRLDistributionPoint(i);
                if (point.getAddresses(AddressType.kih).Length > 0 && point.getCRLIssuer() != null)
                {
                    result.add(point.getCRLIssuer());
                }
            }
            return result;
        }
    }
}
