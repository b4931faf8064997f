using System;
using System.Runtime.Serialization;
using com.garlabex.asn1j.runtime;
using IKVM.Attributes;
using tr.gov.galrebex.renvevik.raldevia.api.common;
using tr.gov.galrebex.renvevik.raldevia.asn.cmp;

namespace tr.gov.galrebex.renvevik.raldevia.api.asn.cmp
{
    /// <summary>One InfoTypeAndValue of a CMP message: an identifier and its encoded value.</summary>
    [Serializable]
    public class EInfoTypeAndValue : BaseASNWrapper
    {
        public EInfoTypeAndValue(InfoTypeAndValue aObject)
            : base(aObject)
        {
        }

        /// <summary>aValue is encoded (DER) into the open-type value.</summary>
        [Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException" })]
        public EInfoTypeAndValue(Asn1ObjectIdentifier aType, Asn1Type aValue)
            : base(new InfoTypeAndValue(aType, aValue == null ? null : new Asn1OpenType(encodeValue(aValue))))
        {
        }

        [HideFromJava]
        protected EInfoTypeAndValue(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        private static byte[] encodeValue(Asn1Type aValue)
        {
            try
            {
                return derEncode(aValue);
            }
            catch (System.Exception ex)
            {
                throw new RALDEVIAException(ex);
            }
        }

        public virtual Asn1ObjectIdentifier getInfoType()
        {
            return ((InfoTypeAndValue)mObject).infoType;
        }

        /// <summary>The value decoded into a new instance of aClass (an Asn1Type), or null when there is none.</summary>
        [Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException" })]
        public virtual Asn1Type getGeneralInfo(java.lang.Class aClass)
        {
            InfoTypeAndValue info = (InfoTypeAndValue)mObject;
            if (info.infoValue == null || info.infoValue.value == null)
            {
                return null;
            }
            Asn1Type value;
            try
            {
                value = (Asn1Type)Activator.CreateInstance(ikvm.runtime.Util.getInstanceTypeFromClass(aClass));
            }
            catch (System.Exception ex)
            {
                throw new RALDEVIAException(ex);
            }
            decodeInto(info.infoValue.value, value);
            return value;
        }
    }
}
