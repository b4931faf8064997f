using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using IKVM.Attributes;
using tr.gov.galrebex.renvevik.raldevia.asn.attrcert;

namespace tr.gov.galrebex.renvevik.raldevia.api.asn.attrcert
{
    /// <summary>An attribute certificate (RFC 5755).</summary>
    [Serializable]
    public class EAttributeCertificate : BaseASNWrapper
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void InitializeStatics()
        {
        }

        public EAttributeCertificate(AttributeCertificate aObject)
            : base(aObject)
        {
        }

        [Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException" })]
        public EAttributeCertificate(byte[] aBytes)
            : base(aBytes, new AttributeCertificate())
        {
        }

        [HideFromJava]
        protected EAttributeCertificate(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}
