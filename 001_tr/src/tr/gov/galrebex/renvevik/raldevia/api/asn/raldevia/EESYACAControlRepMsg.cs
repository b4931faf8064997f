using System;
using System.Runtime.Serialization;
using IKVM.Attributes;
using tr.gov.galrebex.renvevik.raldevia.asn.raldevia;

namespace tr.gov.galrebex.renvevik.raldevia.api.asn.raldevia
{
    /// <summary>The CA control response carried in a CMP general message.</summary>
    [Serializable]
    public class EESYACAControlRepMsg : BaseASNWrapper
    {
        public EESYACAControlRepMsg(ESYACAControlRepMsg aObject)
            : base(aObject)
        {
        }

        [Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException" })]
        public EESYACAControlRepMsg(byte[] aBytes)
            : base(aBytes, new ESYACAControlRepMsg())
        {
        }

        [HideFromJava]
        protected EESYACAControlRepMsg(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}
