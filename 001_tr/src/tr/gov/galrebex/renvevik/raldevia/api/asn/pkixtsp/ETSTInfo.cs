using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using com.garlabex.asn1j.runtime;
using IKVM.Attributes;
using tr.gov.galrebex.renvevik.raldevia.api.asn.x509;
using tr.gov.galrebex.renvevik.raldevia.asn.pkixtsp;

namespace tr.gov.galrebex.renvevik.raldevia.api.asn.pkixtsp
{
    /// <summary>The content of a timestamp token (RFC 3161 TSTInfo).</summary>
    [Serializable]
    public class ETSTInfo : BaseASNWrapper
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void InitializeStatics()
        {
        }

        public ETSTInfo(TSTInfo aObject)
            : base(aObject)
        {
        }

        [Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException" })]
        public ETSTInfo(byte[] aBytes)
            : base(aBytes, new TSTInfo())
        {
        }

        [HideFromJava]
        protected ETSTInfo(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        private TSTInfo tst()
        {
            return (TSTInfo)mObject;
        }

        /// <summary>The time of stamping (genTime).</summary>
        public virtual java.util.Calendar getTime()
        {
            return tst().genTime.getTime();
        }

        public virtual Asn1ObjectIdentifier getPolicy()
        {
            return tst().policy;
        }

        public virtual EAlgorithmIdentifier getHashAlgorithm()
        {
            return new EAlgorithmIdentifier(tst().messageImprint.hashAlgorithm);
        }

        public virtual byte[] getHashedMessage()
        {
            return tst().messageImprint.hashedMessage.value;
        }

        public virtual java.math.BigInteger getSerialNumber()
        {
            return tst().serialNumber.value;
        }

        /// <summary>The nonce, or null when the token has none.</summary>
        public virtual java.math.BigInteger getNonce()
        {
            return tst().nonce == null ? null : tst().nonce.value;
        }

        public virtual EGeneralName getTSA()
        {
            return tst().tsa == null ? null : new EGeneralName(tst().tsa);
        }
    }
}
