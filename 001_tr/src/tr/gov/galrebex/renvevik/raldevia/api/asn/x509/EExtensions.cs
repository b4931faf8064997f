using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using com.garlabex.asn1j.runtime;
using IKVM.Attributes;
using tr.gov.galrebex.renvevik.raldevia.api.common;
using tr.gov.galrebex.renvevik.raldevia.asn.x509;
using Extension = tr.gov.galrebex.renvevik.raldevia.asn.x509.Extension;

namespace tr.gov.galrebex.renvevik.raldevia.api.asn.x509
{
    /// <summary>
    /// The extensions of a certificate, CRL, CRL entry or request: look-up by identifier and typed
    /// access to the standard extensions (absent extension: null).
    /// </summary>
    [Serializable]
    public class EExtensions : BaseASNWrapper
    {
        public static readonly Asn1ObjectIdentifier ID_AD_CAIssuers = new Asn1ObjectIdentifier(new int[] { 1, 3, 6, 1, 5, 5, 7, 48, 2 });
        public static readonly Asn1ObjectIdentifier ID_AD_OCSP = new Asn1ObjectIdentifier(new int[] { 1, 3, 6, 1, 5, 5, 7, 48, 1 });
        public static readonly Asn1ObjectIdentifier ID_CE_SubjectKeyIdentifier = new Asn1ObjectIdentifier(new int[] { 2, 5, 29, 14 });
        public static readonly Asn1ObjectIdentifier ID_CE_KeyUsage = new Asn1ObjectIdentifier(new int[] { 2, 5, 29, 15 });
        public static readonly Asn1ObjectIdentifier ID_CE_SubjectAltName = new Asn1ObjectIdentifier(new int[] { 2, 5, 29, 17 });
        public static readonly Asn1ObjectIdentifier ID_CE_IssuerAltName = new Asn1ObjectIdentifier(new int[] { 2, 5, 29, 18 });
        public static readonly Asn1ObjectIdentifier ID_CE_BasicConstraints = new Asn1ObjectIdentifier(new int[] { 2, 5, 29, 19 });
        public static readonly Asn1ObjectIdentifier ID_CE_CRLDistributionPoints = new Asn1ObjectIdentifier(new int[] { 2, 5, 29, 31 });
        public static readonly Asn1ObjectIdentifier ID_CE_AuthorityKeyIdentifier = new Asn1ObjectIdentifier(new int[] { 2, 5, 29, 35 });
        public static readonly Asn1ObjectIdentifier ID_CE_CertificateIssuer = new Asn1ObjectIdentifier(new int[] { 2, 5, 29, 29 });
        public static readonly Asn1ObjectIdentifier ID_PE_AuthorityInfoAccess = new Asn1ObjectIdentifier(new int[] { 1, 3, 6, 1, 5, 5, 7, 1, 1 });

        /// <summary>deltaCRLIndicator (2.5.29.27).</summary>
        public static readonly Asn1ObjectIdentifier kjl = new Asn1ObjectIdentifier(new int[] { 2, 5, 29, 27 });
        /// <summary>cRLNumber (2.5.29.20).</summary>
        public static readonly Asn1ObjectIdentifier kjq = new Asn1ObjectIdentifier(new int[] { 2, 5, 29, 20 });
        /// <summary>cRLReasons (2.5.29.21).</summary>
        public static readonly Asn1ObjectIdentifier kjr = new Asn1ObjectIdentifier(new int[] { 2, 5, 29, 21 });
        /// <summary>extKeyUsage (2.5.29.37).</summary>
        public static readonly Asn1ObjectIdentifier kjt = new Asn1ObjectIdentifier(new int[] { 2, 5, 29, 37 });
        /// <summary>issuingDistributionPoint (2.5.29.28).</summary>
        public static readonly Asn1ObjectIdentifier kjx = new Asn1ObjectIdentifier(new int[] { 2, 5, 29, 28 });

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void InitializeStatics()
        {
        }

        public EExtensions()
            : base(new Extensions())
        {
            ((Extensions)mObject).elements = new Extension[0];
        }

        public EExtensions(Extensions aObject)
            : base(aObject)
        {
        }

