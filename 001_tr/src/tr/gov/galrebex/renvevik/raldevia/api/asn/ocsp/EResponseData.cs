using System;
using System.Runtime.Serialization;
using IKVM.Attributes;
using tr.gov.galrebex.renvevik.raldevia.api.asn.x509;
using tr.gov.galrebex.renvevik.raldevia.asn.ocsp;

namespace tr.gov.galrebex.renvevik.raldevia.api.asn.ocsp
{
    /// <summary>The signed part of a basic OCSP response.</summary>
    [Serializable]
    public class EResponseData : BaseASNWrapper
    {
        public EResponseData(ResponseData aObject)
            : base(aObject)
        {
        }

        [HideFromJava]
        protected EResponseData(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        private ResponseData rd()
        {
            return (ResponseData)mObject;
        }

        public virtual EResponderID getResponderID()
        {
            return new EResponderID(rd().responderID);
        }

        /// <summary>1 by name, 2 by key.</summary>
        public virtual int getResponderIDType()
        {
            return rd().responderID.getChoiceID();
        }

        public virtual EName getResponderIdByName()
        {
            return getResponderID().getResponderIdByName();
        }

        public virtual byte[] getResponderIdByKey()
        {
            return getResponderID().getResponderIdByKey();
        }

        public virtual java.util.Calendar getProducedAt()
        {
            return rd().producedAt.getTime();
        }

        public virtual int getSingleResponseCount()
        {
            return rd().responses == null || rd().responses.elements == null ? 0 : rd().responses.elements.Length;
        }

        public virtual ESingleResponse getSingleResponse(int aIndex)
        {
            return new ESingleResponse(rd().responses.elements[aIndex]);
        }

        public virtual EExtensions getResponseExtensions()
        {
            return rd().responseExtensions == null ? null : new EExtensions(rd().responseExtensions);
        }
    }
}
