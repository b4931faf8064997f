using System;
using System.Runtime.Serialization;
using IKVM.Attributes;
using tr.gov.galrebex.renvevik.raldevia.asn.raldevia;

namespace tr.gov.galrebex.renvevik.raldevia.api.asn.raldevia
{
    /// <summary>The islemTipi field of a certificate revocation request.</summary>
    [Serializable]
    public class EESYASertifikaIptalTalep_islemTipi : BaseASNWrapper
    {
        public EESYASertifikaIptalTalep_islemTipi(RALDEVIASertifikaIptalTalep_islemTipi aObject)
            : base(aObject)
        {
        }

        [HideFromJava]
        protected EESYASertifikaIptalTalep_islemTipi(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}
