/*
 * Wraps a RevDetails structure and returns two of its parts: the certificate details as an
 * ECertTemplate, and the CRL reason taken from its entry extensions. To read the reason, the code
 * wraps crlEntryDetails in EExtensions and finds the extension whose identifier is
 * _ImplicitValues.CrlReasonsOid. It then wraps that extension's value in ECRLReason.
 */
using System;
using ECertTemplate = tr.gov.galrebex.renvevik.raldevia.api.asn.crmf.ECertTemplate;
using BaseASNWrapper = tr.gov.galrebex.renvevik.raldevia.api.asn.BaseASNWrapper;
using EExtension = tr.gov.galrebex.renvevik.raldevia.api.asn.x509.EExtension;
using ECRLReason = tr.gov.galrebex.renvevik.raldevia.api.asn.x509.ECRLReason;
using EExtensions = tr.gov.galrebex.renvevik.raldevia.api.asn.x509.EExtensions;
using RALDEVIAException = tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException;
using Asn1ObjectIdentifier = com.garlabex.asn1j.runtime.Asn1ObjectIdentifier;
using RevDetails = tr.gov.galrebex.renvevik.raldevia.asn.cmp.RevDetails;
using _ImplicitValues = tr.gov.galrebex.renvevik.raldevia.asn.x509._ImplicitValues;

namespace tr.gov.galrebex.renvevik.raldevia.api.asn.cmp
{
	using System.Runtime.CompilerServices;
	using IKVM.Attributes;

	using Asn1Type = com.garlabex.asn1j.runtime.Asn1Type;

	/// <summary> Provides ASN1 interface of RevDetail (outer level) structures.
	/// </summary>
    [Signature("Ltr/gov/galrebex/renvevik/raldevia/api/asn/BaseASNWrapper<Ltr/gov/galrebex/renvevik/raldevia/asn/cmp/RevDe" +
    "tails;>;")]
	[Serializable]
	public class ERevDetails : BaseASNWrapper
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void EnsureInitialized()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ERevDetails(RevDetails aObject): base((Asn1Type) aObject)
		{
		}

		/// <summary>
		/// Hands the bytes and a new empty RevDetails to the base constructor; this constructor is
		/// declared to throw RALDEVIAException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException" })]
		public ERevDetails(byte[] aBytes): base(aBytes, (Asn1Type) new RevDetails())
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual ECertTemplate getCertDetails()
		{
			// Builds a new ECertTemplate around certDetails on each call.
			return new ECertTemplate(((RevDetails) mObject).certDetails);
		}

		/// <summary>
		/// Reads only the one extension matching _ImplicitValues.CrlReasonsOid from
		/// crlEntryDetails; the method is declared to throw RALDEVIAException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException" })]
		public virtual ECRLReason getCrlReason()
		{
			EExtensions b = new EExtensions(((RevDetails) mObject).crlEntryDetails);
			EExtensions d = b;
			EExtension c = d.getExtension(new Asn1ObjectIdentifier(_ImplicitValues.CrlReasonsOid));
			return new ECRLReason(c.getValue());
		}

		[HideFromJava]
		protected ERevDetails(global::System.Runtime.Serialization.SerializationInfo b, global::System.Runtime.Serialization.StreamingContext c) : base(b, c)
		{
		}
	}
}
