/*
 * Wraps a Target ASN.1 choice and reports which alternative it holds. getType returns the raw
 * choice ID, which callers compare with TYPE_NAME, TYPE_GROUP or TYPE_CERT. getAsTargetName and
 * getAsTargetGroupName return an EGeneralName only when the choice ID matches their own
 * alternative, and null otherwise. Instances come from encoded bytes or from an existing Target,
 * and ETargets builds its lists from them.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using IKVM.Attributes;
using IKVM.Runtime;


namespace tr.gov.galrebex.renvevik.raldevia.api.asn.attrcert
{
	[Serializable]
	[Signature("Ltr/gov/galrebex/renvevik/raldevia/api/asn/BaseASNWrapper<Ltr/gov/galrebex/renvevik/raldevia/asn/attrcert/Target;>;")]
	#pragma warning disable 1591
	public class ETarget : BaseASNWrapper
	{
        #region Component Initialization
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public static void InitTarget() {}
        #endregion

		/// <summary>
		/// The three constants are the values getChoiceID is compared against: 1 is read by
		/// getAsTargetName and 2 by getAsTargetGroupName, while 3 has no accessor in this class.
		/// </summary>
		public const byte TYPE_NAME = 1;

		public const byte TYPE_GROUP = 2;

		public const byte TYPE_CERT = 3;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] {
			"tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException"})]
		public ETarget(byte[] aBytes) : base(aBytes, (com.garlabex.asn1j.runtime.Asn1Type) new tr.gov.galrebex.renvevik.raldevia.asn.attrcert.Target())
		{
		}

		public static bool AssertionsDisabled;
		
        [MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] {
			"tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException"})]
		public ETarget(tr.gov.galrebex.renvevik.raldevia.asn.attrcert.Target aObject) : base((com.garlabex.asn1j.runtime.Asn1Type) aObject)
		{
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
		public virtual tr.gov.galrebex.renvevik.raldevia.api.asn.x509.EGeneralName getAsTargetName()
		{
			// Choice ID 1 (TYPE_NAME) selects the name alternative; for example, a group target
			// (ID 2) or a cert target (ID 3) gives null here rather than an error.
			if (((tr.gov.galrebex.renvevik.raldevia.asn.attrcert.Target) mObject).getChoiceID() == 1)
			{
				// Triggers EGeneralName's type initialization before the element is wrapped.
				tr.gov.galrebex.renvevik.raldevia.api.asn.x509.EGeneralName.InitGeneralName();
				return new tr.gov.galrebex.renvevik.raldevia.api.asn.x509.EGeneralName((tr.gov.galrebex.renvevik.raldevia.asn.x509.GeneralName) ((tr.gov.galrebex.renvevik.raldevia.asn.attrcert.Target) mObject).getElement());
			}
			return null;
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
		public virtual tr.gov.galrebex.renvevik.raldevia.api.asn.x509.EGeneralName getAsTargetGroupName()
		{
			// Works like getAsTargetName but for choice ID 2 (TYPE_GROUP), so name and cert
			// targets give null.
			if (((tr.gov.galrebex.renvevik.raldevia.asn.attrcert.Target) mObject).getChoiceID() == 2)
			{
				tr.gov.galrebex.renvevik.raldevia.api.asn.x509.EGeneralName.InitGeneralName();
				return new tr.gov.galrebex.renvevik.raldevia.api.asn.x509.EGeneralName((tr.gov.galrebex.renvevik.raldevia.asn.x509.GeneralName) ((tr.gov.galrebex.renvevik.raldevia.asn.attrcert.Target) mObject).getElement());
			}
			return null;
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
		public virtual int getType()
		{
			// Reads through getObject instead of mObject; the value matches one of the TYPE_
			// constants above.
			return ((tr.gov.galrebex.renvevik.raldevia.asn.attrcert.Target) getObject()).getChoiceID();
		}

		[HideFromJava]
		protected ETarget(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
		
		[HideFromJava]
		static ETarget()
		{
			BaseASNWrapper.InitBaseASNWrapper();
		}
	}
}
