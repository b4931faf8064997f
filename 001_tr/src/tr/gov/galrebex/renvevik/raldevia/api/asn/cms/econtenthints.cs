/*
 * Decodes a content hints structure from bytes through the wrapper base class and exposes its
 * content description text and content type identifier. Both getters read the decoded structure
 * held in mObject.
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
		"tHints;>;")]
	public class EContentHints : BaseASNWrapper
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException" })]
		public EContentHints(byte[] aBytes)
			:base(aBytes, new ContentHints())
		{
		}

		public virtual string getContentDescription()
		{
			// Dereferences contentDescription without a check, so the decoded structure must
			// contain a description for this call to return.
			return ((ContentHints)mObject).contentDescription.value;
		}

		public virtual Asn1ObjectIdentifier getContentType()
		{
			// Returns the stored identifier object itself, not a copy.
			return ((ContentHints)mObject).contentType;
		}

		[HideFromJava]
		static EContentHints()
		{
			BaseASNWrapper.InitializeStatics();
		}

		[HideFromJava]
		protected EContentHints(SerializationInfo b, StreamingContext c)
			: base(b, c)
		{
		}
	}
}
