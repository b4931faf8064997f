using System;
using System.Runtime.Serialization;
using com.garlabex.asn1j.runtime;
using IKVM.Attributes;
using tr.gov.galrebex.renvevik.raldevia.api.asn.cms;
using tr.gov.galrebex.renvevik.raldevia.asn.pkixtsp;

namespace tr.gov.galrebex.renvevik.raldevia.api.asn.pkixtsp
{
    /// <summary>A timestamp server's response (RFC 3161 TimeStampResp): status and, when granted, the token.</summary>
    [Serializable]
    public class ETimeStampResponse : BaseASNWrapper
    {
        public ETimeStampResponse(TimeStampResp aObject)
            : base(aObject)
        {
        }

        [Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException" })]
        public ETimeStampResponse(byte[] aBytes)
            : base(aBytes, new TimeStampResp())
        {
        }

        [Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException" })]
        public ETimeStampResponse(java.io.InputStream aStream)
            : base(aStream, new TimeStampResp())
        {
        }

        [HideFromJava]
        protected ETimeStampResponse(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        private TimeStampResp resp()
        {
            return (TimeStampResp)mObject;
        }

        /// <summary>0 granted, 1 grantedWithMods, 2 rejection, 3 waiting, 4 revocationWarning, 5 revocationNotification.</summary>
        public virtual long getStatus()
        {
            return resp().status.status.value;
        }

        /// <summary>The status texts joined by new lines, or null.</summary>
        public virtual string getStatusString()
        {
            tr.gov.galrebex.renvevik.raldevia.asn.cmp.PKIFreeText text = resp().status.statusString;
            if (text == null || text.elements == null)
            {
                return null;
            }
            return string.Join("\n", Array.ConvertAll(text.elements, e => e.value));
        }

        /// <summary>The timestamp token (a ContentInfo holding SignedData), or null when none was granted.</summary>
        public virtual EContentInfo getContentInfo()
        {
            return resp().timeStampToken == null ? null : new EContentInfo(resp().timeStampToken);
        }
    }
}
