using System;
using System.Runtime.Serialization;
using IKVM.Attributes;
using tr.gov.galrebex.renvevik.raldevia.asn.raldevia;

namespace tr.gov.galrebex.renvevik.raldevia.api.asn.raldevia
{
    /// <summary>The kartSeriNo field of a certificate revocation request.</summary>
    [Serializable]
    public class EESYASertifikaIptalTalep_kartSeriNo : BaseASNWrapper
    {
        public EESYASertifikaIptalTalep_kartSeriNo(RALDEVIASertifikaIptalTalep_kartSeriNo aObject)
            : base(aObject)
        {
        }

        [HideFromJava]
        protected EESYASertifikaIptalTalep_kartSeriNo(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}
