/*
 * Decodes a commitment type indication from bytes through the shared wrapper base class and
 * exposes its commitment type identifier. The decoded structure lives in the base class's mObject
 * field, and getOid reads it from there.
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
	[Signature("Ltr/gov/galrebex/renvevik/raldevia/api/asn/BaseASNWrapper<Ltr/gov/galrebex/renvevik/raldevia/asn/cms/CommitmentTypeIndication;>;")]
	public class ECommitmentTypeIndication : BaseASNWrapper
	{
		/// <summary>
		/// Decodes aBytes into a new CommitmentTypeIndication. A failure surfaces as the declared
		/// RALDEVIAException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException" })]
		public ECommitmentTypeIndication(byte[] aBytes)
			:base(aBytes, new CommitmentTypeIndication())
		{
		}

		/// <summary>
		/// Returns the stored identifier object itself, so changes made to it show up in the
		/// wrapped structure; the result is null if the decoded structure has none.
		/// </summary>
		public virtual Asn1ObjectIdentifier getOid()
		{
			return ((CommitmentTypeIndication)mObject).commitmentTypeId;
		}

		[HideFromJava]
		static ECommitmentTypeIndication()
		{
			// Base statics must be set up before any instance reaches the base constructor.
			BaseASNWrapper.InitializeStatics();
		}

		[HideFromJava]
		protected ECommitmentTypeIndication(SerializationInfo b, StreamingContext c)
			: base(b, c)
		{
		}
	}
}
