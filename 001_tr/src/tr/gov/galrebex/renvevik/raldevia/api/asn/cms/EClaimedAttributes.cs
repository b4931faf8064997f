using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using IKVM.Attributes;
using tr.gov.galrebex.renvevik.raldevia.asn.cms;

namespace tr.gov.galrebex.renvevik.raldevia.api.asn.cms
{
    /// <summary>The claimed attributes of a signer-attributes attribute (a list of attributes).</summary>
    [Serializable]
    public class EClaimedAttributes : BaseASNWrapper
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void InitializeStatics()
        {
        }

        public EClaimedAttributes(ClaimedAttributes aObject)
            : base(aObject)
        {
        }

        [HideFromJava]
        protected EClaimedAttributes(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        public virtual int getElementCount()
        {
            ClaimedAttributes attributes = (ClaimedAttributes)mObject;
            return attributes.elements == null ? 0 : attributes.elements.Length;
        }

        public virtual EAttribute getElement(int aIndex)
        {
            return new EAttribute(((ClaimedAttributes)mObject).elements[aIndex]);
        }
    }
}
