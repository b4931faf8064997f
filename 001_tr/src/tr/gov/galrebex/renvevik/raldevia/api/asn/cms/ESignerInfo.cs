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

        public virtual EAttribute[] getSignedAttributes()
        {
            return wrap(si().signedAttrs == null ? null : si().signedAttrs.elements);
        }

        public virtual EAttribute[] getUnsignedAttributes()
        {
            return wrap(si().unsignedAttrs == null ? null : si().unsignedAttrs.elements);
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
    }
}
