using System;
using System.Runtime.Serialization;
using IKVM.Attributes;
using tr.gov.galrebex.renvevik.raldevia.asn.x509;

namespace tr.gov.galrebex.renvevik.raldevia.api.asn.x509
{
    /// <summary>The basic constraints extension: whether the subject is a CA, and its path length limit.</summary>
    [Serializable]
    public class EBasicConstraints : BaseASNWrapper
    {
        public EBasicConstraints(BasicConstraints aObject)
            : base(aObject)
        {
        }

        [Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException" })]
        public EBasicConstraints(byte[] aBytes)
            : base(aBytes, new BasicConstraints())
        {
        }

        [HideFromJava]
        protected EBasicConstraints(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        /// <summary>The cA flag; false when absent (its DEFAULT).</summary>
        public virtual bool isCA()
        {
            BasicConstraints bc = (BasicConstraints)mObject;
            return bc.cA != null && bc.cA.value;
        }

        /// <summary>The path length constraint, or -1 when there is none.</summary>
        public virtual long getPathLenConstraint()
        {
            BasicConstraints bc = (BasicConstraints)mObject;
            return bc.pathLenConstraint == null ? -1 : bc.pathLenConstraint.value;
        }
    }
}
