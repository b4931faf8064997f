/*
 * Keeps a registry of certificate resource managers and sends each signing, PIN and lookup request
 * to the manager that supplied the certificate. Adding a manager refreshes its certificates,
 * appends their info to a shared list and maps each certificate's hash key to that manager. Later
 * calls find the manager again through that hash key. The list and the dictionary are filled and
 * cleared together, so every hash key listed by presentCertificates is one the routing methods
 * accept.
 */
using NLog;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;

namespace ralvoNor
{
    public class HMECertificatePresenter
    {
        private static Logger logger = LogManager.GetCurrentClassLogger();
        protected List<utils.HMECertificateInfo> certificateInfoList = null;
        /// <summary>
        /// Maps a certificate hash key to the manager that reported it. When two managers report
        /// the same key, the first one keeps it.
        /// </summary>
        protected Dictionary<string, HMECertificateResourceManager> certsAndManagers = null;
        public List<utils.HMECertificateInfo> CertiticateInfos { get { return certificateInfoList; } }

        public HMECertificatePresenter(Configuration config = null)
        {
            kamusmSign.Configurations.ConfigrationManagerBridge.checkConfigurations(config);
            this.certificateInfoList = new List<utils.HMECertificateInfo>();
            this.certsAndManagers = new Dictionary<string, HMECertificateResourceManager>();
        }

        public hm.common.result addNewCertificateResourceManager(HMECertificateResourceManager rsManager)
        {
            hm.common.result rt = new hm.common.result();

            //zaten varsa ekleme			
            foreach (KeyValuePair<string, HMECertificateResourceManager> kvp in certsAndManagers)
            {
                if (kvp.Value.ResourceType == rsManager.ResourceType)
                    return rt;
            }

            //henuz eklememisiz ekleyin
            rt = rsManager.refreshSignCertificates();
            if (!rt.success) return rt;

            rt = rsManager.getSignCertificateCapsuleList();
            if (!rt.success) return rt;

            // returnedValue must be a List of HMECertificateInfo, or the cast throws
            // InvalidCastException.
            List<utils.HMECertificateInfo> certList = (List<utils.HMECertificateInfo>)rt.returnedValue;
            // The whole list is appended even when some hash keys are already mapped, so the list
            // can hold entries that route to an earlier manager.
            this.certificateInfoList.AddRange(certList);			

            foreach (utils.HMECertificateInfo cap in certList)
                if (!this.certsAndManagers.ContainsKey(cap.HashStructreKeyValue))
                    this.certsAndManagers.Add(cap.HashStructreKeyValue, rsManager);

            return rt;
        }
        /// <summary>
        /// Empties both collections, so a manager of any resource type can be added again
        /// afterwards.
        /// </summary>
        public hm.common.result cleanupCertificateResourceManager()
        {
            hm.common.result rt = new hm.common.result();
            certificateInfoList.Clear();
            certsAndManagers.Clear();
            return rt;
        }
        public List<utils.HMECertificateInfo> presentCertificates()
        {

            // Returns the live list rather than a copy, so changes the caller makes show up in
            // later calls.
            return this.certificateInfoList;
        }

        public hm.common.result signXmlWithTimestamp(byte[] xmlAsByteArray, string hashKey,string path, out DateTime? timestamp)
        {


            // The dictionary indexer throws KeyNotFoundException for an unregistered hash key, and
            // every routing method below does the same. Call IsCertificateExist first to avoid
            // that.
            return this.certsAndManagers[hashKey].signXmlWithTimestamp(xmlAsByteArray, hashKey,path,out timestamp);
        }
        public hm.common.result signXmlSerial(byte[] xmlAsByteArray, string hashKey)
        {
            return this.certsAndManagers[hashKey].signSerialXML(xmlAsByteArray, hashKey);
        }


        public hm.common.result signXML(byte[] xmlAsByteArray, string hashKey,string path)
        {
            logger.Info(torbeniaGlobals.Logging.logPattern, "T", "", "speedysignXML using hash:" + hashKey + ", path:" + path);
            return this.certsAndManagers[hashKey].signXML(xmlAsByteArray, hashKey,path);
        }

        public hm.common.result speedysignXML(byte[] xmlAsByteArray, string hashKey,string path)
        {
            logger.Info(torbeniaGlobals.Logging.logPattern, "T", "", "speedysignXML using hash:" + hashKey + ", path:" + path);
            if (this.certsAndManagers[hashKey].ResourceType == hm.common.Enums.ESignResourceType.KamuSM )
            {
                return this.certsAndManagers[hashKey].signXML(xmlAsByteArray, hashKey,path);
            }
            else
            {
                return this.certsAndManagers[hashKey].signXML(xmlAsByteArray, hashKey,path);
            }
        }

        public hm.common.result verifySignedXML(byte[] xmlAsByteArray)
        {
            // Any registered manager is used for verification. With none registered, ElementAt
            // throws ArgumentOutOfRangeException.
            string keyOfFirstItem  = this.certsAndManagers.Keys.ElementAt(0);
            return this.certsAndManagers[keyOfFirstItem].verifySignedXML(xmlAsByteArray);
        }


        public bool havePinInfo(string hashKey)
        {
            return this.certsAndManagers[hashKey].havePinInfo(hashKey );
        }


        public void setPinInfo(string hashKey, string pinInfo)
        {
            this.certsAndManagers[hashKey].setPinInfo(hashKey ,pinInfo);
        }


        public void clearPinInfo(string hashKey)
        {
            this.certsAndManagers[hashKey].clearPinInfo(hashKey);
        }


        public string getSignCertSerial(string hashKey)
        {
            return this.certsAndManagers[hashKey].getSignCertSerial(hashKey);
        }

        public string getCertOwnerVknTcknInfo(string hashKey)
        {
            return this.certsAndManagers[hashKey].getCertOwnerVknTcknInfo(hashKey);
        }


        public bool IsCertificateExist(string hashKey) {
            return this.certsAndManagers.ContainsKey( hashKey );
        }

    }
}
