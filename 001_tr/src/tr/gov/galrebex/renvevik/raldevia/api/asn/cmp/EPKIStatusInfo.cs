/*
 * Wraps a PKIStatusInfo and returns its parts as the caller's types: the status as an EPKIStatus,
 * the optional failure info as an EPKIFailureInfo, and the optional status strings as one joined
 * string. stringValue builds a summary by calling getErrorString, then adding the failure info
 * when present, then the status number. The text loops read the shared static ControlFlag, which
 * EPollRep also reads.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using tr.gov.galrebex.renvevik.raldevia.api.asn;
using tr.gov.galrebex.renvevik.raldevia.api.common;
using tr.gov.galrebex.renvevik.raldevia.api.common.util;
using tr.gov.galrebex.renvevik.raldevia.asn.cmp;
using tr.gov.galrebex.renvevik.raldevia.asn.x509;

namespace tr.gov.galrebex.renvevik.raldevia.api.asn.cmp
{
	[Signature("Ltr/gov/galrebex/renvevik/raldevia/api/asn/BaseASNWrapper<Ltr/gov/galrebex/renvevik/raldevia/asn/cmp/PKIStatus" +
	"Info;>;")]
	[Serializable]
	public class EPKIStatusInfo : BaseASNWrapper
	{
		internal com.garlabex.asn1j.runtime.Asn1UTF8String[] StringElements;

		/// <summary>
		/// Read by getErrorString, stringValue and EPollRep.getReason; their text loops only keep
		/// going while it is zero.
		/// </summary>
		public static int ControlFlag;

		/// <summary>
		/// Text pieces that stringValue inserts: index 0 before the error string, index 2 before
		/// the failure info and index 1 before the status value.
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static string[] z;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void EnsureInitialized()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public EPKIStatusInfo(PKIStatusInfo aObject): base((com.garlabex.asn1j.runtime.Asn1Type) aObject)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string getErrorString(string delim)
		{
			int d = ControlFlag;
			string e = "";
			if ((object) ((PKIStatusInfo) mObject).statusString!= null)
			{
				int f = 0;
				do
				{
					if (f >= ((PKIStatusInfo) mObject).statusString.elements.Length)
					{
						break;
					}
					com.garlabex.asn1j.runtime.Asn1UTF8String g = ((PKIStatusInfo) mObject).statusString.elements[f];
					e = new global::java.lang.StringBuilder().append(e).append(g.value).append(delim).toString();
				} while ((++f) != 0 && d == 0);
			}
			return e;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException" })]
		public EPKIStatusInfo(byte[] aBytes): base(aBytes, (com.garlabex.asn1j.runtime.Asn1Type) new PKIStatusInfo())
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual EPKIStatus getStatus()
		{
			// Wraps the status in a new EPKIStatus on each call, so the result is never the same
			// object as shared constants such as EPKIStatus.ACCEPTED.
			return new EPKIStatus(((PKIStatusInfo) mObject).status);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string stringValue(string delim)
		{
			int d = ControlFlag;
			string e = (z[0]);
			e = new global::java.lang.StringBuilder().append(e).append(getErrorString(delim)).toString();
			e = new global::java.lang.StringBuilder().append(e).append('}').toString();
			// The failure block is added only when failInfo is present; the status block after it
			// is always added.
			if ((object) ((PKIStatusInfo) mObject).failInfo!= null)
			{
				e = new global::java.lang.StringBuilder().append(e).append(z[2]).append(StringUtil.toString(((PKIStatusInfo) mObject).failInfo.value)).append("}").toString();
			}
			e = new global::java.lang.StringBuilder().append(e).append(z[1]).append(((PKIStatusInfo) mObject).status.value).append("}").toString();
			string g = e;
			// The result is already held in g, so this step does not change the returned text.
			if (d != 0)
			{
				int counter = BaseASNWrapper.a;
				++counter;
				BaseASNWrapper.a = counter;
			}
			return g;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual EPKIFailureInfo getFailureInfo()
		{
			// failInfo is optional, so callers must handle a null result.
			if ((object) ((PKIStatusInfo) mObject).failInfo == null)
			{
				return null;
			}
			return new EPKIFailureInfo(((PKIStatusInfo) mObject).failInfo);
		}

		[HideFromJava]
		protected EPKIStatusInfo(global::System.Runtime.Serialization.SerializationInfo d, global::System.Runtime.Serialization.StreamingContext e) : base(d, e)
		{
		}
	}
}
