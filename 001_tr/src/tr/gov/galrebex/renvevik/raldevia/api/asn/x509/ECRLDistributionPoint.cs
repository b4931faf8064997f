using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using IKVM.Attributes;
using tr.gov.galrebex.renvevik.raldevia.asn.x509;

namespace tr.gov.galrebex.renvevik.raldevia.api.asn.x509
{
    /// <summary>One distribution point: its name (full name or name relative to the CRL issuer), and the CRL issuer.</summary>
    [Serializable]
    public class ECRLDistributionPoint : BaseASNWrapper
    {
        public ECRLDistributionPoint(DistributionPoint aObject)
            : base(aObject)
        {
        }

        [HideFromJava]
        protected ECRLDistributionPoint(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        private DistributionPoint dp()
        {
            return (DistributionPoint)mObject;
        }

        /// <summary>The distribution point name, or null.</summary>
        public virtual EDistributionPointName getDistributionPoint()
        {
            return dp().distributionPoint == null ? null : new EDistributionPointName(dp().distributionPoint);
        }

        /// <summary>The first directory name in cRLIssuer, or null when the field is absent.</summary>
        public virtual EName getCRLIssuer()
        {
            if (dp().cRLIssuer == null)
            {
                return null;
            }
            EGeneralNames names = new EGeneralNames(dp().cRLIssuer);
            for (int i = 0; i < names.getElementCount(); i++)
            {
                EName name = names.getElement(i).getDirectoryName();
                if (name != null)
                {
                    return name;
                }
            }
            return null;
        }

        /// <summary>The kind of the first name in the full name (HTTP, LDAP, directory name, other).</summary>
        public virtual AddressType getAddressType()
        {
            EDistributionPointName name = getDistributionPoint();
            if (name == null || name.getType() != DistributionPointName._FULLNAME)
            {
                return AddressType.kik;
            }
            EGeneralNames fullName = name.getFullName();
            if (fullName == null || fullName.getElementCount() == 0)
            {
                return AddressType.kik;
            }
            return AddressType.of(fullName.getElement(0));
        }

        /// <summary>The URIs of the given kind in the full name.</summary>
        internal virtual string[] getAddresses(AddressType aType)
        {
            List<string> result = new List<string>();
            EDistributionPointName name = getDistributionPoint();
            if (name != null && name.getType() == DistributionPointName._FULLNAME)
            {
                EGeneralNames fullName = name.getFullName();
                for (int i = 0; fullName != null && i < fullName.getElementCount(); i++)
                {
                    EGeneralName general = fullName.getElement(i);
                    if (AddressType.of(general) == aType)
                    {
                        result.Add(general.getUniformResourceIdentifier());
                    }
                }
            }
            return result.ToArray();
        }
    }
}
