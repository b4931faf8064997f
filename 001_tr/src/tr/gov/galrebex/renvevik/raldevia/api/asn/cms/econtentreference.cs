/*
 * Decodes a content reference from bytes through the wrapper base class and exposes its three
 * parts: the content type, the signed content identifier and the originator's signature value. The
 * getters read the decoded structure in mObject and return the stored values directly.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using com.garlabex.asn1j.runtime;
using ikvm.runtime;
using IKVM.Attributes;
using tr.gov.galrebex.renvevik.raldevia.api.asn;
using tr.gov.galrebex.renvevik.raldevia.api.common;
using tr.gov.galrebex.renvevik.raldevia.asn.cms;
using InnerClass = IKVM.Attributes.InnerClassAttribute;
namespace tr.gov.galrebex.renvevik.raldevia.api.asn.cms
{
	[Serializable]
	[Signature("Ltr/gov/galrebex/renvevik/raldevia/api/asn/BaseASNWrapper<Ltr/gov/galrebex/renvevik/raldevia/asn/cms/Conten" +
		"tReference;>;")]
	public class EContentReference : BaseASNWrapper
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException" })]
		public EContentReference(byte[] aBytes)
			:base(aBytes, new ContentReference())
		{
		}

		public virtual Asn1ObjectIdentifier getcontentType()
		{
			return ((ContentReference)mObject).contentType;
		}

		public virtual byte[] getSignedContentIdentifier()
		{
			// Returns the raw bytes of the identifier OCTET STRING; the field must be present,
			// since it is dereferenced without a check.
			return ((ContentReference)mObject).signedContentIdentifier.value;
		}

		public virtual byte[] getOriginatorSignatureValue()
		{
			// Same as the identifier getter, but for the originator's signature value bytes.
			return ((ContentReference)mObject).originatorSignatureValue.value;
		}

		[HideFromJava]
		static EContentReference()
		{
			BaseASNWrapper.InitializeStatics();
		}

		[HideFromJava]
		protected EContentReference(SerializationInfo b, StreamingContext c)
			: base(b, c)
		{
		}
	}
}
