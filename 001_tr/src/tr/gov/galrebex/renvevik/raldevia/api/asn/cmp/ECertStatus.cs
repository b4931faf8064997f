/*
 * Wraps a CertStatus entry, with a getter and a setter for each of its certificate hash, request
 * ID and status info. Each setter replaces the field in the wrapped object: with a new
 * Asn1OctetString, a new Asn1Integer, or the PKIStatusInfo held by the given wrapper. The getters
 * read the stored values back. Only getStatusInfo checks for a missing field, and it returns null
 * in that case. Instances are collected into ECertConfirmContent.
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
	[Signature("Ltr/gov/galrebex/renvevik/raldevia/api/asn/BaseASNWrapper<Ltr/gov/galrebex/renvevik/raldevia/asn/cmp/CertStatus;>;")]
	#pragma warning disable 1591
	public class ECertStatus : BaseASNWrapper
	{
        #region Component Initialization
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public static void InitCertStatus() {}
        #endregion
        
        [MethodImpl(MethodImplOptions.NoInlining)]
		public ECertStatus(tr.gov.galrebex.renvevik.raldevia.asn.cmp.CertStatus aObject) : base((com.garlabex.asn1j.runtime.Asn1Type) aObject)
		{
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] {
			"tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException"})]
		public ECertStatus(byte[] aBytes) : base(aBytes, (com.garlabex.asn1j.runtime.Asn1Type) new tr.gov.galrebex.renvevik.raldevia.asn.cmp.CertStatus())
		{
		}

		/// <summary>
		/// Returns the value of the certHash octet string held by the wrapped object.
		/// </summary>
		public virtual byte[] getCertHash()
		{
			return ((tr.gov.galrebex.renvevik.raldevia.asn.cmp.CertStatus) mObject).certHash.value;
		}

        /// <summary>
        /// Replaces certHash with a new Asn1OctetString built from the given bytes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setCertHash(byte[] certHash)
		{
			((tr.gov.galrebex.renvevik.raldevia.asn.cmp.CertStatus) mObject).certHash = new Asn1OctetString(certHash);
		}

		public virtual long getCertReqId()
		{
			return ((tr.gov.galrebex.renvevik.raldevia.asn.cmp.CertStatus) mObject).certReqId.value;
		}

        /// <summary>
        /// Replaces certReqId with a new Asn1Integer, so the long is read back unchanged by
        /// getCertReqId.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setCertReqId(long certReqId)
		{
			((tr.gov.galrebex.renvevik.raldevia.asn.cmp.CertStatus) mObject).certReqId = new Asn1Integer(certReqId);
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
		public virtual EPKIStatusInfo getStatusInfo()
		{
			EPKIStatusInfo statusInfo;
			// When statusInfo is not set, the method returns null instead of a wrapper.
			if (((tr.gov.galrebex.renvevik.raldevia.asn.cmp.CertStatus) mObject).statusInfo == null)
			{
				statusInfo = null;
			}
			else
			{
				// Makes sure EPKIStatusInfo is initialized before the stored status is wrapped.
				EPKIStatusInfo.EnsureInitialized();
				statusInfo = new EPKIStatusInfo(((tr.gov.galrebex.renvevik.raldevia.asn.cmp.CertStatus) mObject).statusInfo);
			}
			return statusInfo;
		}

        /// <summary>
        /// Stores the object returned by statusInfo.getObject(), cast to PKIStatusInfo, as the
        /// status info of this entry.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setStatusInfo(EPKIStatusInfo statusInfo)
		{
			((tr.gov.galrebex.renvevik.raldevia.asn.cmp.CertStatus) mObject).statusInfo = (tr.gov.galrebex.renvevik.raldevia.asn.cmp.PKIStatusInfo) statusInfo.getObject();
		}

		[HideFromJava]
		protected ECertStatus(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
		
		[HideFromJava]
		static ECertStatus()
		{
			BaseASNWrapper.InitBaseASNWrapper();
		}
	}
}