        [Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException" })]
        public EExtensions(byte[] aBytes)
            : base(aBytes, new Extensions())
        {
        }

        [HideFromJava]
        protected EExtensions(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        private Extension[] elements()
        {
            Extensions extensions = (Extensions)mObject;
            if (extensions == null || extensions.elements == null)
            {
                return new Extension[0];
            }
            return extensions.elements;
        }

        public virtual int getExtensionCount()
        {
            return elements().Length;
        }

        public virtual EExtension getExtension(int aIndex)
        {
            return new EExtension(elements()[aIndex]);
        }

        /// <summary>The extension with the given identifier, or null.</summary>
        public virtual EExtension getExtension(Asn1ObjectIdentifier aOid)
        {
            foreach (Extension extension in elements())
            {
                if (sameOid(extension.extnID, aOid))
                {
                    return new EExtension(extension);
                }
            }
            return null;
        }

        public virtual EExtension getExtension(int[] aOid)
        {
            return getExtension(new Asn1ObjectIdentifier(aOid));
        }

        public virtual void addExtension(EExtension aExtension)
        {
            Extensions extensions = (Extensions)mObject;
            extensions.elements = (Extension[])extendArray(extensions.elements ?? new Extension[0], aExtension.getObject());
        }

        internal static bool sameOid(Asn1ObjectIdentifier a, Asn1ObjectIdentifier b)
        {
            if (a == null || b == null || a.value == null || b.value == null)
            {
                return false;
            }
            if (a.value.Length != b.value.Length)
            {
                return false;
            }
            for (int i = 0; i < a.value.Length; i++)
            {
                if (a.value[i] != b.value[i])
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>The extension value (the content of extnValue) of the given extension, or null.</summary>
        private byte[] valueOf(Asn1ObjectIdentifier aOid)
        {
            EExtension extension = getExtension(aOid);
            return extension == null ? null : extension.getValue();
        }

        public virtual EKeyUsage getKeyUsage()
        {
            byte[] value = valueOf(ID_CE_KeyUsage);
            return value == null ? null : new EKeyUsage(value);
        }

        public virtual EAuthorityInfoAccessSyntax getAuthorityInfoAccessSyntax()
        {
            byte[] value = valueOf(ID_PE_AuthorityInfoAccess);
            return value == null ? null : new EAuthorityInfoAccessSyntax(value);
        }

        public virtual ECRLDistributionPoints getCRLDistributionPoints()
        {
            byte[] value = valueOf(ID_CE_CRLDistributionPoints);
            return value == null ? null : new ECRLDistributionPoints(value);
        }

        public virtual ESubjectKeyIdentifier getSubjectKeyIdentifier()
        {
            byte[] value = valueOf(ID_CE_SubjectKeyIdentifier);
            if (value == null)
            {
                return null;
            }
            Asn1OctetString keyId = new Asn1OctetString();
            decodeInto(value, keyId);
            return new ESubjectKeyIdentifier(keyId.value);
        }

        public virtual EAuthorityKeyIdentifier getAuthorityKeyIdentifier()
        {
            byte[] value = valueOf(ID_CE_AuthorityKeyIdentifier);
            return value == null ? null : new EAuthorityKeyIdentifier(value);
        }

        public virtual EBasicConstraints getBasicConstraints()
        {
            byte[] value = valueOf(ID_CE_BasicConstraints);
            return value == null ? null : new EBasicConstraints(value);
        }

        public virtual ESubjectAltName getSubjectAltName()
        {
            byte[] value = valueOf(ID_CE_SubjectAltName);
            return value == null ? null : new ESubjectAltName(value);
        }

        /// <summary>The issuer alternative name as the generated type (a list of general names), or null.</summary>
        public virtual IssuerAltName getIssuerAltName()
        {
            byte[] value = valueOf(ID_CE_IssuerAltName);
            if (value == null)
            {
                return null;
            }
            IssuerAltName name = new IssuerAltName();
            decodeInto(value, name);
            return name;
        }

        public virtual EExtendedKeyUsage getExtendedKeyUsage()
        {
            byte[] value = valueOf(kjt);
            if (value == null)
            {
                return null;
            }
            ExtKeyUsageSyntax syntax = new ExtKeyUsageSyntax();
            decodeInto(value, syntax);
            return new EExtendedKeyUsage(syntax);
        }

        public virtual EIssuingDistributionPoint getIssuingDistributionPoint()
        {
            byte[] value = valueOf(kjx);
            return value == null ? null : new EIssuingDistributionPoint(value);
        }

        /// <summary>The CRL number extension, or null.</summary>
        public virtual EExtension getCRLNumber()
        {
            return getExtension(kjq);
        }

        /// <summary>The delta CRL indicator's base CRL number, or null.</summary>
        public virtual java.math.BigInteger getDeltaCRLIndicator()
        {
            return integerValue(kjl);
        }

        internal java.math.BigInteger integerValue(Asn1ObjectIdentifier aOid)
        {
            byte[] value = valueOf(aOid);
            if (value == null)
            {
                return null;
            }
            Asn1BigInteger number = new Asn1BigInteger();
            decodeInto(value, number);
            return number.value;
        }

        /// <summary>The CRL entry reason code, or -1 when the entry has none.</summary>
        public virtual int getCRLReason()
        {
            byte[] value = valueOf(kjr);
            if (value == null)
            {
                return -1;
            }
            try
            {
                // the generated enumeration decodes through its DECODER (shared value instances)
                CRLReason reason = (CRLReason)CRLReason.DECODER.decode(new Asn1DerDecodeBuffer(value), true, 0);
                return new ECRLReason(reason).getValue();
            }
            catch (System.Exception ex)
            {
                throw new RALDEVIAException(ex);
            }
        }

        /// <summary>The CRL entry's certificate issuer extension (indirect CRLs), or null.</summary>
        public virtual ECertificateIssuer getCertificateIssuer()
        {
            byte[] value = valueOf(ID_CE_CertificateIssuer);
            if (value == null)
            {
                return null;
            }
            CertificateIssuer issuer = new CertificateIssuer();
            decodeInto(value, issuer);
            return new ECertificateIssuer(issuer);
        }
    }
}
