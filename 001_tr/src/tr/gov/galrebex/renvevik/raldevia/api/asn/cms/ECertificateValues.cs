using System;
using System.Runtime.Serialization;
using IKVM.Attributes;
using tr.gov.galrebex.renvevik.raldevia.api.asn.x509;
using tr.gov.galrebex.renvevik.raldevia.asn.cms;

namespace tr.gov.galrebex.renvevik.raldevia.api.asn.cms
{
    /// <summary>The certificate values attribute (CAdES CertificateValues): a list of certificates.</summary>
    [Serializable]
    public class ECertificateValues : BaseASNWrapper
    {
        public ECertificateValues(CertificateValues aObject)
            : base(aObject)
        {
        }

        [Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException" })]
        public ECertificateValues(byte[] aBytes)
            : base(aBytes, new CertificateValues())
        {
        }

        [HideFromJava]
        protected ECertificateValues(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        public virtual int getCertificateCount()
        {
            CertificateValues values = (CertificateValues)mObject;
            return values.elements == null ? 0 : values.elements.Length;
        }

        public virtual ECertificate getCertificate(int aIndex)
        {
            return new ECertificate(((CertificateValues)mObject).elements[aIndex]);
        }
    }
}
