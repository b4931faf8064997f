/*
 * Holds the three octet-string parts of a NonSelfDescCVC: signature, puKRemainder and car. Each
 * setter wraps the given array in a new Asn1OctetString on the inner object, and each getter
 * returns that string's value. puKRemainder is optional: the two-array constructor never sets it,
 * and getPuKRemainder then returns null. getSignature and getCar, by contrast, assume their fields
 * are set.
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
    [global::IKVM.Attributes.Signature("Ltr/gov/galrebex/renvevik/raldevia/api/asn/BaseASNWrapper<Ltr/gov/galrebex/renvevik/raldevia/asn/cvc/NonSelfDescCVC;>;")]
    public class ENonSelfDescCVC : BaseASNWrapper
    {
        /// <summary>
        /// Has an empty body, so a call does nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public static void EnsureNonSelfDescCVCInitialized()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void setSignature(byte[] aSignature)
        {
            ((NonSelfDescCVC)getObject()).signature = new Asn1OctetString(aSignature);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void setPuKRemainder(byte[] aPuKRemainder)
        {
            ((NonSelfDescCVC)getObject()).puKRemainder = new Asn1OctetString(aPuKRemainder);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void setCar(byte[] aCar)
        {
            ((NonSelfDescCVC)getObject()).car = new Asn1OctetString(aCar);
        }

        /// <summary>
        /// Decoding aEncoded into the fresh NonSelfDescCVC is done by the base constructor.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException" })]
        public ENonSelfDescCVC(byte[] aEncoded)
            : base(aEncoded, new NonSelfDescCVC())
        {
        }

        /// <summary>
        /// Wraps aObject itself, so setters here change it for every other holder of that object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ENonSelfDescCVC(NonSelfDescCVC aObject)
            : base(aObject)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ENonSelfDescCVC(byte[] aSignature, byte[] aPuKRemainder, byte[] aCar)
            : base(new NonSelfDescCVC())
        {
            setSignature(aSignature);
            setPuKRemainder(aPuKRemainder);
            setCar(aCar);
        }

        /// <summary>
        /// Leaves puKRemainder null, and getPuKRemainder reports that as null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ENonSelfDescCVC(byte[] aSignature, byte[] aCar)
            : base(new NonSelfDescCVC())
        {
            setSignature(aSignature);
            setCar(aCar);
        }

        /// <summary>
        /// Throws NullReferenceException if signature was never set, for example on a wrapped
        /// object that lacks it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual byte[] getSignature()
        {
            return ((NonSelfDescCVC)getObject()).signature.value;
        }

        /// <summary>
        /// The null check lets a certificate without a public key remainder return null instead of
        /// throwing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual byte[] getPuKRemainder()
        {
            if (((NonSelfDescCVC)getObject()).puKRemainder != null)
            {
                return ((NonSelfDescCVC)getObject()).puKRemainder.value;
            }

            return null;
        }

        /// <summary>
        /// Like getSignature, this assumes car is set.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual byte[] getCar()
        {
            return ((NonSelfDescCVC)getObject()).car.value;
        }

        [HideFromJava]
        protected ENonSelfDescCVC(global::System.Runtime.Serialization.SerializationInfo p0, global::System.Runtime.Serialization.StreamingContext p1)
            : base(p0, p1)
        {
        }
    }
}
