/*
 * Holds the display and routing data for one signing certificate: serial, owner identity, resource
 * type, revocation and validity dates, and the card name and slot that hold it. Its hash key is
 * the value the presenter uses to choose a resource manager.
 */
using hm.common.Enums;
using System;

namespace ralvoNor.utils
{
    /// <summary>
    /// This class represents info for HMECertificateCapsule
    /// </summary>
    public class HMECertificateInfo
    {
        private String hashStructreKeyValue = null;
        private String serialNo = null;
        private String vknTckn = null;
        private String ownerName = null;
        /// <summary>
        /// Starts as NotSet, but the only constructor always overwrites it.
        /// </summary>
        private ESignResourceType resourceType = ESignResourceType.NotSet;
        private String revocationDate = null;
        /// <summary>
        /// uniqueIdentifier becomes SerialNo and hashKey becomes HashStructreKeyValue.
        /// revocationDate goes through the RevocationDate setter. Every other value is stored as
        /// given, nulls included.
        /// </summary>
        public HMECertificateInfo(string uniqueIdentifier, string vknTckn, string ownerName, ESignResourceType resourceType, string revocationDate ,DateTime validFrom , DateTime validTo,string hashKey
            , string cardName , long slot)
        {
            this.serialNo = uniqueIdentifier;
            this.ownerName = ownerName;
            this.resourceType = resourceType;
            this.vknTckn = vknTckn;
            this.RevocationDate = revocationDate;
            this.validFrom = validFrom;
            this.validTo = validTo;
            this.hashStructreKeyValue = hashKey;

            this.cardName = cardName;
            this.slot = slot;
        }



        public String HashStructreKeyValue { get { return hashStructreKeyValue; }set { hashStructreKeyValue = value; }  }
        public String SerialNo { get { return serialNo; } set { serialNo = value; } }
        public String VknTckn { get { return vknTckn; } set { vknTckn = value; } }
        public String OwnerName { get { return ownerName; } set { ownerName = value; } }
        public ESignResourceType ResourceType { get { return resourceType; } set { resourceType = value; } }
        public String RevocationDate { get { return revocationDate; } set { revocationDate = value; } }
        public DateTime validFrom { get;  set; }
        public DateTime validTo { get;  set; }

        public long slot { get;  set; }
        public string cardName { get;  set; }

    }
}
