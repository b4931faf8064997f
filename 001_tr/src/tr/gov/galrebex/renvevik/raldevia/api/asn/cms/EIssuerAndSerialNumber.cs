using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using com.garlabex.asn1j.runtime;
using IKVM.Attributes;
using tr.gov.galrebex.renvevik.raldevia.api.asn.x509;
using tr.gov.galrebex.renvevik.raldevia.asn.cms;
using tr.gov.galrebex.renvevik.raldevia.asn.x509;

namespace tr.gov.galrebex.renvevik.raldevia.api.asn.cms
{
    /// <summary>A certificate named by its issuer and serial number.</summary>
    [Serializable]
    public class EIssuerAndSerialNumber : BaseASNWrapper
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void InitializeStatics()
        {
        }

        public EIssuerAndSerialNumber(IssuerAndSerialNumber aObject)
            : base(aObject)
        {
        }

        [Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException" })]
        public EIssuerAndSerialNumber(byte[] aBytes)
            : base(aBytes, new IssuerAndSerialNumber())
        {
        }

        /// <summary>The issuer and serial number of aCertificate.</summary>
        public EIssuerAndSerialNumber(ECertificate aCertificate)
            : base(new IssuerAndSerialNumber())
        {
            IssuerAndSerialNumber ias = (IssuerAndSerialNumber)mObject;
            ias.issuer = (Name)aCertificate.getIssuer().getObject();
            ias.serialNumber = new Asn1BigInteger(aCertificate.getSerialNumber());
        }

        [HideFromJava]
        protected EIssuerAndSerialNumber(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        public virtual EName getIssuer()
        {
            return new EName(((IssuerAndSerialNumber)mObject).issuer);
        }

        public virtual java.math.BigInteger getSerialNumber()
        {
            return ((IssuerAndSerialNumber)mObject).serialNumber.value;
        }
    }
}
