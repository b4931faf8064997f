/*
 * Joins a NonSelfDescCVC with a header octet string that carries the bytes of a HeaderList.
 * Building it from parts stores the CVC's inner object and wraps the header list's value. The
 * getters build new wrappers each time, and getHeaderList goes through EHeaderList.fromValue so
 * that the header can be parsed with getListInfo.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using com.garlabex.asn1j.runtime;
using IKVM.Attributes;
using tr.gov.galrebex.renvevik.raldevia.api.asn;
using tr.gov.galrebex.renvevik.raldevia.asn.cvc;

namespace tr.gov.galrebex.renvevik.raldevia.api.asn.cvc
{
    [Serializable]
    [global::IKVM.Attributes.Signature("Ltr/gov/galrebex/renvevik/raldevia/api/asn/BaseASNWrapper<Ltr/gov/galrebex/renvevik/raldevia/asn/cvc/NonSelfDescCVCwithHeader;>;")]
    public class ENonSelfDescCVCwithHeader : BaseASNWrapper
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public static void EnsureNonSelfDescCVCwithHeaderInitialized()
        {
        }

        /// <summary>
        /// Wraps aObject itself without copying it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ENonSelfDescCVCwithHeader(NonSelfDescCVCwithHeader aObject)
            : base(aObject)
        {
        }

        /// <summary>
        /// Stores the inner NonSelfDescCVC of aCVC rather than a copy, so later setters on aCVC
        /// also change this certificate.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void setCVC(ENonSelfDescCVC aCVC)
        {
            ((NonSelfDescCVCwithHeader)getObject()).cvc = (NonSelfDescCVC)aCVC.getObject();
        }

        /// <summary>
        /// Only the HeaderList's value bytes are kept; the EHeaderList wrapper itself is not.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void setHeaderList(EHeaderList aHeaderList)
        {
            var nonSelfDescCVCwithHeader = (NonSelfDescCVCwithHeader)getObject();
            Asn1OctetString.Placeholder();
            nonSelfDescCVCwithHeader.header = new Asn1OctetString(((HeaderList)aHeaderList.getObject()).value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException" })]
        public ENonSelfDescCVCwithHeader(byte[] aEncoded)
            : base(aEncoded, new NonSelfDescCVCwithHeader())
        {
        }

        /// <summary>
        /// Neither argument may be null, because each setter calls getObject on it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ENonSelfDescCVCwithHeader(ENonSelfDescCVC aCvc, EHeaderList aHeaderList)
            : base(new NonSelfDescCVCwithHeader())
        {
            setCVC(aCvc);
            setHeaderList(aHeaderList);
        }

        /// <summary>
        /// Each call returns a new wrapper around the same inner cvc, so changes made through it
        /// reach this object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual ENonSelfDescCVC getNonSelfDescCVC()
        {
            ENonSelfDescCVC.EnsureNonSelfDescCVCInitialized();
            return new ENonSelfDescCVC(((NonSelfDescCVCwithHeader)getObject()).cvc);
        }

        /// <summary>
        /// Throws NullReferenceException if header is unset; otherwise the returned EHeaderList
        /// holds the header's value array.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException" })]
        public virtual EHeaderList getHeaderList()
        {
            return EHeaderList.fromValue(((NonSelfDescCVCwithHeader)getObject()).header.value);
        }

        [HideFromJava]
        protected ENonSelfDescCVCwithHeader(global::System.Runtime.Serialization.SerializationInfo p0, global::System.Runtime.Serialization.StreamingContext p1)
            : base(p0, p1)
        {
        }
    }
}
