/*
 * Wraps a PollReqContent_element, built from an existing element, from encoded bytes or from a
 * single id, and reads that id back as a long.
 */
using System;
using com.garlabex.asn1j.runtime;
using BaseASNWrapper = tr.gov.galrebex.renvevik.raldevia.api.asn.BaseASNWrapper;
using RALDEVIARuntimeException = tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIARuntimeException;
using PollReqContent_element = tr.gov.galrebex.renvevik.raldevia.asn.cmp.PollReqContent_element;
using IKVM.Runtime;

namespace tr.gov.galrebex.renvevik.raldevia.api.asn.cmp
{
	using System.Runtime.CompilerServices;
	using IKVM.Attributes;

    [Signature("Ltr/gov/galrebex/renvevik/raldevia/api/asn/BaseASNWrapper<Ltr/gov/galrebex/renvevik/raldevia/asn/cmp/Poll" +
    "ReqContent_element;>;")]
	[Serializable]
	public class EPollReq : BaseASNWrapper
	{
		/// <summary>
		/// Message text for the exception that getCertId throws when no wrapped object is present.
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static string z;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void EnsureInitialized()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public EPollReq(PollReqContent_element aObject): base((Asn1Type) aObject)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException" })]
		public EPollReq(byte[] aBytes): base(aBytes, (Asn1Type) new PollReqContent_element())
		{
		}

		/// <summary>
		/// Passes certId to the PollReqContent_element constructor; getCertId reads it back from
		/// the certReqId field.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException" })]
		public EPollReq(long certId): base((Asn1Type) new PollReqContent_element(certId))
		{
		}

		/// <summary>
		/// Throws RALDEVIARuntimeException with message z when mObject is null, so the cast and
		/// field read below are not reached. Otherwise it returns certReqId.value. This check does
		/// not cover a missing certReqId inside an object that is present.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual long getCertId()
		{
			{
				if ((object) mObject == null)
				{
					string c = z;
					throw new RALDEVIARuntimeException(c);
				}
			}
			return ((PollReqContent_element) mObject).certReqId.value;
		}

		[HideFromJava]
		protected EPollReq(global::System.Runtime.Serialization.SerializationInfo b, global::System.Runtime.Serialization.StreamingContext c) : base(b, c)
		{
		}
	}
}
