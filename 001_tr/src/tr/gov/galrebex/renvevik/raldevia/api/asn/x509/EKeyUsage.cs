using System;
using System.Runtime.Serialization;
using com.garlabex.asn1j.runtime;
using IKVM.Attributes;

namespace tr.gov.galrebex.renvevik.raldevia.api.asn.x509
{
    /// <summary>
    /// The key usage extension (a BIT STRING, RFC 5280 4.2.1.3): bit 0 digitalSignature,
    /// 1 nonRepudiation, 2 keyEncipherment, 3 dataEncipherment, 4 keyAgreement, 5 keyCertSign,
    /// 6 cRLSign, 7 encipherOnly, 8 decipherOnly.
    /// </summary>
    [Serializable]
    public class EKeyUsage : BaseASNWrapper
    {
        public const int DIGITAL_SIGNATURE = 0;
        public const int NON_REPUDIATION = 1;
        public const int KEY_ENCIPHERMENT = 2;
        public const int DATA_ENCIPHERMENT = 3;
        public const int KEY_AGREEMENT = 4;
        public const int KEY_CERT_SIGN = 5;
        public const int CRL_SIGN = 6;
        public const int ENCIPHER_ONLY = 7;
        public const int DECIPHER_ONLY = 8;

        public EKeyUsage(Asn1BitString aObject)
            : base(aObject)
        {
        }

        [Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException" })]
        public EKeyUsage(byte[] aBytes)
            : base(aBytes, new Asn1BitString())
        {
        }

        [HideFromJava]
        protected EKeyUsage(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        /// <summary>Whether the given bit is set; bits beyond the encoded length are clear.</summary>
        public virtual bool isSet(int aBit)
        {
            Asn1BitString bits = (Asn1BitString)mObject;
            if (bits.value == null || aBit < 0 || aBit >= bits.value.Length * 8)
            {
                return false;
            }
            return (bits.value[aBit / 8] & (0x80 >> (aBit % 8))) != 0;
        }

        public virtual bool isDigitalSignature()
        {
            return isSet(DIGITAL_SIGNATURE);
        }

        public virtual bool isNonRepudiation()
        {
            return isSet(NON_REPUDIATION);
        }

        public virtual bool isKeyEncipherment()
        {
            return isSet(KEY_ENCIPHERMENT);
        }

        public virtual bool isDataEncipherment()
        {
            return isSet(DATA_ENCIPHERMENT);
        }

        public virtual bool isKeyAgreement()
        {
            return isSet(KEY_AGREEMENT);
        }

        public virtual bool isKeyCertSign()
        {
            return isSet(KEY_CERT_SIGN);
        }

        public virtual bool isCRLSign()
        {
            return isSet(CRL_SIGN);
        }

        public virtual bool isEncipherOnly()
        {
            return isSet(ENCIPHER_ONLY);
        }

        public virtual bool isDecipherOnly()
        {
            return isSet(DECIPHER_ONLY);
        }
    }
}
