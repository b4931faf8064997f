/*
 * Wraps a PollRepContent_element, which holds a certificate request id, a checkAfter number and
 * optional free-text reasons. Objects are built from an existing element, from encoded bytes, or
 * from the two numbers with or without a reason string. The getters read the fields back as longs,
 * and the reasons as one joined string.
 */
using System;
using Asn1Integer = com.garlabex.asn1j.runtime.Asn1Integer;
using com.garlabex.asn1j.runtime;
using BaseASNWrapper = tr.gov.galrebex.renvevik.raldevia.api.asn.BaseASNWrapper;
using RALDEVIAException = tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException;
using RALDEVIARuntimeException = tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIARuntimeException;
using PKIFreeText = tr.gov.galrebex.renvevik.raldevia.asn.cmp.PKIFreeText;
using PollRepContent_element = tr.gov.galrebex.renvevik.raldevia.asn.cmp.PollRepContent_element;
using IKVM.Runtime;

namespace tr.gov.galrebex.renvevik.raldevia.api.asn.cmp
{
	using System.Runtime.CompilerServices;
	using IKVM.Attributes;

    [Signature("Ltr/gov/galrebex/renvevik/raldevia/api/asn/BaseASNWrapper<Ltr/gov/galrebex/renvevik/raldevia/asn/cmp/Poll" +
    "RepContent_element;>;")]
	[Serializable]
	public class EPollRep : BaseASNWrapper
	{
		/// <summary>
		/// Separator appended after every reason element in getReason.
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static string z;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void EnsureInitialized()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public EPollRep(PollRepContent_element aObject): base((Asn1Type) aObject)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException" })]
		public EPollRep(byte[] aBytes): base(aBytes, (Asn1Type) new PollRepContent_element())
		{
		}

		/// <summary>
		/// Stores the reason as a one-element PKIFreeText, so getReason later returns that string
		/// followed by the separator z.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException" })]
		public EPollRep(long certReqId, long checkAfter, string reason): base((Asn1Type) new PollRepContent_element())
        {
			((PollRepContent_element) mObject).certReqId = new Asn1Integer(certReqId);
			((PollRepContent_element) mObject).checkAfter = new Asn1Integer(checkAfter);
			PollRepContent_element c = (PollRepContent_element) mObject;
			c.reason = new PKIFreeText( new com.garlabex.asn1j.runtime.Asn1UTF8String[] { (new com.garlabex.asn1j.runtime.Asn1UTF8String(reason))});
		}

		/// <summary>
		/// Leaves reason unset, so getReason on such an object returns an empty string.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException" })]
		public EPollRep(long certReqId, long checkAfter): base((Asn1Type) new PollRepContent_element())
        {
			((PollRepContent_element) mObject).certReqId = new Asn1Integer(certReqId);
			((PollRepContent_element) mObject).checkAfter = new Asn1Integer(checkAfter);
		}

		public virtual long getCertReqId()
		{
			// Reads the integer value with no null check, unlike getReason, so certReqId must have
			// been set or decoded first.
			return ((PollRepContent_element) mObject).certReqId.value;
		}

		public virtual long getCheckAfter()
		{
			return ((PollRepContent_element) mObject).checkAfter.value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string getReason()
		{
			// Copies the shared ControlFlag once; the loop below only moves past the first element
			// while it is zero.
			int b = EPKIStatusInfo.ControlFlag;
			if ((object) ((PollRepContent_element) mObject).reason == null)
			{
				// An absent reason and a reason with no elements both give an empty string.
				return "";
			}
			string c = "";
			com.garlabex.asn1j.runtime.Asn1UTF8String[] d = ((PollRepContent_element) mObject).reason.elements;
			int e = d.Length;
			int f = 0;
			do
			{
				if (f >= e)
				{
					break;
				}
				com.garlabex.asn1j.runtime.Asn1UTF8String g = d[f];
				// Each element is followed by z, so reasons "a" and "b" give "a" + z + "b" + z.
				c = new global::java.lang.StringBuilder().append(c).append(g.value).append(z).toString();
			} while ((++f) != 0 && b == 0);
			return c;
		}

		[HideFromJava]
		protected EPollRep(global::System.Runtime.Serialization.SerializationInfo b, global::System.Runtime.Serialization.StreamingContext c) : base(b, c)
		{
		}
	}
}
