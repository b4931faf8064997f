/*
 * Wraps a RevRepContent in the BaseASNWrapper type, either around an existing structure or from
 * encoded bytes, and adds no accessors of its own.
 */
using System;
using BaseASNWrapper = tr.gov.galrebex.renvevik.raldevia.api.asn.BaseASNWrapper;
using RevRepContent = tr.gov.galrebex.renvevik.raldevia.asn.cmp.RevRepContent;

namespace tr.gov.galrebex.renvevik.raldevia.api.asn.cmp
{
	using System.Runtime.CompilerServices;
	using IKVM.Attributes;

	using Asn1Type = com.garlabex.asn1j.runtime.Asn1Type;
    [Signature("Ltr/gov/galrebex/renvevik/raldevia/api/asn/BaseASNWrapper<Ltr/gov/galrebex/renvevik/raldevia/asn/cmp/RevRe" +
    "pContent;>;")]
	[Serializable]
	public class ERevRepContent : BaseASNWrapper
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void EnsureInitialized()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ERevRepContent(RevRepContent aObject): base((Asn1Type) aObject)
		{
		}

		/// <summary>
		/// Hands the bytes and a new empty RevRepContent to the base constructor; declared to throw
		/// RALDEVIAException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException" })]
		public ERevRepContent(byte[] aBytes): base(aBytes, (Asn1Type) new RevRepContent())
		{
		}

		/// <summary>
		/// Serialization constructor that passes its arguments straight to the base class, matching
		/// the Serializable attribute.
		/// </summary>
		[HideFromJava]
		protected ERevRepContent(global::System.Runtime.Serialization.SerializationInfo b, global::System.Runtime.Serialization.StreamingContext c) : base(b, c)
		{
		}
	}
}
