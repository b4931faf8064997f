/*
 * Wraps the ASN.1 DistributionPointName CHOICE, which holds either a full GeneralNames list or a
 * name relative to the CRL issuer. Each constructor either adopts an existing object or creates a
 * new one and sets one alternative from a wrapper's underlying object. The getters check the
 * choice ID first and return null when the other alternative is set.
 */
using System;
using tr.gov.galrebex.renvevik.raldevia.asn.x509;
using tr.gov.galrebex.renvevik.raldevia.api.common;
using tr.gov.galrebex.renvevik.raldevia;
using java.io;
using java.lang;
using com.garlabex.asn1j.runtime;
using tr.gov.galrebex.renvevik.raldevia.api.asn;
using System.Runtime.Serialization;
using System.Security.Permissions;


namespace  tr.gov.galrebex.renvevik.raldevia.api.asn.x509{

    [System.Serializable()]
    public class EDistributionPointName : BaseASNWrapper{

        public EDistributionPointName(DistributionPointName aObject)
            : base((Asn1Type)aObject)
        {
        }

        public virtual int getType()
        {
            return ((DistributionPointName)mObject).getChoiceID();
        }

        /// <summary>
        /// Builds a fresh DistributionPointName and selects the full-name alternative, using the
        /// GeneralNames held inside the wrapper.
        /// </summary>
        public EDistributionPointName(EGeneralNames generalNames)
            : base((Asn1Type)(new DistributionPointName()))
        {

             ((DistributionPointName)mObject).set_fullName((GeneralNames)generalNames.getObject());
        }

        /// <summary>
        /// Builds a fresh DistributionPointName and selects the name-relative-to-CRL-issuer
        /// alternative from the wrapper's underlying object.
        /// </summary>
        public EDistributionPointName(ERelativeDistinguishedName distinguishedName)
            : base((Asn1Type)(new DistributionPointName()))

        {
             ((DistributionPointName)mObject).set_nameRelativeToCRLIssuer((RelativeDistinguishedName)distinguishedName.getObject());
        }

        public virtual EGeneralNames getFullName()
        {
            // Only the full-name alternative yields a value; if the name relative to the CRL
            // issuer is set, this returns null.
            if (getType() == DistributionPointName._FULLNAME)
            {
                return new EGeneralNames((GeneralNames)((DistributionPointName)mObject).getElement());
            }
            return null;
        }

        public virtual RelativeDistinguishedName getNameRelativeToCRLIssuer()
        {
            if (getType() == DistributionPointName._NAMERELATIVETOCRLISSUER)
            {
                // Unlike getFullName, the element comes back unwrapped, as the raw
                // RelativeDistinguishedName.
                return (RelativeDistinguishedName)((DistributionPointName)mObject).getElement();
            }
            return null;
        }

        protected EDistributionPointName(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

    }
        
}
