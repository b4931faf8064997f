using System;
using System.Runtime.Serialization;
using com.garlabex.asn1j.runtime;
using IKVM.Attributes;
using tr.gov.galrebex.renvevik.raldevia.api.asn.x509;
using tr.gov.galrebex.renvevik.raldevia.asn.cms;

namespace tr.gov.galrebex.renvevik.raldevia.api.asn.cms
{
    /// <summary>The ATS hash index of an archive timestamp v3 (ETSI CAdES): the hash algorithm and the hash lists.</summary>
    [Serializable]
    public class EATSHashIndex : BaseASNWrapper
    {
        /// <summary>The hash index type as this wrapper decodes it.</summary>
        [Serializable]
        public class MyATSHashIndex : ATSHashIndex
        {
        }

        public EATSHashIndex(ATSHashIndex aObject)
            : base(aObject)
        {
        }

        [Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException" })]
        public EATSHashIndex(byte[] aBytes)
            : base(aBytes, new MyATSHashIndex())
        {
        }

        [HideFromJava]
        protected EATSHashIndex(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        private ATSHashIndex index()
        {
            return (ATSHashIndex)mObject;
        }

        private static byte[][] values(Asn1OctetString[] aElements)
        {
            return aElements == null ? new byte[0][] : Array.ConvertAll(aElements, e => e.value);
        }

        /// <summary>The hash algorithm (SHA-256 when the index leaves it out, its DEFAULT).</summary>
        public virtual EAlgorithmIdentifier gethashIndAlgorithm()
        {
            if (index().hashIndAlgorithm == null)
            {
                return new EAlgorithmIdentifier(new int[] { 2, 16, 840, 1, 101, 3, 4, 2, 1 }, null);
            }
            return new EAlgorithmIdentifier(index().hashIndAlgorithm);
        }

        public virtual byte[][] getCertificatesHashIndex()
        {
            return values(index().certificatesHashIndex == null ? null : index().certificatesHashIndex.elements);
        }

        public virtual byte[][] getCrlsHashIndex()
        {
            return values(index().crlsHashIndex == null ? null : index().crlsHashIndex.elements);
        }

        public virtual byte[][] getUnsignedAttrsHashIndex()
        {
            return values(index().unsignedAttrsHashIndex == null ? null : index().unsignedAttrsHashIndex.elements);
        }
    }
}
