using System;
using System.Runtime.Serialization;
using IKVM.Attributes;
using tr.gov.galrebex.renvevik.raldevia.asn.cms;

namespace tr.gov.galrebex.renvevik.raldevia.api.asn.cms
{
    /// <summary>The signature policy identifier attribute: an explicit policy, or the policy implied by the data.</summary>
    [Serializable]
    public class ESignaturePolicy : BaseASNWrapper
    {
        public ESignaturePolicy(SignaturePolicy aObject)
            : base(aObject)
        {
        }

        [Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException" })]
        public ESignaturePolicy(byte[] aBytes)
            : base(aBytes, new SignaturePolicy())
        {
        }

        [HideFromJava]
        protected ESignaturePolicy(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        /// <summary>The explicit policy, or null when the policy is implied.</summary>
        public virtual ESignaturePolicyId getSignaturePolicyId()
        {
            SignaturePolicy policy = (SignaturePolicy)mObject;
            return policy.getChoiceID() == SignaturePolicy._SIGNATUREPOLICYID ? new ESignaturePolicyId((SignaturePolicyId)policy.getElement()) : null;
        }
    }
}
