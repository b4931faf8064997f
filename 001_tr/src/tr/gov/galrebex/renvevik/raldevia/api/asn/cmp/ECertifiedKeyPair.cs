using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using IKVM.Attributes;
using tr.gov.galrebex.renvevik.raldevia.asn.cmp;

namespace tr.gov.galrebex.renvevik.raldevia.api.asn.cmp
{
    /// <summary>A CMP CertifiedKeyPair: the issued certificate (plain or encrypted) and an optional private key.</summary>
    [Serializable]
    public class ECertifiedKeyPair : BaseASNWrapper
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void InitCertifiedKeyPair()
        {
        }

        public ECertifiedKeyPair(CertifiedKeyPair aObject)
            : base(aObject)
        {
        }

        [Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException" })]
        public ECertifiedKeyPair(byte[] aBytes)
            : base(aBytes, new CertifiedKeyPair())
        {
        }

        [HideFromJava]
        protected ECertifiedKeyPair(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}
