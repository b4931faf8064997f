using System;
using System.Runtime.Serialization;
using com.garlabex.asn1j.runtime;
using IKVM.Attributes;
using tr.gov.galrebex.renvevik.raldevia.asn.cms;

namespace tr.gov.galrebex.renvevik.raldevia.api.asn.cms
{
    /// <summary>An explicit signature policy (CAdES SignaturePolicyId): the policy's OID and its hash.</summary>
    [Serializable]
    public class ESignaturePolicyId : BaseASNWrapper
    {
        public ESignaturePolicyId(SignaturePolicyId aObject)
            : base(aObject)
        {
        }

        [HideFromJava]
        protected ESignaturePolicyId(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        public virtual Asn1ObjectIdentifier getPolicyObjectIdentifier()
        {
            return ((SignaturePolicyId)mObject).sigPolicyId;
        }

        public virtual EOtherHashAlgAndValue getHashInfo()
        {
            OtherHashAlgAndValue hash = ((SignaturePolicyId)mObject).sigPolicyHash;
            return hash == null ? null : new EOtherHashAlgAndValue(hash);
        }
    }
}
