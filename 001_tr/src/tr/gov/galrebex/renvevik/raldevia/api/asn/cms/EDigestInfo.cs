/*
 * Wraps a DigestInfo structure, either around an existing decoded instance or by decoding an
 * encoded byte array through the base constructor; InitializeDigestLoader has an empty body.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using IKVM.Attributes;
using IKVM.Runtime;
using ikvm.@internal;
using tr.gov.galrebex.renvevik.raldevia.api.common;
using tr.gov.galrebex.renvevik.raldevia.asn.cms;
namespace tr.gov.galrebex.renvevik.raldevia.api.asn.cms
{
	[Serializable]
	[Signature("Ltr/gov/galrebex/renvevik/raldevia/api/asn/BaseASNWrapper<Ltr/gov/galrebex/renvevik/raldevia/asn/cms/DigestInfo;>;")]
	public class EDigestInfo : BaseASNWrapper
	{
		public static void InitializeDigestLoader()
		{
		}

		/// <summary>
		/// The given DigestInfo is passed straight to the base constructor and becomes the wrapped
		/// object.
		/// </summary>
		public EDigestInfo(DigestInfo aDigestInfo)
			: base(aDigestInfo)
		{
		}

		/// <summary>
		/// Decodes aBytes into a new, empty DigestInfo. The Throws attribute declares the checked
		/// RALDEVIAException to Java callers.
		/// </summary>
		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException" })]
		public EDigestInfo(byte[] aBytes)
			: base(aBytes, new DigestInfo())
		{
		}

		/// <summary>
		/// Serialization constructor; restoring the wrapped state is left entirely to the base
		/// class.
		/// </summary>
		[HideFromJava]
		protected EDigestInfo(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
	}
}
