using System;
using System.Runtime.Serialization;
using IKVM.Attributes;
using tr.gov.galrebex.renvevik.raldevia.asn.x509;

namespace tr.gov.galrebex.renvevik.raldevia.api.asn.x509
{
    /// <summary>One RDN of a distinguished name (a set of attribute type and value pairs).</summary>
    [Serializable]
    public class ERelativeDistinguishedName : BaseASNWrapper
    {
        public ERelativeDistinguishedName(RelativeDistinguishedName aObject)
            : base(aObject)
        {
        }

        [Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException" })]
        public ERelativeDistinguishedName(byte[] aBytes)
            : base(aBytes, new RelativeDistinguishedName())
        {
        }

        [HideFromJava]
        protected ERelativeDistinguishedName(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        public virtual int getElementCount()
        {
            RelativeDistinguishedName rdn = (RelativeDistinguishedName)mObject;
            return rdn.elements == null ? 0 : rdn.elements.Length;
        }

        public virtual EAttributeTypeAndValue getElement(int aIndex)
        {
            return new EAttributeTypeAndValue(((RelativeDistinguishedName)mObject).elements[aIndex]);
        }
    }
}
