/*
 * Wraps an ESSCertIDv2 certificate identifier, built from a decoded instance or by decoding bytes.
 * Its one accessor returns the hash algorithm, and when the decoded structure omits that field it
 * substitutes a fixed default identifier instead of returning null.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using IKVM.Attributes;
using IKVM.Runtime;
using ikvm.@internal;
using tr.gov.galrebex.renvevik.raldevia.api.asn.x509;
using tr.gov.galrebex.renvevik.raldevia.api.common;
using tr.gov.galrebex.renvevik.raldevia.asn.algorithms;
using tr.gov.galrebex.renvevik.raldevia.asn.cms;
using tr.gov.galrebex.renvevik.raldevia.asn.x509;
namespace tr.gov.galrebex.renvevik.raldevia.api.asn.cms
{
	[Serializable]
	[Signature("Ltr/gov/galrebex/renvevik/raldevia/api/asn/BaseASNWrapper<Ltr/gov/galrebex/renvevik/raldevia/asn/cms/ESSCertIDv2;>;")]
	public class EESSCertIDv2 : BaseASNWrapper
	{
		public static void InitializeCertIdLoader()
		{
		}

		public EESSCertIDv2(ESSCertIDv2 aSignerInfo)
			: base(aSignerInfo)
		{
		}

		/// <summary>
		/// Decodes aBytes into a fresh ESSCertIDv2; RALDEVIAException is declared for Java callers.
		/// </summary>
		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException" })]
		public EESSCertIDv2(byte[] aBytes)
			: base(aBytes, new ESSCertIDv2())
		{
		}

		public virtual EAlgorithmIdentifier getHashAlgorithm()
		{
			ESSCertIDv2 certId = (ESSCertIDv2)mObject;
			// A present hashAlgorithm is wrapped as-is in a new EAlgorithmIdentifier on each call.
			if ((object)certId.hashAlgorithm != null)
			{
				AlgorithmIdentifier hashAlgorithm = certId.hashAlgorithm;
				return new EAlgorithmIdentifier(hashAlgorithm);
			}
			// For an absent field, StaticInitHook is called before a new AlgorithmIdentifier is
			// built from _algorithmsValues.krj, so every call without the field yields a separate
			// default object.
			AlgorithmIdentifier.StaticInitHook();
			AlgorithmIdentifier defaultAlgorithm = new AlgorithmIdentifier(_algorithmsValues.krj);
			return new EAlgorithmIdentifier(defaultAlgorithm);
		}

		[HideFromJava]
		protected EESSCertIDv2(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
	}
}
