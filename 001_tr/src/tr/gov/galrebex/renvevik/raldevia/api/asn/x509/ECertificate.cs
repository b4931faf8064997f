using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using com.garlabex.asn1j.runtime;
using IKVM.Attributes;
using tr.gov.galrebex.renvevik.raldevia.api.common;
using tr.gov.galrebex.renvevik.raldevia.asn.x509;
using Version = tr.gov.galrebex.renvevik.raldevia.asn.x509.Version;

namespace tr.gov.galrebex.renvevik.raldevia.api.asn.x509
{
    /// <summary>
    /// An X.509 certificate (RFC 5280 Certificate): read from DER/BER bytes, a base64 string or a
    /// file (DER or PEM), with typed access to the fields and extensions and conversion to the Java
    /// and .NET certificate classes.
    /// </summary>
    [Serializable]
    public class ECertificate : BaseASNWrapper
    {
        // extended key usage purposes (RFC 5280 4.2.1.12)
        private static readonly int[] ID_KP_TIMESTAMPING = { 1, 3, 6, 1, 5, 5, 7, 3, 8 };
        private static readonly int[] ID_KP_OCSPSIGNING = { 1, 3, 6, 1, 5, 5, 7, 3, 9 };

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void InitializeStatics()
        {
        }

        public ECertificate(Certificate aObject)
            : base(aObject)
        {
        }

