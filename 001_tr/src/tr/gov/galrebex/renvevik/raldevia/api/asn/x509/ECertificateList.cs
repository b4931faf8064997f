/*
 * Wraps an ASN.1 CertificateList that is held in the base field mObject and cast back on every
 * access. The getters build new wrapper objects around the current fields, and the setters store
 * the unwrapped objects that are passed in. The signing part is the encoding of the TBSCertList
 * alone, while the signature is stored separately as a bit string.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using com.garlabex.asn1j.runtime;
using IKVM.Attributes;
using tr.gov.galrebex.renvevik.raldevia.asn.x509;

namespace tr.gov.galrebex.renvevik.raldevia.api.asn.x509
{
    [Serializable]
    [Signature("Ltr/gov/galrebex/renvevik/raldevia/api/asn/BaseASNWrapper<Ltr/gov/galrebex/renvevik/raldevia/asn/x509/CertificateList;>;")]
    public class ECertificateList : BaseASNWrapper
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public new static void TouchStaticState()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ECertificateList(CertificateList aObject)
            : base(aObject)
        {
        }

        /// <summary>
        /// Declared to throw RALDEVIAException. The bytes and a fresh CertificateList go to the
        /// base constructor.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException" })]
        public ECertificateList(byte[] aBytes)
            : base(aBytes, new CertificateList())
        {
        }

        /// <summary>
        /// Setting an empty TBSCertList here means getTBSCertList on a new instance returns a
        /// wrapper rather than null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ECertificateList()
            : base(new CertificateList())
        {
            ((CertificateList)mObject).tbsCertList = new TBSCertList();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual EAlgorithmIdentifier getSignatureAlgorithm()
        {
            EAlgorithmIdentifier.TouchStaticState();
            // Each call builds a new wrapper around whatever signatureAlgorithm currently holds.
            return new EAlgorithmIdentifier(((CertificateList)mObject).signatureAlgorithm);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void setSignatureAlgorithm(EAlgorithmIdentifier signatureAlgorithm)
        {
            ((CertificateList)mObject).signatureAlgorithm = (AlgorithmIdentifier)signatureAlgorithm.getObject();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception" })]
        public virtual byte[] getSigningPart()
        {
            // Calls RegisterTbsCertListType before encoding. The result covers only the
            // tbsCertList field, not the algorithm or the signature.
            ETBSCertList.RegisterTbsCertListType();
            return new ETBSCertList(((CertificateList)mObject).tbsCertList).getEncoded();
        }

        public virtual byte[] getSignature()
        {
            // Returns the bit string's value array directly. If no signature has been set, this
            // throws NullReferenceException.
            return ((CertificateList)mObject).signature.value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void setSignature(byte[] signature)
        {
            var tb = (CertificateList)mObject;
            Asn1BitString.Warmup();
            // The bit length is the byte count shifted left by three, so a 256-byte signature is
            // stored as 2048 bits and no trailing bits go unused.
            tb.signature = new Asn1BitString(signature.Length << 3, signature);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void setTBSCertList(ETBSCertList tbsCertList)
        {
            ((CertificateList)mObject).tbsCertList = (TBSCertList)tbsCertList.getObject();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual ETBSCertList getTBSCertList()
        {
            // A list without a TBSCertList yields null rather than a wrapper around null.
            if (((CertificateList)mObject).tbsCertList == null)
            {
                return null;
            }

            ETBSCertList.RegisterTbsCertListType();
            return new ETBSCertList(((CertificateList)mObject).tbsCertList);
        }

        [HideFromJava]
        static ECertificateList()
        {
            // Touches BaseASNWrapper's static state when this type is first initialised.
            BaseASNWrapper.TouchStaticState();
        }

        [HideFromJava]
        protected ECertificateList(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}
