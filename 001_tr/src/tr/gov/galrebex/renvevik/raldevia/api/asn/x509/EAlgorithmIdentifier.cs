using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using com.garlabex.asn1j.runtime;
using IKVM.Attributes;
using tr.gov.galrebex.renvevik.raldevia.asn.x509;

namespace tr.gov.galrebex.renvevik.raldevia.api.asn.x509
{
    /// <summary>An algorithm identifier: the algorithm's OID and its optional encoded parameters.</summary>
    [Serializable]
    public class EAlgorithmIdentifier : BaseASNWrapper
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public new static void TouchStaticState()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void InitializeStatics()
        {
        }

        public EAlgorithmIdentifier(AlgorithmIdentifier aObject)
            : base(aObject)
        {
        }

        [Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException" })]
        public EAlgorithmIdentifier(byte[] aBytes)
            : base(aBytes, new AlgorithmIdentifier())
        {
        }

        /// <summary>aParams is the complete encoding of the parameters (e.g. 05 00 for NULL), or null for none.</summary>
        public EAlgorithmIdentifier(int[] aAlgorithm, byte[] aParams)
            : base(new AlgorithmIdentifier())
        {
            AlgorithmIdentifier ai = (AlgorithmIdentifier)mObject;
            ai.algorithm = new Asn1ObjectIdentifier(aAlgorithm);
            ai.parameters = aParams == null ? null : new Asn1OpenType(aParams);
        }

        [HideFromJava]
        protected EAlgorithmIdentifier(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        public virtual Asn1ObjectIdentifier getAlgorithm()
        {
            return ((AlgorithmIdentifier)mObject).algorithm;
        }

        /// <summary>The encoded parameters, or null.</summary>
        public virtual byte[] getParameters()
        {
            Asn1OpenType parameters = ((AlgorithmIdentifier)mObject).parameters;
            return parameters == null ? null : parameters.value;
        }

        public virtual bool isAlgorithmEquals(Asn1ObjectIdentifier aOid)
        {
            return EExtensions.sameOid(getAlgorithm(), aOid);
        }

        public virtual bool isAlgorithmEquals(int[] aOid)
        {
            return isAlgorithmEquals(new Asn1ObjectIdentifier(aOid));
        }

        public override string toString()
        {
            Asn1ObjectIdentifier oid = getAlgorithm();
            return oid == null || oid.value == null ? "null" : string.Join(".", Array.ConvertAll(oid.value, i => i.ToString()));
        }
    }
}
