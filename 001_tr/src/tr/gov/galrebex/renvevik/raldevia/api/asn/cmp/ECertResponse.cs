/*
 * Wraps a CertResponse. Its constructors build the value step by step, each one chaining to the
 * shorter one. The two-argument form sets the request ID and status, the next one adds a certified
 * key pair, and the last one adds rspInfo. The readers return the request ID, the status as an
 * EPKIStatusInfo, and the certified key pair, or null when none is set. isAccepted decides
 * acceptance from the numeric status code.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using com.garlabex.asn1j.runtime;
using IKVM.Attributes;
using IKVM.Runtime;


namespace tr.gov.galrebex.renvevik.raldevia.api.asn.cmp
{
	[Serializable]
	[Signature("Ltr/gov/galrebex/renvevik/raldevia/api/asn/BaseASNWrapper<Ltr/gov/galrebex/renvevik/raldevia/asn/cmp/CertResponse;>;")]
	#pragma warning disable 1591
	public class ECertResponse : BaseASNWrapper
	{
        #region Component Initialization
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public static void InitCertResponse() {}
        #endregion
        
        /// <summary>
        /// certReqId is stored as a new Asn1Integer, and status is stored as the PKIStatusInfo
        /// taken from the given wrapper.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
		public ECertResponse(long certReqId, EPKIStatusInfo status) : base((com.garlabex.asn1j.runtime.Asn1Type) new tr.gov.galrebex.renvevik.raldevia.asn.cmp.CertResponse())
		{
			((tr.gov.galrebex.renvevik.raldevia.asn.cmp.CertResponse) mObject).certReqId = new Asn1Integer(certReqId);
			((tr.gov.galrebex.renvevik.raldevia.asn.cmp.CertResponse) mObject).status = (tr.gov.galrebex.renvevik.raldevia.asn.cmp.PKIStatusInfo) status.getObject();
		}

        /// <summary>
        /// Runs the two-argument constructor first, so the request ID and status are set before the
        /// key pair is added.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
		public ECertResponse(long certReqId, EPKIStatusInfo status, ECertifiedKeyPair certifiedKeyPair) : this(certReqId, status)
		{
			((tr.gov.galrebex.renvevik.raldevia.asn.cmp.CertResponse) mObject).certifiedKeyPair = (tr.gov.galrebex.renvevik.raldevia.asn.cmp.CertifiedKeyPair) certifiedKeyPair.getObject();
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] {
			"tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException"})]
		public ECertResponse(byte[] aBytes) : base(aBytes, (com.garlabex.asn1j.runtime.Asn1Type) new tr.gov.galrebex.renvevik.raldevia.asn.cmp.CertResponse())
		{
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
		public ECertResponse(tr.gov.galrebex.renvevik.raldevia.asn.cmp.CertResponse aObject) : base((com.garlabex.asn1j.runtime.Asn1Type) aObject)
		{
		}

        /// <summary>
        /// The string is turned into an Asn1OctetString; this step is where the declared
        /// Asn1ValueParseException would come from.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] {
			"com.garlabex.asn1j.runtime.Asn1ValueParseException"})]
		public ECertResponse(long certReqId, EPKIStatusInfo status, ECertifiedKeyPair certifiedKeyPair, string rspInfo) : this(certReqId, status, certifiedKeyPair)
		{
			((tr.gov.galrebex.renvevik.raldevia.asn.cmp.CertResponse) mObject).rspInfo = new Asn1OctetString(rspInfo);
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
		public virtual ECertifiedKeyPair getCertifiedKeyPair()
		{
            if (((tr.gov.galrebex.renvevik.raldevia.asn.cmp.CertResponse) mObject).certifiedKeyPair == null)
            {
                return null;
            }
			// Triggers ECertifiedKeyPair's type initialization and then wraps the stored key pair.
			ECertifiedKeyPair.InitCertifiedKeyPair();
			return new ECertifiedKeyPair(((tr.gov.galrebex.renvevik.raldevia.asn.cmp.CertResponse) mObject).certifiedKeyPair);
		}

		public virtual bool isAccepted()
		{
            // A wrapper with no underlying object counts as not accepted.
            if (mObject == null)
            {
                return false;
            }
            long status = ((tr.gov.galrebex.renvevik.raldevia.asn.cmp.CertResponse) mObject).status.status.value;
			// Only status codes 0 and 1 count as accepted; in CMP's PKIStatus these are granted
			// and grantedWithMods. Any other code, such as 2, returns false.
			return status == 0L || status == 1L;
		}

		public virtual long getCertReqID()
		{
			return ((tr.gov.galrebex.renvevik.raldevia.asn.cmp.CertResponse) mObject).certReqId.value;
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
		public virtual EPKIStatusInfo getPkiStatusInfo()
		{
			// Makes sure EPKIStatusInfo is initialized and then wraps the stored status field.
			EPKIStatusInfo.EnsureInitialized();
			return new EPKIStatusInfo(((tr.gov.galrebex.renvevik.raldevia.asn.cmp.CertResponse) mObject).status);
		}

		[HideFromJava]
		protected ECertResponse(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
		
		[HideFromJava]
		static ECertResponse()
		{
			BaseASNWrapper.InitBaseASNWrapper();
		}
	}
}
