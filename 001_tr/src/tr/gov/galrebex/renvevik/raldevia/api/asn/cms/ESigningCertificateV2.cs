/*
 * Wraps a SigningCertificateV2 structure so it can be handled through the BaseASNWrapper type. The
 * structure is either one already built or one decoded from bytes, and the class adds no accessors
 * of its own.
 */
#define JAVA_EXPLICIT_THIS_ACCESS_ON_FIELDS
#define JAVA_EXPLICIT_THIS_ACCESS_ON_METHODS

using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using IKVM.Attributes;

namespace tr.gov.galrebex.renvevik.raldevia.api.asn.cms
{
	[Serializable]
	[Signature("Ltr/gov/galrebex/renvevik/raldevia/api/asn/BaseASNWrapper<Ltr/gov/galrebex/renvevik/raldevia/asn/c" +
		"ms/SigningCertificateV2;>;")]	
	public class ESigningCertificateV2 : BaseASNWrapper
	{
		/// <summary>
		/// Has no body; calling it forces the static constructor below to run first, and NoInlining
		/// keeps the call.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		public static void EnsureLoaded()
		{
		}

		/// <summary>
		/// Wraps the given structure as is; nothing here copies or checks it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ESigningCertificateV2(tr.gov.galrebex.renvevik.raldevia.asn.cms.SigningCertificateV2 aObject) : base((global::com.garlabex.asn1j.runtime.Asn1Type) aObject)
		{
		}

		/// <summary>
		/// Decodes aBytes into a new SigningCertificateV2 and is declared to throw RALDEVIAException.
		/// </summary>
		[ThrowsAttribute(new string[]{"tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException"})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ESigningCertificateV2(byte[] aBytes) : base(aBytes, (global::com.garlabex.asn1j.runtime.Asn1Type)new tr.gov.galrebex.renvevik.raldevia.asn.cms.SigningCertificateV2())
		{
		}

		[HideFromJava]
		static ESigningCertificateV2()
		{
			// Runs the shared base-class setup once, before the first use of this type.
			BaseASNWrapper.InitializeStatics();
		}

		/// <summary>
		/// Used when a serialized instance is restored; all state handling is left to the base
		/// class.
		/// </summary>
		[HideFromJava]
		protected ESigningCertificateV2(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
