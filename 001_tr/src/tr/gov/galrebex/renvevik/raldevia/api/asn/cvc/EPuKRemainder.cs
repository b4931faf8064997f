/*
 * Wraps a PuKRemainder whose content is a plain byte array. It can start empty and be filled
 * through setPuKRemainder, or be built from an encoded form, in which case the base constructor
 * does the decoding.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using IKVM.Attributes;
using tr.gov.galrebex.renvevik.raldevia.api.asn;
using tr.gov.galrebex.renvevik.raldevia.asn.cvc;

namespace tr.gov.galrebex.renvevik.raldevia.api.asn.cvc
{
    [Serializable]
    [global::IKVM.Attributes.Signature("Ltr/gov/galrebex/renvevik/raldevia/api/asn/BaseASNWrapper<Ltr/gov/galrebex/renvevik/raldevia/asn/cvc/PuKRemainder;>;")]
    public class EPuKRemainder : BaseASNWrapper
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public static void EnsurePuKRemainderInitialized()
        {
        }

        /// <summary>
        /// The base constructor fills the new PuKRemainder from aEncoded and may raise
        /// RALDEVIAException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException" })]
        public EPuKRemainder(byte[] aEncoded)
            : base(aEncoded, new PuKRemainder())
        {
        }

        /// <summary>
        /// Leaves value unset until setPuKRemainder runs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public EPuKRemainder()
            : base(new PuKRemainder())
        {
        }

        /// <summary>
        /// Stores the caller's array directly, so later changes to that array are visible here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void setPuKRemainder(byte[] aPukRemainderValue)
        {
            ((PuKRemainder)getObject()).value = aPukRemainderValue;
        }

        /// <summary>
        /// Used by .NET serialization; restoring the state is left to the base class.
        /// </summary>
        [HideFromJava]
        protected EPuKRemainder(global::System.Runtime.Serialization.SerializationInfo p0, global::System.Runtime.Serialization.StreamingContext p1)
            : base(p0, p1)
        {
        }
    }
}
