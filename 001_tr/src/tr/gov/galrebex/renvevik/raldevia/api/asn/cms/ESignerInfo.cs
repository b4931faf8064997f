using System;
using System.Runtime.Serialization;
using com.garlabex.asn1j.runtime;
using IKVM.Attributes;
using tr.gov.galrebex.renvevik.raldevia.api.asn.x509;
using tr.gov.galrebex.renvevik.raldevia.asn.cms;
using tr.gov.galrebex.renvevik.raldevia.asn.x509;
using Attribute = tr.gov.galrebex.renvevik.raldevia.asn.x509.Attribute;

namespace tr.gov.galrebex.renvevik.raldevia.api.asn.cms
{
    /// <summary>One SignerInfo of a CMS SignedData: who signed, with which algorithms, the signature and the attributes.</summary>
    [Serializable]
    public class ESignerInfo : BaseASNWrapper
    {
        public ESignerInfo()
            : base(new SignerInfo())
        {
        }

        public ESignerInfo(SignerInfo aObject)
            : base(aObject)
        {
        }

        [Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException" })]
        public ESignerInfo(byte[] aBytes)
            : base(aBytes, new SignerInfo())
        {
        }

        [HideFromJava]
        protected ESignerInfo(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        private SignerInfo si()
        {
            return (SignerInfo)mObject;
        }

        public virtual long getVersion()
        {
            return si().version == null ? 0 : si().version.value;
        }

        public virtual void setVersion(long aVersion)
        {
            si().version = new CMSVersion(aVersion);
        }

        public virtual ESignerIdentifier getSignerIdentifier()
        {
            return new ESignerIdentifier(si().sid);
        }

        public virtual void setSignerIdentifier(ESignerIdentifier aSid)
        {
            si().sid = (SignerIdentifier)aSid.getObject();
        }

        public virtual EAlgorithmIdentifier getDigestAlgorithm()
        {
            return new EAlgorithmIdentifier(si().digestAlgorithm);
        }

        public virtual void setDigestAlgorithm(EAlgorithmIdentifier aAlgorithm)
        {
            si().digestAlgorithm = (AlgorithmIdentifier)aAlgorithm.getObject();
        }

        public virtual EAlgorithmIdentifier getSignatureAlgorithm()
        {
            return new EAlgorithmIdentifier(si().signatureAlgorithm);
        }

        public virtual void setSignatureAlgorithm(EAlgorithmIdentifier aAlgorithm)
        {
            si().signatureAlgorithm = (AlgorithmIdentifier)aAlgorithm.getObject();
        }

        public virtual byte[] getSignature()
        {
            return si().signature == null ? null : si().signature.value;
        }

        public virtual void setSignature(byte[] aSignature)
        {
            si().signature = new Asn1OctetString(aSignature);
        }

        private static EAttribute[] wrap(Attribute[] aAttributes)
        {
            if (aAttributes == null)
            {
                return new EAttribute[0];
            }
            return (EAttribute[])wrapArray(aAttributes, typeof(EAttribute));
        }

        private static java.util.List find(Attribute[] aAttributes, Asn1ObjectIdentifier aType)
        {
            java.util.ArrayList result = new java.util.ArrayList();
            foreach (EAttribute attribute in wrap(aAttributes))
            {
                if (EExtensions.sameOid(attribute.getType(), aType))
                {
                    result.add(attribute);
                }
            }
            return result;
        }

        /// <summary>The signed attributes (an empty set when the SignerInfo has none).</summary>
        public virtual ESignedAttributes getSignedAttributes()
        {
            return new ESignedAttributes(si().signedAttrs ?? new SignedAttributes(new Attribute[0]));
        }

        /// <summary>The unsigned attributes (an empty set when the SignerInfo has none).</summary>
        public virtual EUnsignedAttributes getUnsignedAttributes()
        {
            return new EUnsignedAttributes(si().unsignedAttrs ?? new UnsignedAttributes(new Attribute[0]));
        }

        /// <summary>The signed attributes of the given type (a list of EAttribute, empty when none).</summary>
        public virtual java.util.List getSignedAttribute(Asn1ObjectIdentifier aType)
        {
            return find(si().signedAttrs == null ? null : si().signedAttrs.elements, aType);
        }

        /// <summary>The unsigned attributes of the given type (a list of EAttribute, empty when none).</summary>
        public virtual java.util.List getUnsignedAttribute(Asn1ObjectIdentifier aType)
        {
            return find(si().unsignedAttrs == null ? null : si().unsignedAttrs.elements, aType);
        }

        public virtual void addSignedAttribute(EAttribute aAttribute)
        {
            if (si().signedAttrs == null)
            {
                si().signedAttrs = new SignedAttributes(new Attribute[0]);
            }
            si().signedAttrs.elements = (Attribute[])extendArray(si().signedAttrs.elements ?? new Attribute[0], aAttribute.getObject());
        }

        public virtual void addUnsignedAttribute(EAttribute aAttribute)
        {
            if (si().unsignedAttrs == null)
            {
                si().unsignedAttrs = new UnsignedAttributes(new Attribute[0]);
            }
            si().unsignedAttrs.elements = (Attribute[])extendArray(si().unsignedAttrs.elements ?? new Attribute[0], aAttribute.getObject());
        }

        /// <summary>The DER encoding of the signed attributes as a SET (the bytes the signature covers), or null.</summary>
        public virtual byte[] getSignedAttributesBytes()
        {
            return si().signedAttrs == null ? null : derEncode(si().signedAttrs);
        }

        private EAttribute firstSigned(Asn1ObjectIdentifier aType)
        {
            java.util.List list = getSignedAttribute(aType);
            return list.isEmpty() ? null : (EAttribute)list.get(0);
        }

        private EAttribute firstUnsigned(Asn1ObjectIdentifier aType)
        {
            java.util.List list = getUnsignedAttribute(aType);
            return list.isEmpty() ? null : (EAttribute)list.get(0);
        }

        /// <summary>The signaturePolicyIdentifier attribute's value, or null when the signer has none.</summary>
        [Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException" })]
        public virtual ESignaturePolicy getPolicyAttr()
        {
            EAttribute attribute = firstSigned(new Asn1ObjectIdentifier(new int[] { 1, 2, 840, 113549, 1, 9, 16, 2, 15 }));
            return attribute == null ? null : new ESignaturePolicy(attribute.getValue(0));
        }

        /// <summary>The Turkish signature profile the policy identifier names, or null.</summary>
        public virtual tr.gov.galrebex.renvevik.raldevia.api.asn.profile.TurkishESigProfile getProfile()
        {
            try
            {
                ESignaturePolicy policy = getPolicyAttr();
                if (policy == null || policy.getSignaturePolicyId() == null)
                {
                    return null;
                }
                return tr.gov.galrebex.renvevik.raldevia.api.asn.profile.TurkishESigProfile.getSignatureProfile(policy.getSignaturePolicyId().getPolicyObjectIdentifier().value);
            }
            catch (System.Exception)
            {
                return null;
            }
        }

        /// <summary>The signingTime attribute as a calendar, or null when the signer has none.</summary>
        [Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException" })]
        public virtual java.util.Calendar getSigningTime()
        {
            EAttribute attribute = firstSigned(new Asn1ObjectIdentifier(new int[] { 1, 2, 840, 113549, 1, 9, 5 }));
            if (attribute == null)
            {
                return null;
            }
            try
            {
                Time time = new Time();
                time.decode(new Asn1DerDecodeBuffer(attribute.getValue(0)));
                return tr.gov.galrebex.renvevik.raldevia.asn.util.UtilTime.timeToCalendar(time);
            }
            catch (System.Exception ex)
            {
                throw new tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException(ex);
            }
        }

        /// <summary>The completeCertificateReferences attribute's value, or null.</summary>
        public virtual ECompleteCertificateReferences getCompleteCertificateReferences()
        {
            EAttribute attribute = firstUnsigned(new Asn1ObjectIdentifier(new int[] { 1, 2, 840, 113549, 1, 9, 16, 2, 21 }));
            return attribute == null ? null : new ECompleteCertificateReferences(attribute.getValue(0));
        }

        /// <summary>The completeRevocationReferences attribute's value, or null.</summary>
        public virtual ECompleteRevocationReferences getCompleteRevocationReferences()
        {
            EAttribute attribute = firstUnsigned(new Asn1ObjectIdentifier(new int[] { 1, 2, 840, 113549, 1, 9, 16, 2, 22 }));
            return attribute == null ? null : new ECompleteRevocationReferences(attribute.getValue(0));
        }

        /// <summary>Drops every unsigned attribute of the given type.</summary>
        public virtual void removeUnsignedAttributes(Asn1ObjectIdentifier aType)
        {
            if (si().unsignedAttrs == null || si().unsignedAttrs.elements == null)
            {
                return;
            }
            java.util.ArrayList kept = new java.util.ArrayList();
            foreach (Attribute attribute in si().unsignedAttrs.elements)
            {
                if (!EExtensions.sameOid(attribute.type, aType))
                {
                    kept.add(attribute);
                }
            }
            si().unsignedAttrs.elements = (Attribute[])kept.toArray(new Attribute[kept.size()]);
        }
    }
}
