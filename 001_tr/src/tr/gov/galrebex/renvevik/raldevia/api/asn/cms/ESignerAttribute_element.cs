/*
 * Wraps one entry of a signer attribute, which is a choice identified by the underlying object's
 * choice ID. getClaimedAttributes answers only when the ID is 1, and getAttributeCertificate only
 * when it is 2. Each getter casts the stored element to the matching type and wraps it; otherwise
 * it returns null, so callers find the present alternative by testing for null. Instances come
 * from ESignerAttribute.getElements or from encoded bytes.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using com.garlabex.asn1j.runtime;
using IKVM.Attributes;
using tr.gov.galrebex.renvevik.raldevia.api.common;
using tr.gov.galrebex.renvevik.raldevia.api.asn;
using tr.gov.galrebex.renvevik.raldevia.api.asn.attrcert;
using tr.gov.galrebex.renvevik.raldevia.asn.attrcert;
using tr.gov.galrebex.renvevik.raldevia.asn.cms;

 
namespace tr.gov.galrebex.renvevik.raldevia.api.asn.cms {
	[Signature("Ltr/gov/galrebex/renvevik/raldevia/api/asn/BaseASNWrapper<Ltr/gov/galrebex/renvevik/raldevia/asn/cms/SignerAttribute_element;>;")]
	[Serializable]
	public class ESignerAttribute_element : BaseASNWrapper {

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void InitializeElementStatics()
		{
		}
 
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ESignerAttribute_element(SignerAttribute_element aObject)
			: base(aObject)
		{
		}
 
		/// <summary>
		/// The empty SignerAttribute_element is handed to the base together with the bytes as the
		/// target type. Failures are declared as RALDEVIAException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException" })]
		public ESignerAttribute_element(byte[] aBytes)
			: base(aBytes, (Asn1Type)new SignerAttribute_element())
		{
		}
	
 
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual EClaimedAttributes getClaimedAttributes()
		{
			// Example: for an entry with choice ID 2, this returns null, while
			// getAttributeCertificate returns the wrapped certificate.
			if (((SignerAttribute_element)mObject).getChoiceID() == 1)
			{
				// Runs the wrapper's static setup first; a new wrapper is created on every call,
				// not cached.
				EClaimedAttributes.InitializeStatics();
				return new EClaimedAttributes((ClaimedAttributes)((SignerAttribute_element)mObject).getElement());
			}
			return null;
		}
	
 
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual EAttributeCertificate getAttributeCertificate()
		{
			if (((SignerAttribute_element)mObject).getChoiceID() == 2)
			{
				EAttributeCertificate.InitializeStatics();
				return new EAttributeCertificate((AttributeCertificate)((SignerAttribute_element)mObject).getElement());
			}
			return null;
		}
	
 
		[HideFromJava]
		static ESignerAttribute_element()
		{
			BaseASNWrapper.InitializeStatics();
		}
	
 
		[HideFromJava]
		protected ESignerAttribute_element(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
	}
}
