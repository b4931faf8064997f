using System;
using System.Runtime.Serialization;
using com.garlabex.asn1j.runtime;
using IKVM.Attributes;
using tr.gov.galrebex.renvevik.raldevia.asn.cmp;

namespace tr.gov.galrebex.renvevik.raldevia.api.asn.cmp
{
    /// <summary>The supported language tags general info (a list of UTF8 strings).</summary>
    [Serializable]
    public class ESuppLangTagsValue : BaseASNWrapper
    {
        public ESuppLangTagsValue(SuppLangTagsValue aObject)
            : base(aObject)
        {
        }

        public ESuppLangTagsValue(string[] aTags)
            : base(new SuppLangTagsValue(Array.ConvertAll(aTags, t => new Asn1UTF8String(t))))
        {
        }

        [Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException" })]
        public ESuppLangTagsValue(byte[] aBytes)
            : base(aBytes, new SuppLangTagsValue())
        {
        }

        [HideFromJava]
        protected ESuppLangTagsValue(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        public virtual string[] getTags()
        {
            Asn1UTF8String[] elements = ((SuppLangTagsValue)mObject).elements;
            return elements == null ? new string[0] : Array.ConvertAll(elements, e => e.value);
        }
    }
}
