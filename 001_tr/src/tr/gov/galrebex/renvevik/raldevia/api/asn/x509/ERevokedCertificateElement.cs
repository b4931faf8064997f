using System;
using System.Runtime.Serialization;
using com.garlabex.asn1j.runtime;
using IKVM.Attributes;
using tr.gov.galrebex.renvevik.raldevia.asn.x509;

namespace tr.gov.galrebex.renvevik.raldevia.api.asn.x509
{
    /// <summary>One revoked-certificate entry of a CRL: serial number, revocation date and entry extensions.</summary>
    [Serializable]
    public class ERevokedCertificateElement : BaseASNWrapper
    {
        public ERevokedCertificateElement(TBSCertList_revokedCertificates_element aObject)
            : base(aObject)
        {
        }

        public ERevokedCertificateElement(java.math.BigInteger aSerialNumber, java.util.Calendar aRevocationDate, EExtensions aExtensions)
            : base(new TBSCertList_revokedCertificates_element())
        {
            TBSCertList_revokedCertificates_element entry = element();
            entry.userCertificate = new Asn1BigInteger(aSerialNumber);
            entry.revocationDate = (Time)new ETime(aRevocationDate).getObject();
            entry.crlEntryExtensions = aExtensions == null ? null : (Extensions)aExtensions.getObject();
        }

        [HideFromJava]
        protected ERevokedCertificateElement(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        private TBSCertList_revokedCertificates_element element()
        {
            return (TBSCertList_revokedCertificates_element)mObject;
        }

        public virtual java.math.BigInteger getUserCertificate()
        {
            return element().userCertificate.value;
        }

        public virtual java.util.Calendar getRevocationDate()
        {
            return new ETime(element().revocationDate).getTime();
        }

        /// <summary>The entry extensions, or null.</summary>
        public virtual EExtensions getCrlEntryExtensions()
        {
            return element().crlEntryExtensions == null ? null : new EExtensions(element().crlEntryExtensions);
        }

        /// <summary>The reason code of the entry's reasonCode extension, or -1 when there is none.</summary>
        public virtual int getCRLReason()
        {
            EExtensions extensions = getCrlEntryExtensions();
            return extensions == null ? -1 : extensions.getCRLReason();
        }

        /// <summary>The entry's certificate issuer extension (indirect CRLs), or null.</summary>
        public virtual ECertificateIssuer getCertificateIssuer()
        {
            EExtensions extensions = getCrlEntryExtensions();
            return extensions == null ? null : extensions.getCertificateIssuer();
        }
    }
}
