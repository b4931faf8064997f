using System;
using System.Runtime.Serialization;
using IKVM.Attributes;
using tr.gov.galrebex.renvevik.raldevia.api.asn.x509;
using tr.gov.galrebex.renvevik.raldevia.asn.cms;

namespace tr.gov.galrebex.renvevik.raldevia.api.asn.cms
{
    /// <summary>A certificate reference (CAdES OtherCertID): the certificate's hash and, optionally, its issuer and serial.</summary>
    [Serializable]
    public class EOtherCertID : BaseASNWrapper
    {
        public EOtherCertID(OtherCertID aObject)
            : base(aObject)
        {
        }

        [HideFromJava]
        protected EOtherCertID(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        /// <summary>The hash algorithm's OID.</summary>
        public virtual int[] getDigestAlg()
        {
            return OtherHashReader.algorithm(((OtherCertID)mObject).otherCertHash);
        }

        public virtual byte[] getDigestValue()
        {
            return OtherHashReader.value(((OtherCertID)mObject).otherCertHash);
        }

        /// <summary>The referenced certificate's serial number, or null when the reference has no issuer-serial.</summary>
        public virtual java.math.BigInteger getIssuerSerial()
        {
            IssuerSerial serial = ((OtherCertID)mObject).issuerSerial;
            return serial == null || serial.serialNumber == null ? null : serial.serialNumber.value;
        }

        /// <summary>The issuer names of the issuer-serial, or null.</summary>
        public virtual EGeneralNames getIssuer()
        {
            IssuerSerial serial = ((OtherCertID)mObject).issuerSerial;
            return serial == null || serial.issuer == null ? null : new EGeneralNames(serial.issuer);
        }
    }
}
