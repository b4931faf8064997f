/*
 * Wraps a CRMF CertRequest and exposes its request ID, certificate template and controls. The
 * template and controls getters wrap the structure's fields in ECertTemplate and EControls, after
 * forcing those types' static setup. None of the getters checks for missing fields.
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
		"rmf/CertRequest;>;")]	
	public class ECertRequest : BaseASNWrapper
	{
		/// <summary>
		/// Has no body; calling it forces the static constructor below to run first.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		public static void EnsureLoaded()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ECertRequest(tr.gov.galrebex.renvevik.raldevia.asn.crmf.CertRequest aObject) : base((global::com.garlabex.asn1j.runtime.Asn1Type) aObject)
		{
		}

		/// <summary>
		/// Decodes aBytes into a new CertRequest.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[ThrowsAttribute(new string[]{"tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException"})]
		public ECertRequest(byte[] aBytes) : base(aBytes, (global::com.garlabex.asn1j.runtime.Asn1Type)new tr.gov.galrebex.renvevik.raldevia.asn.crmf.CertRequest())
		{
		}

		public virtual long getCertReqId()
		{
			// Reads the ID as a long; a missing certReqId throws NullReferenceException instead of
			// giving a default.
			return ((tr.gov.galrebex.renvevik.raldevia.asn.crmf.CertRequest)this.mObject).certReqId.value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual ECertTemplate getCertTemplate()
		{
			ECertTemplate.EnsureLoaded();
			// A null certTemplate is passed to the wrapper unchanged rather than turned into a
			// null result.
			return new ECertTemplate(((tr.gov.galrebex.renvevik.raldevia.asn.crmf.CertRequest)this.mObject).certTemplate);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual EControls getControls()
		{
			EControls.EnsureLoaded();
			// Same pattern as getCertTemplate, applied to the controls field.
			return new EControls(((tr.gov.galrebex.renvevik.raldevia.asn.crmf.CertRequest)mObject).controls);
		}

		[HideFromJava]
		static ECertRequest()
		{
			BaseASNWrapper.InitializeStatics();
		}

		[HideFromJava]
		protected ECertRequest(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
