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
    /// <summary>A CMS SignedData (RFC 5652): content, certificates, CRLs and signer infos.</summary>
    [Serializable]
    public class ESignedData : BaseASNWrapper
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void kbz()
        {
        }

        public ESignedData(SignedData aObject)
            : base(aObject)
        {
        }

        [Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException" })]
        public ESignedData(byte[] aBytes)
            : base(aBytes, new SignedData())
        {
        }

        [HideFromJava]
        protected ESignedData(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        private SignedData sd()
        {
            return (SignedData)mObject;
        }

        public virtual long getVersion()
        {
            return sd().version == null ? 0 : sd().version.value;
        }

        public virtual EEncapsulatedContentInfo getEncapsulatedContentInfo()
        {
            return sd().encapContentInfo == null ? null : new EEncapsulatedContentInfo(sd().encapContentInfo);
        }

        public virtual int getSignerInfoCount()
        {
            return sd().signerInfos == null || sd().signerInfos.elements == null ? 0 : sd().signerInfos.elements.Length;
        }

        public virtual ESignerInfo getSignerInfo(int aIndex)
        {
            return new ESignerInfo(sd().signerInfos.elements[aIndex]);
        }

        public virtual java.util.List getSignerInfos()
        {
            java.util.ArrayList result = new java.util.ArrayList();
            for (int i = 0; i < getSignerInfoCount(); i++)
            {
                result.add(getSignerInfo(i));
            }
            return result;
        }

        public virtual CertificateSet getCertificateSet()
        {
            return sd().certificates;
        }

        /// <summary>The X.509 certificates of the certificate set (a list of ECertificate; other choices are skipped).</summary>
        public virtual java.util.List getCertificates()
        {
            java.util.ArrayList result = new java.util.ArrayList();
            CertificateSet set = sd().certificates;
            if (set != null && set.elements != null)
            {
                foreach (CertificateChoices choice in set.elements)
                {
                    if (choice != null && choice.getChoiceID() == CertificateChoices._CERTIFICATE)
                    {
                        result.add(new ECertificate((Certificate)choice.getElement()));
                    }
                }
            }
            return result;
        }

        /// <summary>The CRLs of the revocation set (a list of ECRL; other choices are skipped).</summary>
        public virtual java.util.List getCRLs()
        {
            java.util.ArrayList result = new java.util.ArrayList();
            RevocationInfoChoices set = sd().crls;
            if (set != null && set.elements != null)
            {
                foreach (RevocationInfoChoice choice in set.elements)
                {
                    CertificateList crl = choice == null ? null : choice.getElement() as CertificateList;
                    if (crl != null)
                    {
                        result.add(new ECRL(crl));
                    }
                }
            }
            return result;
        }
    }
}
