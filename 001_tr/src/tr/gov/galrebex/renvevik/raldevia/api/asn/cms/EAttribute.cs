using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using com.garlabex.asn1j.runtime;
using IKVM.Attributes;
using tr.gov.galrebex.renvevik.raldevia.asn.x509;
using Attribute = tr.gov.galrebex.renvevik.raldevia.asn.x509.Attribute;

namespace tr.gov.galrebex.renvevik.raldevia.api.asn.cms
{
    /// <summary>
    /// A CMS/X.501 attribute: its type and its set of values, each value kept as its complete
    /// encoding.
    /// </summary>
    [Serializable]
    public class EAttribute : BaseASNWrapper
    {
        /// <summary>Flag read by the converted callers; it carries no meaning here.</summary>
        public static bool b;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void InitializeStatics()
        {
        }

        public EAttribute()
            : base(new Attribute())
        {
            ((Attribute)mObject).values = new _SetOfAttributeValue(new Asn1OpenType[0]);
        }

        public EAttribute(Attribute aObject)
            : base(aObject)
        {
        }

        [Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException" })]
        public EAttribute(byte[] aBytes)
            : base(aBytes, new Attribute())
        {
        }

        /// <summary>An attribute of the given type with no values yet.</summary>
        public EAttribute(Asn1ObjectIdentifier aType)
            : this()
        {
            ((Attribute)mObject).type = aType;
        }

        [HideFromJava]
        protected EAttribute(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        private Attribute attr()
        {
            return (Attribute)mObject;
        }

        private Asn1OpenType[] values()
        {
            _SetOfAttributeValue set = attr().values;
            return set == null || set.elements == null ? new Asn1OpenType[0] : set.elements;
        }

        public virtual Asn1ObjectIdentifier getType()
        {
            return attr().type;
        }

        public virtual void setType(Asn1ObjectIdentifier aType)
        {
            attr().type = aType;
        }

        public virtual int getValueCount()
        {
            return values().Length;
        }

        /// <summary>The complete encoding (tag, length, content) of value aIndex.</summary>
        public virtual byte[] getValue(int aIndex)
        {
            return values()[aIndex].value;
        }

        /// <summary>Replaces the value at aIndex with a complete encoding.</summary>
        public virtual void setValue(int aIndex, byte[] aEncodedValue)
        {
            values()[aIndex] = new Asn1OpenType(aEncodedValue);
        }

        /// <summary>Adds a value given as its complete encoding.</summary>
        public virtual void addValue(byte[] aEncodedValue)
        {
            if (attr().values == null)
            {
                attr().values = new _SetOfAttributeValue(new Asn1OpenType[0]);
            }
            attr().values.elements = (Asn1OpenType[])extendArray(values(), new Asn1OpenType(aEncodedValue));
        }

        /// <summary>Adds a value given as an ASN.1 object (stored DER encoded).</summary>
        public virtual void addValue(Asn1Type aValue)
        {
            addValue(derEncode(aValue));
        }

        public override string toString()
        {
            Asn1ObjectIdentifier type = getType();
            return (type == null || type.value == null ? "null" : string.Join(".", Array.ConvertAll(type.value, i => i.ToString()))) + " (" + getValueCount() + ")";
        }
    }
}