        [Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException" })]
        public ECertificate(byte[] aBytes)
            : base(aBytes, new Certificate())
        {
        }

        /// <summary>The certificate in base64 (as the OCSP configuration stores it); PEM armour is accepted too.</summary>
        [Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException" })]
        public ECertificate(string aBase64)
            : base(decodeBase64(aBase64), new Certificate())
        {
        }

        /// <summary>Reads a DER or PEM certificate file.</summary>
        [Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException", "java.io.IOException" })]
        public ECertificate(java.io.File aFile)
            : base(readFile(aFile), new Certificate())
        {
        }

        [Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException" })]
        public ECertificate(java.io.InputStream aStream)
            : base(aStream, new Certificate())
        {
        }

        [HideFromJava]
        protected ECertificate(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        internal static byte[] decodeBase64(string aText)
        {
            if (aText == null)
            {
                throw new RALDEVIAException("No certificate data");
            }
            try
            {
                return pemOrBase64(aText);
            }
            catch (FormatException ex)
            {
                throw new RALDEVIAException(ex);
            }
        }

        private static byte[] pemOrBase64(string aText)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            foreach (string line in aText.Split('\n'))
            {
                string l = line.Trim();
                if (l.StartsWith("-----"))
                {
                    continue;
                }
                sb.Append(l);
            }
            return Convert.FromBase64String(sb.ToString());
        }

        internal static byte[] readFile(java.io.File aFile)
        {
            if (aFile == null)
            {
                throw new RALDEVIAException("No certificate file");
            }
            byte[] bytes;
            try
            {
                bytes = System.IO.File.ReadAllBytes(aFile.getPath());
            }
            catch (System.Exception ex)
            {
                throw new java.io.IOException(ex.Message);
            }
            // PEM: text starting with the armour line
            if (bytes.Length > 10 && bytes[0] == (byte)'-')
            {
                try
                {
                    return pemOrBase64(System.Text.Encoding.ASCII.GetString(bytes));
                }
                catch (FormatException ex)
                {
                    throw new RALDEVIAException(ex);
                }
            }
            return bytes;
        }

        private Certificate cert()
        {
            return (Certificate)mObject;
        }

        private TBSCertificate tbs()
        {
            return ((Certificate)mObject).tbsCertificate;
        }

        public virtual Certificate getCertificate()
        {
            return cert();
        }

        /// <summary>0 for v1, 1 for v2, 2 for v3 (the encoded value).</summary>
        public virtual EVersion getVersion()
        {
            if (tbs().version == null)
            {
                return new EVersion(new Version(0));
            }
            return new EVersion(tbs().version);
        }

        public virtual java.math.BigInteger getSerialNumber()
        {
            return tbs().serialNumber.value;
        }

        /// <summary>Upper-case hex of the serial number's two's-complement bytes.</summary>
        public virtual string getSerialNumberHex()
        {
            java.math.BigInteger serial = getSerialNumber();
            if (serial == null)
            {
                return null;
            }
            return toHex(serial.toByteArray());
        }

        internal static string toHex(byte[] aBytes)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder(aBytes.Length * 2);
            foreach (byte b in aBytes)
            {
                sb.Append(b.ToString("X2"));
            }
            return sb.ToString();
        }

        public virtual EName getIssuer()
        {
            return new EName(tbs().issuer);
        }

        public virtual EName getSubject()
        {
            return new EName(tbs().subject);
        }

        public virtual java.util.Calendar getNotBefore()
        {
            return new ETime(tbs().validity.notBefore).getTime();
        }

        public virtual java.util.Calendar getNotAfter()
        {
            return new ETime(tbs().validity.notAfter).getTime();
        }

        public virtual ESubjectPublicKeyInfo getSubjectPublicKeyInfo()
        {
            return new ESubjectPublicKeyInfo(tbs().subjectPublicKeyInfo);
        }

        /// <summary>The certificate's extensions; null for a certificate without any (v1/v2).</summary>
        public virtual EExtensions getExtensions()
        {
            if (tbs().extensions == null)
            {
                return null;
            }
            return new EExtensions(tbs().extensions);
        }

        public virtual EAlgorithmIdentifier getSignatureAlgorithm()
        {
            return new EAlgorithmIdentifier(cert().signatureAlgorithm);
        }

        public virtual byte[] getSignatureValue()
        {
            return cert().signature.value;
        }

        /// <summary>The DER encoding of the to-be-signed part, the bytes the issuer's signature covers.</summary>
        public virtual byte[] getTBSEncodedBytes()
        {
            return derEncode(tbs());
        }

        /// <summary>The subject public key as a java.security key.</summary>
        public virtual java.security.PublicKey getPublicKey()
        {
            return asX509Certificate().getPublicKey();
        }

        /// <summary>This certificate as a java.security.cert.X509Certificate (through the X.509 CertificateFactory).</summary>
        public virtual java.security.cert.X509Certificate asX509Certificate()
        {
            java.security.cert.CertificateFactory factory = java.security.cert.CertificateFactory.getInstance("X.509");
            return (java.security.cert.X509Certificate)factory.generateCertificate(new java.io.ByteArrayInputStream(getEncoded()));
        }

        /// <summary>This certificate as a .NET X509Certificate2.</summary>
        public virtual System.Security.Cryptography.X509Certificates.X509Certificate2 asX509Certificate2()
        {
            return new System.Security.Cryptography.X509Certificates.X509Certificate2(getEncoded());
        }

        /// <summary>True when the basic constraints extension marks the subject as a CA.</summary>
        public virtual bool isCACertificate()
        {
            EExtensions extensions = getExtensions();
            if (extensions == null)
            {
                return false;
            }
            EBasicConstraints basicConstraints = extensions.getBasicConstraints();
            return basicConstraints != null && basicConstraints.isCA();
        }

        /// <summary>Issuer and subject are the same name.</summary>
        public virtual bool isSelfIssued()
        {
            return getIssuer().equals(getSubject());
        }

        public virtual bool isTimeStampingCertificate()
        {
            return hasExtendedKeyUsage(ID_KP_TIMESTAMPING);
        }

        public virtual bool isOCSPSigningCertificate()
        {
            return hasExtendedKeyUsage(ID_KP_OCSPSIGNING);
        }

        private bool hasExtendedKeyUsage(int[] aPurpose)
        {
            EExtensions extensions = getExtensions();
            if (extensions == null)
            {
                return false;
            }
            EExtendedKeyUsage eku = extensions.getExtendedKeyUsage();
            return eku != null && eku.hasElement(new Asn1ObjectIdentifier(aPurpose));
        }

        /// <summary>True when one of the CRL distribution points names a CRL issuer other than this certificate's issuer.</summary>
        public virtual bool hasIndirectCRL()
        {
            EExtensions extensions = getExtensions();
            ECRLDistributionPoints points = extensions == null ? null : extensions.getCRLDistributionPoints();
            if (points == null)
            {
                return false;
            }
            for (int i = 0; i < points.getCRLDistributionPointCount(); i++)
            {
                EName crlIssuer = points.getCRLDistributionPoint(i).getCRLIssuer();
                if (crlIssuer != null && !crlIssuer.equals(getIssuer()))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>The CRL issuer named in the first distribution point that names one, else the certificate's issuer.</summary>
        public virtual EName getCRLIssuer()
        {
            EExtensions extensions = getExtensions();
            ECRLDistributionPoints points = extensions == null ? null : extensions.getCRLDistributionPoints();
            if (points != null)
            {
                for (int i = 0; i < points.getCRLDistributionPointCount(); i++)
                {
                    EName crlIssuer = points.getCRLDistributionPoint(i).getCRLIssuer();
                    if (crlIssuer != null)
                    {
                        return crlIssuer;
                    }
                }
            }
            return getIssuer();
        }

        public override string toString()
        {
            return getSubject().stringValue() + " (" + getSerialNumberHex() + ")";
        }
    }
}
