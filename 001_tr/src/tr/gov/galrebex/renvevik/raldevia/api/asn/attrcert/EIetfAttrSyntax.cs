/*
 * Builds and reads an ASN.1 IetfAttrSyntax value: an optional policy authority plus a sequence of
 * value elements, each holding octets, a UTF8 string or an object identifier. Each add method
 * wraps its input in a new element and passes it to AddValueElement. That method creates the
 * sequence on first use and reassigns its elements array through BaseASNWrapper.extendArray.
 * getElemCount tolerates a missing object, sequence or array and reports 0. getElem and
 * getElemType index the array with no checks, so callers should bound their index by getElemCount.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using IKVM.Attributes;
using IKVM.Runtime;
using com.garlabex.asn1j.runtime;
using java.io;
using java.lang;
using java.util;
using tr.gov.galrebex.renvevik.raldevia.api.asn;
using tr.gov.galrebex.renvevik.raldevia.api.asn.x509;
using tr.gov.galrebex.renvevik.raldevia.api.common;
using tr.gov.galrebex.renvevik.raldevia.asn.attrcert;
using tr.gov.galrebex.renvevik.raldevia.asn.x509;
namespace tr.gov.galrebex.renvevik.raldevia.api.asn.attrcert
{
    [Signature("Ltr/gov/galrebex/renvevik/raldevia/api/asn/BaseASNWrapper<Ltr/gov/galrebex/renvevik/raldevia/asn/attrcert/IetfAttrSyntax;>;")]
    [Serializable]
    public class EIetfAttrSyntax : BaseASNWrapper
    {
        /// <summary>
        /// The body is empty. Calling it forces the static constructor to run.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public static void InitializeIetfAttrSyntax()
        {
        }

        /// <summary>
        /// All three add methods go through here. The values sequence is created only when absent,
        /// so values from decoding or earlier adds are kept and extended.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AddValueElement(IetfAttrSyntax_values_element element)
        {
            if (((IetfAttrSyntax)mObject).values == null)
            {
                ((IetfAttrSyntax)mObject).values = new _SeqOfIetfAttrSyntax_values_element();
            }
            ((IetfAttrSyntax)mObject).values.elements = (IetfAttrSyntax_values_element[])(object)BaseASNWrapper.extendArray((object[])((IetfAttrSyntax)mObject).values.elements, (object)element);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public EIetfAttrSyntax(IetfAttrSyntax aObject) : base((Asn1Type)aObject)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public EIetfAttrSyntax() : base((Asn1Type)new IetfAttrSyntax())
        {
        }

        /// <summary>
        /// The base constructor decodes aBytes into a new IetfAttrSyntax and may throw
        /// RALDEVIAException.
        /// </summary>
        [Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException" })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public EIetfAttrSyntax(byte[] aBytes) : base(aBytes, (Asn1Type)new IetfAttrSyntax())
        {
        }

        /// <summary>
        /// Replaces any previous authority. A null argument throws NullReferenceException at
        /// getObject, and a result that is not GeneralNames fails the cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void setPolicyAuthority(EGeneralNames policyAuthority)
        {
            ((IetfAttrSyntax)mObject).policyAuthority = (GeneralNames)(object)policyAuthority.getObject();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void addOctet(byte[] octetBytes)
        {
            // Each new element is given one of its three choices through a set_ call before it is
            // added, here the octet string.
            IetfAttrSyntax_values_element element = new IetfAttrSyntax_values_element();
            element.set_octets((Asn1OctetString)new Asn1OctetString(octetBytes));
            AddValueElement(element);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void addString(string elementS)
        {
            IetfAttrSyntax_values_element element = new IetfAttrSyntax_values_element();
            element.set_string((Asn1UTF8String)new Asn1UTF8String(elementS));
            AddValueElement(element);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void addObjectIdentifier(Asn1ObjectIdentifier objectIdentifier)
        {
            IetfAttrSyntax_values_element element = new IetfAttrSyntax_values_element();
            element.set_oid(objectIdentifier);
            AddValueElement(element);
        }

        /// <summary>
        /// Checks each link in turn and returns 0 rather than throwing, so it can be called on a
        /// fresh or decoded object that has no values.
        /// </summary>
        public virtual int getElemCount()
        {
            if (mObject != null)
            {
                if (((IetfAttrSyntax)mObject).values != null)
                {
                    if (((IetfAttrSyntax)mObject).values.elements != null)
                    {
                        return ((IetfAttrSyntax)mObject).values.elements.Length;
                    }
                }
            }
            return 0;
        }

        /// <summary>
        /// Unlike getElemCount, nothing is checked here. A missing values sequence or elements
        /// array throws NullReferenceException, and an i outside 0 to count-1 throws
        /// IndexOutOfRangeException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual Asn1Type getElem(int i)
        {
            return ((IetfAttrSyntax)mObject).values.elements[i].getElement();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual int getElemType(int i)
        {
            return ((IetfAttrSyntax)mObject).values.elements[i].getChoiceID();
        }

        [HideFromJava]
        static EIetfAttrSyntax()
        {
            BaseASNWrapper.InitializeStatics();
        }

        [HideFromJava]
        protected EIetfAttrSyntax(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
