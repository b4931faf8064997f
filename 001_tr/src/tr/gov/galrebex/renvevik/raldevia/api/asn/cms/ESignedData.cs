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
        public static void InitializeStatics()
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

        public virtual ECertificateSet getCertificateSet()
        {
            return sd().certificates == null ? null : new ECertificateSet(sd().certificates);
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

        /// <summary>An empty SignedData (version 1, content type id-data, no content, no signers).</summary>
        public ESignedData()
            : base(new SignedData(new CMSVersion(1), new DigestAlgorithmIdentifiers(new AlgorithmIdentifier[0]),
                new EncapsulatedContentInfo(new Asn1ObjectIdentifier(_cmsValues.DataContentTypeOid)), new SignerInfos(new SignerInfo[0])))
        {
        }

        public virtual void setEncapsulatedContentInfo(EEncapsulatedContentInfo aContentInfo)
        {
            sd().encapContentInfo = (EncapsulatedContentInfo)aContentInfo.getObject();
        }

        /// <summary>Adds a digest algorithm unless the set already holds one with its OID.</summary>
        public virtual void addDigestAlgorithm(EAlgorithmIdentifier aAlgorithm)
        {
            if (sd().digestAlgorithms == null)
            {
                sd().digestAlgorithms = new DigestAlgorithmIdentifiers(new AlgorithmIdentifier[0]);
            }
            AlgorithmIdentifier[] elements = sd().digestAlgorithms.elements ?? new AlgorithmIdentifier[0];
            foreach (AlgorithmIdentifier element in elements)
            {
                if (EExtensions.sameOid(element.algorithm, aAlgorithm.getAlgorithm()))
                {
                    return;
                }
            }
            sd().digestAlgorithms.elements = (AlgorithmIdentifier[])extendArray(elements, aAlgorithm.getObject());
        }

        /// <summary>Adds a certificate unless the set already holds it.</summary>
        public virtual void addCertificate(ECertificate aCertificate)
        {
            if (getCertificates().contains(aCertificate))
            {
                return;
            }
            if (sd().certificates == null)
            {
                sd().certificates = new CertificateSet(new CertificateChoices[0]);
            }
            CertificateChoices choice = new CertificateChoices();
            choice.set_certificate((Certificate)aCertificate.getObject());
            sd().certificates.elements = (CertificateChoices[])extendArray(sd().certificates.elements ?? new CertificateChoices[0], choice);
        }

        /// <summary>Adds a CRL unless the set already holds it.</summary>
        public virtual void addCRL(ECRL aCRL)
        {
            if (getCRLs().contains(aCRL))
            {
                return;
            }
            if (sd().crls == null)
            {
                sd().crls = new RevocationInfoChoices(new RevocationInfoChoice[0]);
            }
            RevocationInfoChoice choice = new RevocationInfoChoice();
            choice.set_crl((CertificateList)aCRL.getObject());
            sd().crls.elements = (RevocationInfoChoice[])extendArray(sd().crls.elements ?? new RevocationInfoChoice[0], choice);
        }

        public virtual void addSignerInfo(ESignerInfo aSignerInfo)
        {
            if (sd().signerInfos == null)
            {
                sd().signerInfos = new SignerInfos(new SignerInfo[0]);
            }
            sd().signerInfos.elements = (SignerInfo[])extendArray(sd().signerInfos.elements ?? new SignerInfo[0], aSignerInfo.getObject());
        }

        private static readonly int[] OcspResponseFormat = { 1, 3, 6, 1, 5, 5, 7, 16, 2 };

        /// <summary>The OCSP responses of the revocation set (other-format id-ri-ocsp-response entries, as EOCSPResponse).</summary>
        public virtual java.util.List getOSCPResponses()
        {
            java.util.ArrayList result = new java.util.ArrayList();
            RevocationInfoChoices set = sd().crls;
            if (set != null && set.elements != null)
            {
                foreach (RevocationInfoChoice choice in set.elements)
                {
                    OtherRevocationInfoFormat other = choice == null ? null : choice.getElement() as OtherRevocationInfoFormat;
                    if (other != null && other.otherRevInfoFormat != null && java.util.Arrays.equals(other.otherRevInfoFormat.value, OcspResponseFormat))
                    {
                        result.add(new tr.gov.galrebex.renvevik.raldevia.api.asn.ocsp.EOCSPResponse(other.otherRevInfo.value));
                    }
                }
            }
            return result;
        }

        /// <summary>Adds an OCSP response (as an id-ri-ocsp-response entry) unless the set already holds it.</summary>
        public virtual void addOCSPResponse(tr.gov.galrebex.renvevik.raldevia.api.asn.ocsp.EOCSPResponse aResponse)
        {
            if (getOSCPResponses().contains(aResponse))
            {
                return;
            }
            if (sd().crls == null)
            {
                sd().crls = new RevocationInfoChoices(new RevocationInfoChoice[0]);
            }
            RevocationInfoChoice choice = new RevocationInfoChoice();
            choice.set_other(new OtherRevocationInfoFormat(OcspResponseFormat, new Asn1OpenType(aResponse.getEncoded())));
            sd().crls.elements = (RevocationInfoChoice[])extendArray(sd().crls.elements ?? new RevocationInfoChoice[0], choice);
        }
    }
}
