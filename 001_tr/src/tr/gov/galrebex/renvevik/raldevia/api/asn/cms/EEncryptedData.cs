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
	[Signature("Ltr/gov/galrebex/renvevik/raldevia/api/asn/BaseASNWrapper<Ltr/gov/galrebex/renvevik/raldevia/asn/cms/EncryptedData;>;")]
	public class EEncryptedData : BaseASNWrapper
	{
		public static void InitializeDataLoader()
		{
		}

		/// <summary>
		/// Instances are built only by decoding aBytes into a new EncryptedData. RALDEVIAException is
		/// declared for Java callers.
		/// </summary>
		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException" })]
		public EEncryptedData(byte[] aBytes)
			: base(aBytes, new EncryptedData())
		{
		}

		[HideFromJava]
		protected EEncryptedData(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
	}
}
