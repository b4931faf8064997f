using System;
using System.Runtime.Serialization;
using IKVM.Attributes;
using tr.gov.galrebex.renvevik.raldevia.api.asn.x509;
using tr.gov.galrebex.renvevik.raldevia.asn.cms;

namespace tr.gov.galrebex.renvevik.raldevia.api.asn.cms
{
    /// <summary>A hash algorithm and a hash value (CAdES OtherHashAlgAndValue).</summary>
    [Serializable]
    public class EOtherHashAlgAndValue : BaseASNWrapper
    {
        public EOtherHashAlgAndValue(OtherHashAlgAndValue aObject)
            : base(aObject)
        {
        }

        [HideFromJava]
        protected EOtherHashAlgAndValue(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        public virtual EAlgorithmIdentifier getHashAlg()
        {
            return new EAlgorithmIdentifier(((OtherHashAlgAndValue)mObject).hashAlgorithm);
        }

        public virtual byte[] getHashValue()
        {
            return ((OtherHashAlgAndValue)mObject).hashValue.value;
        }
    }
}
