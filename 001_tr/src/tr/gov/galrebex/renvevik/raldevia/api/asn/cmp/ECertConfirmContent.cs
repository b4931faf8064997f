/*
 * Wraps a CertConfirmContent, the list of CertStatus entries. It can be built from an existing
 * object, from encoded bytes, or from an array of ECertStatus wrappers. For the array, unwrapArray
 * pulls out the underlying CertStatus objects and stores them as elements. getCertStatuses does
 * the reverse and wraps the stored CertStatus objects back into ECertStatus instances.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using IKVM.Attributes;
using IKVM.Runtime;


namespace tr.gov.galrebex.renvevik.raldevia.api.asn.cmp
{
	[Serializable]
	[Signature("Ltr/gov/galrebex/renvevik/raldevia/api/asn/BaseASNWrapper<Ltr/gov/galrebex/renvevik/raldevia/asn/cmp/CertConfirmContent;>;")]
	#pragma warning disable 1591
	public class ECertConfirmContent : BaseASNWrapper
	{
        #region Component Initialization
        /// <summary>
        /// Has no body; calling it triggers this type's static constructor.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public static void InitCertConfirmContent() {}
        #endregion
        
        [MethodImpl(MethodImplOptions.NoInlining)]
		public ECertConfirmContent(tr.gov.galrebex.renvevik.raldevia.asn.cmp.CertConfirmContent aObject) : base((com.garlabex.asn1j.runtime.Asn1Type) aObject)
		{
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] {
			"tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException"})]
		public ECertConfirmContent(byte[] aBytes) : base(aBytes, (com.garlabex.asn1j.runtime.Asn1Type) new tr.gov.galrebex.renvevik.raldevia.asn.cmp.CertConfirmContent())
		{
		}

        /// <summary>
        /// Starts from an empty CertConfirmContent and then replaces its elements with the
        /// unwrapped statuses.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
		public ECertConfirmContent(ECertStatus[] certStatuses) : base((com.garlabex.asn1j.runtime.Asn1Type) new tr.gov.galrebex.renvevik.raldevia.asn.cmp.CertConfirmContent())
		{
			((tr.gov.galrebex.renvevik.raldevia.asn.cmp.CertConfirmContent) mObject).elements = (tr.gov.galrebex.renvevik.raldevia.asn.cmp.CertStatus[]) (object) unwrapArray(certStatuses);
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
		public virtual ECertStatus[] getCertStatuses()
		{
			// The ECertStatus class literal tells wrapArray which wrapper type to build, so the
			// result can be cast to ECertStatus[].
			return (ECertStatus[]) (object) wrapArray(((tr.gov.galrebex.renvevik.raldevia.asn.cmp.CertConfirmContent) mObject).elements, ikvm.@internal.ClassLiteral<ECertStatus>.Value);
		}

		[HideFromJava]
		protected ECertConfirmContent(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
		
		[HideFromJava]
		static ECertConfirmContent()
		{
			BaseASNWrapper.InitBaseASNWrapper();
		}
	}
}
