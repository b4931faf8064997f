/*
 * Wraps a CRMF CertReqMsg and hands out its two parts, the certificate request and the proof of
 * possession, each in its own wrapper type. The two getters handle null differently.
 * getCertRequest returns null when nothing is wrapped or certReq is absent. getProofOfPossession
 * passes pop on unchecked.
 */
#define JAVA_EXPLICIT_THIS_ACCESS_ON_FIELDS
#define JAVA_EXPLICIT_THIS_ACCESS_ON_METHODS

using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using IKVM.Attributes;

namespace tr.gov.galrebex.renvevik.raldevia.api.asn.crmf
{
	[Serializable]
	[Signature("Ltr/gov/galrebex/renvevik/raldevia/api/asn/BaseASNWrapper<Ltr/gov/galrebex/renvevik/raldevia/asn/c" +
		"rmf/CertReqMsg;>;")]	
	public class ECertReqMsg : BaseASNWrapper
	{
		/// <summary>
		/// Has no body; calling it forces the static constructor below to run first.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		public static void EnsureLoaded()
		{
		}

		/// <summary>
		/// Wraps an existing structure, yet is still declared to throw RALDEVIAException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[ThrowsAttribute(new string[]{"tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException"})]
		public ECertReqMsg(tr.gov.galrebex.renvevik.raldevia.asn.crmf.CertReqMsg aCertReqMsg) : base((global::com.garlabex.asn1j.runtime.Asn1Type) aCertReqMsg)
		{
		}

		/// <summary>
		/// Decodes aBytes into a new CertReqMsg.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[ThrowsAttribute(new string[]{"tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException"})]
		public ECertReqMsg(byte[] aBytes) : base(aBytes, (global::com.garlabex.asn1j.runtime.Asn1Type)new tr.gov.galrebex.renvevik.raldevia.asn.crmf.CertReqMsg())
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual ECertRequest getCertRequest()
		{
            // Null comes back both for an empty wrapper and for a message without certReq.
            if (this.mObject == null || ((tr.gov.galrebex.renvevik.raldevia.asn.crmf.CertReqMsg)(this.mObject)).certReq == null)
            {
                return null;
            }
            // Forces ECertRequest's static setup before its constructor is called.
            ECertRequest.EnsureLoaded();
            return new ECertRequest(((tr.gov.galrebex.renvevik.raldevia.asn.crmf.CertReqMsg)this.mObject).certReq);
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual EProofOfPossession getProofOfPossession()
		{
            // Unlike getCertRequest, there is no null check here. A null mObject throws
            // NullReferenceException, and a null pop is handed to the wrapper as is.
            EProofOfPossession.EnsureProofOfPossessionInit();
            return new EProofOfPossession(((tr.gov.galrebex.renvevik.raldevia.asn.crmf.CertReqMsg)(this.mObject)).pop);
		}

		[HideFromJava]
		static ECertReqMsg()
		{
			BaseASNWrapper.InitializeStatics();
		}

		[HideFromJava]
		protected ECertReqMsg(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
