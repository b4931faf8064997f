/*
 * Wraps a list of complete certificate references, either as an existing structure or decoded from
 * bytes. getCertIDs turns the stored elements into EOtherCertID wrappers through the base class
 * helper, and getCount reports how many elements there are. Both read the structure held in
 * mObject.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using com.garlabex.asn1j.runtime;
using ikvm.@internal;
using ikvm.runtime;
using IKVM.Attributes;
using tr.gov.galrebex.renvevik.raldevia.api.asn;
using tr.gov.galrebex.renvevik.raldevia.api.common;
using tr.gov.galrebex.renvevik.raldevia.asn.cms;
using InnerClass = IKVM.Attributes.InnerClassAttribute;
namespace tr.gov.galrebex.renvevik.raldevia.api.asn.cms
{
	[Serializable]
	[Signature("Ltr/gov/galrebex/renvevik/raldevia/api/asn/BaseASNWrapper<Ltr/gov/galrebex/renvevik/raldevia/asn/cms/Complet" +
		"eCertificateRefs;>;")]
	public class ECompleteCertificateReferences : BaseASNWrapper
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ECompleteCertificateReferences(CompleteCertificateRefs aObject)
			:base(aObject)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException" })]
		public ECompleteCertificateReferences(byte[] aBytes)
			:base(aBytes, new CompleteCertificateRefs())
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual EOtherCertID[] getCertIDs()
		{
			// The element array and the EOtherCertID class literal go to wrapArray, which chooses
			// the wrapper type; the cast relies on it returning an array of that type.
			return (EOtherCertID[])BaseASNWrapper.wrapArray(((CompleteCertificateRefs)mObject).elements, ClassLiteral<EOtherCertID>.Value);
		}

		public virtual int getCount()
		{
			// A null element array counts as zero, so getCount returns 0 both when the list is
			// absent and when it is empty.
			if (((CompleteCertificateRefs)mObject).elements != null)
			{
				return ((CompleteCertificateRefs)mObject).elements.Length;
			}
			return 0;
		}

		[HideFromJava]
		static ECompleteCertificateReferences()
		{
			BaseASNWrapper.InitializeStatics();
		}

		[HideFromJava]
		protected ECompleteCertificateReferences(SerializationInfo b, StreamingContext c)
			: base(b, c)
		{
		}
	}
}
