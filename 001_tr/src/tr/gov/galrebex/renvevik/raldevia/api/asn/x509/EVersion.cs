using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using IKVM.Attributes;
using tr.gov.galrebex.renvevik.raldevia.asn.x509;
using Version = tr.gov.galrebex.renvevik.raldevia.asn.x509.Version;

namespace tr.gov.galrebex.renvevik.raldevia.api.asn.x509
{
    /// <summary>A certificate/CRL version number as encoded: 0 = v1, 1 = v2, 2 = v3.</summary>
    [Serializable]
    public class EVersion : BaseASNWrapper
    {
        public const int V1 = 0;
        public const int V2 = 1;
        public const int V3 = 2;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void InitializeStatics()
        {
        }

        public EVersion(Version aObject)
            : base(aObject)
        {
        }

        public EVersion(long aVersion)
            : base(new Version(aVersion))
        {
        }

        [HideFromJava]
        protected EVersion(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        public virtual long getValue()
        {
            return ((Version)mObject).value;
        }

        public override string toString()
        {
            return "v" + (getValue() + 1);
        }
    }
}
