/*
 * Builds and reads a Targets list and can turn it into a certificate extension. A new instance
 * starts from an empty Targets. addTargetAsName and addTargetAsGroup each put a GeneralName into a
 * new Target and pass it to addTarget, which replaces the elements array with an extended one.
 * getTargetNames wraps the current elements as ETarget objects. toExtension packs the whole
 * Targets value into an EExtension under EAttrCertValues.TargetInformationOid.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using IKVM.Attributes;
using IKVM.Runtime;


namespace tr.gov.galrebex.renvevik.raldevia.api.asn.attrcert
{
	[Implements(new string[] {
		"tr.gov.galrebex.renvevik.raldevia.api.asn.x509.ExtensionType"})]
	[Serializable]
	[Signature("Ltr/gov/galrebex/renvevik/raldevia/api/asn/BaseASNWrapper<Ltr/gov/galrebex/renvevik/raldevia/asn/attrcert/Targets;>;Ltr/gov/galrebex/renvevik/raldevia/api/asn/x509/ExtensionType;")]
	#pragma warning disable 1591
	public class ETargets : BaseASNWrapper, tr.gov.galrebex.renvevik.raldevia.api.asn.x509.ExtensionType
	{
        #region Component Initialization
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public static void InitTargets() {}
        #endregion
        
        // The result of extendArray is assigned back to elements, because the helper returns an
        // array instead of changing the existing one.
        [MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void addTarget(tr.gov.galrebex.renvevik.raldevia.asn.attrcert.Target target)
		{
			((tr.gov.galrebex.renvevik.raldevia.asn.attrcert.Targets) mObject).elements = (tr.gov.galrebex.renvevik.raldevia.asn.attrcert.Target[]) (object) extendArray((object[]) ((tr.gov.galrebex.renvevik.raldevia.asn.attrcert.Targets) mObject).elements, (object) target);
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
		public ETargets(tr.gov.galrebex.renvevik.raldevia.asn.attrcert.Targets aObject) : base((com.garlabex.asn1j.runtime.Asn1Type) aObject)
		{
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] {
			"tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException"})]
		public ETargets(byte[] aBytes) : base(aBytes, (com.garlabex.asn1j.runtime.Asn1Type) new tr.gov.galrebex.renvevik.raldevia.asn.attrcert.Targets())
		{
		}

		// Starts with an empty Targets so that the add methods can fill it.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ETargets() : base((com.garlabex.asn1j.runtime.Asn1Type) new tr.gov.galrebex.renvevik.raldevia.asn.attrcert.Targets())
		{
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void addTargetAsName(tr.gov.galrebex.renvevik.raldevia.api.asn.x509.EGeneralName name)
		{
			tr.gov.galrebex.renvevik.raldevia.asn.attrcert.Target target = new tr.gov.galrebex.renvevik.raldevia.asn.attrcert.Target();
			// The GeneralName taken from the wrapper becomes the targetName alternative, which
			// ETarget.getAsTargetName reads back later.
			target.set_targetName((tr.gov.galrebex.renvevik.raldevia.asn.x509.GeneralName) name.getObject());
			addTarget(target);
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void addTargetAsGroup(tr.gov.galrebex.renvevik.raldevia.api.asn.x509.EGeneralName groupName)
		{
			tr.gov.galrebex.renvevik.raldevia.asn.attrcert.Target target = new tr.gov.galrebex.renvevik.raldevia.asn.attrcert.Target();
			// Same as addTargetAsName, but it sets the targetGroup alternative, which
			// ETarget.getAsTargetGroupName reads back.
			target.set_targetGroup((tr.gov.galrebex.renvevik.raldevia.asn.x509.GeneralName) groupName.getObject());
			addTarget(target);
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
		public virtual ETarget[] getTargetNames()
		{
			// The ETarget class literal tells wrapArray which wrapper type to build around each
			// stored Target, so the result can be cast to ETarget[].
			return (ETarget[]) (object) wrapArray(((tr.gov.galrebex.renvevik.raldevia.asn.attrcert.Targets) mObject).elements, ikvm.@internal.ClassLiteral<ETarget>.Value);
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] {
			"tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException"})]
		public virtual tr.gov.galrebex.renvevik.raldevia.api.asn.x509.EExtension toExtension(bool aCritic)
		{
			// Makes sure EExtension's statics are ready before one is built.
			tr.gov.galrebex.renvevik.raldevia.api.asn.x509.EExtension.ValidateStatics();
			// aCritic becomes the extension's criticality flag, and the extension value is the
			// wrapped Targets object from getObject.
			return new tr.gov.galrebex.renvevik.raldevia.api.asn.x509.EExtension(tr.gov.galrebex.renvevik.raldevia.api.asn.attrcert.EAttrCertValues.TargetInformationOid, aCritic, getObject());
		}

		[HideFromJava]
		protected ETargets(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
		
		[HideFromJava]
		static ETargets()
		{
			BaseASNWrapper.InitBaseASNWrapper();
		}
	}
}
