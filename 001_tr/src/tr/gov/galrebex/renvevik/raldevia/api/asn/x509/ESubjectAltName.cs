using System;
using System.Runtime.Serialization;
using IKVM.Attributes;
using tr.gov.galrebex.renvevik.raldevia.asn.x509;

namespace tr.gov.galrebex.renvevik.raldevia.api.asn.x509
{
    /// <summary>The subject alternative name extension (a GeneralNames).</summary>
    [Serializable]
    public class ESubjectAltName : EGeneralNames
    {
        public ESubjectAltName(SubjectAltName aObject)
            : base(aObject)
        {
        }

        [Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException" })]
        public ESubjectAltName(byte[] aBytes)
            : base(new SubjectAltName())
        {
            decodeInto(aBytes, mObject);
        }

        [HideFromJava]
        protected ESubjectAltName(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}
