using System;
using System.Runtime.Serialization;
using com.garlabex.asn1j.runtime;
using IKVM.Attributes;
using tr.gov.galrebex.renvevik.raldevia.api.asn.x509;
using tr.gov.galrebex.renvevik.raldevia.asn.ocsp;
using tr.gov.galrebex.renvevik.raldevia.asn.x509;

namespace tr.gov.galrebex.renvevik.raldevia.api.asn.ocsp
{
    /// <summary>An OCSP responder id: by name (type 1) or by key hash (type 2).</summary>
    [Serializable]
    public class EResponderID : BaseASNWrapper
    {
        public EResponderID(ResponderID aObject)
            : base(aObject)
        {
        }

        public EResponderID(EName aName)
            : base(new ResponderID(ResponderID._BYNAME, aName.getObject()))
        {
        }

        [HideFromJava]
        protected EResponderID(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        public virtual int getType()
        {
            return ((ResponderID)mObject).getChoiceID();
        }

        public virtual EName getResponderIdByName()
        {
            return getType() == ResponderID._BYNAME ? new EName((Name)((ResponderID)mObject).getElement()) : null;
        }

        public virtual byte[] getResponderIdByKey()
        {
            return getType() == ResponderID._BYKEY ? ((Asn1OctetString)((ResponderID)mObject).getElement()).value : null;
        }
    }
}
