/*
 * Wraps a CRMF POPOPrivKey, a choice structure, and lets callers get its SubsequentMessage
 * alternative when that alternative is the one chosen. The wrapper can be built around an existing
 * structure or by decoding bytes into a new POPOPrivKey.
 */
#define JAVA_EXPLICIT_THIS_ACCESS_ON_FIELDS
#define JAVA_EXPLICIT_THIS_ACCESS_ON_METHODS

using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using IKVM.Attributes;

namespace tr.gov.galrebex.renvevik.raldevia.api.asn.crmf
{
	[Serializable]
	[Signature("Ltr/gov/galrebex/renvevik/raldevia/api/asn/BaseASNWrapper<Ltr/gov/galrebex/renvevik/raldevia/asn/c" +
		"rmf/POPOPrivKey;>;")]	
	public class EPOPOPrivKey : BaseASNWrapper
	{
		/// <summary>
		/// Has no body; calling it forces the static constructor below to run first.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		public static void EnsureLoaded()
		{
		}

		/// <summary>
		/// Wraps the given structure as is; nothing here copies or checks it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public EPOPOPrivKey(tr.gov.galrebex.renvevik.raldevia.asn.crmf.POPOPrivKey aObject) : base((global::com.garlabex.asn1j.runtime.Asn1Type) aObject)
		{
		}

		/// <summary>
		/// Decodes aBytes into a new POPOPrivKey and is declared to throw RALDEVIAException.
		/// </summary>
		[ThrowsAttribute(new string[]{"tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException"})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public EPOPOPrivKey(byte[] aBytes) : base(aBytes, (global::com.garlabex.asn1j.runtime.Asn1Type)new tr.gov.galrebex.renvevik.raldevia.asn.crmf.POPOPrivKey())
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual ESubsequentMessage getSubsequentMessage()
        {
            // Only choice ID 2 is read as a SubsequentMessage. Every other choice gives null, so
            // the cast on getElement is reached only in that case. A null mObject throws
            // NullReferenceException before the check.
            if (((tr.gov.galrebex.renvevik.raldevia.asn.crmf.POPOPrivKey)(this.mObject)).getChoiceID() == 2)
            {
                // Runs ESubsequentMessage's static setup before its constructor is used.
                ESubsequentMessage.EnsureSubsequentMessageInit();
                return new ESubsequentMessage((tr.gov.galrebex.renvevik.raldevia.asn.crmf.SubsequentMessage)((tr.gov.galrebex.renvevik.raldevia.asn.crmf.POPOPrivKey)this.mObject).getElement());
            }
            return null;
		}

		[HideFromJava]
		static EPOPOPrivKey()
		{
			// Runs the shared base-class setup once, before the first use of this type.
			BaseASNWrapper.InitializeStatics();
		}

		[HideFromJava]
		protected EPOPOPrivKey(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
