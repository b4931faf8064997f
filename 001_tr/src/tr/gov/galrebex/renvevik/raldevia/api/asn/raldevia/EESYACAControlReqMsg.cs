using System;
using System.Runtime.Serialization;
using IKVM.Attributes;
using tr.gov.galrebex.renvevik.raldevia.asn.raldevia;

namespace tr.gov.galrebex.renvevik.raldevia.api.asn.raldevia
{
    /// <summary>The CA control request carried in a CMP general message.</summary>
    [Serializable]
    public class EESYACAControlReqMsg : BaseASNWrapper
    {
        public EESYACAControlReqMsg(ESYACAControlReqMsg aObject)
            : base(aObject)
        {
        }

        [Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException" })]
        public EESYACAControlReqMsg(byte[] aBytes)
            : base(aBytes, new ESYACAControlReqMsg())
        {
        }

        [HideFromJava]
        protected EESYACAControlReqMsg(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}
