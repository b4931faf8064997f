using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using com.garlabex.asn1j.runtime;
using IKVM.Attributes;
using tr.gov.galrebex.renvevik.raldevia.api.common;
using tr.gov.galrebex.renvevik.raldevia.asn.x509;

namespace tr.gov.galrebex.renvevik.raldevia.api.asn.x509
{
    /// <summary>
    /// A certificate revocation list (RFC 5280 CertificateList): issuer, validity period, revoked
    /// entries and CRL extensions.
    /// </summary>
    [Serializable]
    public class ECRL : BaseASNWrapper
    {
        public ECRL(CertificateList aObject)
            : base(aObject)
        {
        }

        [Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException" })]
        public ECRL(byte[] aBytes)
            : base(aBytes, new CertificateList())
        {
        }

        [Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException", "java.io.IOException" })]
        public ECRL(java.io.File aFile)
            : base(ECertificate.readFile(aFile), new CertificateList())
        {
        }

        [Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException" })]
        public ECRL(java.io.InputStream aStream)
            : base(aStream, new CertificateList())
        {
        }

        [HideFromJava]
        protected ECRL(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        private CertificateList crl()
        {
            return (CertificateList)mObject;
        }

        private TBSCertList tbs()
        {
            return crl().tbsCertList;
        }

        private TBSCertList_revokedCertificates_element[] entries()
        {
            _SeqOfTBSCertList_revokedCertificates_element revoked = tbs().revokedCertificates;
            return revoked == null || revoked.elements == null ? new TBSCertList_revokedCertificates_element[0] : revoked.elements;
        }

        public virtual ETBSCertList getTBSCertList()
        {
            return new ETBSCertList(tbs());
        }

        public virtual EVersion getVersion()
        {
            return tbs().version == null ? new EVersion(0) : new EVersion(tbs().version.value);
        }

        public virtual EName getIssuer()
        {
            return new EName(tbs().issuer);
        }

        public virtual java.util.Calendar getThisUpdate()
        {
            return new ETime(tbs().thisUpdate).getTime();
        }

        /// <summary>The next update time, or null when the CRL has none.</summary>
        public virtual java.util.Calendar getNextUpdate()
        {
            return tbs().nextUpdate == null ? null : new ETime(tbs().nextUpdate).getTime();
        }

        /// <summary>The CRL extensions; an empty list (never null) when the CRL has none.</summary>
        public virtual EExtensions getCRLExtensions()
        {
            return tbs().crlExtensions == null ? new EExtensions() : new EExtensions(tbs().crlExtensions);
        }

        public virtual java.math.BigInteger getCRLNumber()
        {
            return getCRLExtensions().integerValue(EExtensions.kjq);
        }

        /// <summary>The base CRL number of a delta CRL, or null for a full CRL.</summary>
        public virtual java.math.BigInteger getBaseCRLNumber()
        {
            return getCRLExtensions().getDeltaCRLIndicator();
        }

        public virtual bool isDeltaCRL()
        {
            return getBaseCRLNumber() != null;
        }

        /// <summary>True when the issuing distribution point extension says the CRL is indirect.</summary>
        public virtual bool isIndirectCRL()
        {
            EIssuingDistributionPoint idp = getCRLExtensions().getIssuingDistributionPoint();
            return idp != null && idp.isIndirectCRL();
        }

        /// <summary>The number of revoked entries.</summary>
        public virtual int getSize()
        {
            return entries().Length;
        }

        public virtual ERevokedCertificateElement getRevokedCerticateElement(int aIndex)
        {
            return new ERevokedCertificateElement(entries()[aIndex]);
        }

        public virtual ERevokedCertificateElement[] getRevokedCertificates()
        {
            return (ERevokedCertificateElement[])wrapArray(entries(), typeof(ERevokedCertificateElement));
        }

        /// <summary>
        /// The certificate issuer of entry aIndex in an indirect CRL: the entry's own certificate
        /// issuer extension, or that of the nearest earlier entry, or the CRL issuer (RFC 5280 5.3.3).
        /// </summary>
        public virtual ECertificateIssuer getCertificateIssuer(int aIndex)
        {
            for (int i = aIndex; i >= 0; i--)
            {
                ECertificateIssuer issuer = getRevokedCerticateElement(i).getCertificateIssuer();
                if (issuer != null)
                {
                    return issuer;
                }
            }
            GeneralName name = new GeneralName();
            name.setElement(EGeneralName.DIRECTORY_NAME, tbs().issuer);
            return new ECertificateIssuer(new CertificateIssuer(new GeneralName[] { name }));
        }

        /// <summary>The index of the entry for the given serial number, or -1.</summary>
        public virtual int indexOf(java.math.BigInteger aSerialNumber)
        {
            TBSCertList_revokedCertificates_element[] list = entries();
            for (int i = 0; i < list.Length; i++)
            {
                if (list[i].userCertificate != null && list[i].userCertificate.value.equals(aSerialNumber))
                {
                    return i;
                }
            }
            return -1;
        }

        public virtual EAlgorithmIdentifier getSignatureAlgorithm()
        {
            return new EAlgorithmIdentifier(crl().signatureAlgorithm);
        }

        public virtual byte[] getSignature()
        {
            return crl().signature.value;
        }

        /// <summary>The DER encoding of the to-be-signed part, the bytes the issuer's signature covers.</summary>
        public virtual byte[] getTBSEncodedBytes()
        {
            return derEncode(tbs());
        }

        public override string toString()
        {
            return getIssuer().stringValue() + " (" + getSize() + ")";
        }
    }
}
