using System;
using System.Runtime.Serialization;
using com.garlabex.asn1j.runtime;
using IKVM.Attributes;
using tr.gov.galrebex.renvevik.raldevia.api.asn.x509;
using tr.gov.galrebex.renvevik.raldevia.asn.ocsp;

namespace tr.gov.galrebex.renvevik.raldevia.api.asn.ocsp
{
    /// <summary>One certificate's status in an OCSP response: 1 good, 2 revoked, 3 unknown.</summary>
    [Serializable]
    public class ESingleResponse : BaseASNWrapper
    {
        public ESingleResponse(SingleResponse aObject)
            : base(aObject)
        {
        }

        [HideFromJava]
        protected ESingleResponse(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        private SingleResponse sr()
        {
            return (SingleResponse)mObject;
        }

        public virtual ECertID getCertID()
        {
            return new ECertID(sr().certID);
        }

        /// <summary>The status choice: 1 good, 2 revoked, 3 unknown.</summary>
        public virtual int getCertificateStatus()
        {
            return sr().certStatus.getChoiceID();
        }

        private RevokedInfo revoked()
        {
            return getCertificateStatus() == CertStatus._REVOKED ? (RevokedInfo)sr().certStatus.getElement() : null;
        }

        /// <summary>The revocation time, or null when the certificate is not revoked.</summary>
        public virtual java.util.Calendar getRevocationTime()
        {
            RevokedInfo info = revoked();
            return info == null ? null : info.revocationTime.getTime();
        }

        /// <summary>The revocation reason code, or -1 when none is given (or not revoked).</summary>
        public virtual int getRevokationReason()
        {
            RevokedInfo info = revoked();
            return info == null || info.revocationReason == null ? -1 : (int)info.revocationReason.value;
        }

        public virtual java.util.Calendar getThisUpdate()
        {
            return sr().thisUpdate.getTime();
        }

        public virtual java.util.Calendar getNextUpdate()
        {
            return sr().nextUpdate == null ? null : sr().nextUpdate.getTime();
        }

        public virtual EExtensions getSingleExtensions()
        {
            return sr().singleExtensions == null ? null : new EExtensions(sr().singleExtensions);
        }
    }
}
