/*
 * Publishes fourteen fixed ASN.1 object identifiers for attribute-certificate extensions,
 * attributes and access descriptions as static read-only properties. Each property returns an
 * internal static field that the static constructor fills once, mostly from arc arrays held in
 * _attrcertValues. One identifier is built from an inline literal and another from
 * _ExplicitValues.mex. Callers never need to set anything up first, because the runtime runs the
 * static constructor before any property is first read.
 */
using System;
using System.Runtime.CompilerServices;
using com.garlabex.asn1j.runtime;
using IKVM.Attributes;
using IKVM.Runtime;
using tr.gov.galrebex.renvevik.raldevia.asn.attrcert;
using tr.gov.galrebex.renvevik.raldevia.asn.x509;

namespace tr.gov.galrebex.renvevik.raldevia.api.asn.attrcert
{
	/// <summary>
	/// Carries no instance state; every member that holds data is static, so instances are not
	/// needed to read the identifiers.
	/// </summary>
	public class EAttrCertValues : java.lang.Object
	{
		/// <summary>
		/// Empty constructor, kept public so the type can still be instantiated even though nothing
		/// depends on an instance.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public EAttrCertValues()
		{
		}

		/// <summary>
		/// Every property here follows the same pattern: the getter returns the shared instance
		/// stored by the static constructor, so repeated reads return the same object rather than a
		/// new one.
		/// </summary>
		public static Asn1ObjectIdentifier oid_pe_ac_auditIdentity
		{
			// HideFromJava keeps this getter out of the Java-side view of the class.
			[HideFromJava]
			get
			{
				return EAttrCertValues.AuditIdentityOid;
			}
		}

		public static Asn1ObjectIdentifier oid_pe_aaControls
		{
			[HideFromJava]
			get
			{
				return EAttrCertValues.AaControlsOid;
			}
		}

		public static Asn1ObjectIdentifier oid_pe_ac_proxying
		{
			[HideFromJava]
			get
			{
				return EAttrCertValues.AcProxyingOid;
			}
		}

		public static Asn1ObjectIdentifier oid_ce_targetInformation
		{
			[HideFromJava]
			get
			{
				return EAttrCertValues.TargetInformationOid;
			}
		}

		/// <summary>
		/// Unlike most neighbours, this identifier's arc is written out in the static constructor,
		/// not taken from _attrcertValues.
		/// </summary>
		public static Asn1ObjectIdentifier oid_ce_noRevAvail
		{
			[HideFromJava]
			get
			{
				return EAttrCertValues.NoRevAvailOid;
			}
		}

		public static Asn1ObjectIdentifier oid_aca
		{
			[HideFromJava]
			get
			{
				return EAttrCertValues.AcaOid;
			}
		}

		public static Asn1ObjectIdentifier oid_aca_authenticationInfo
		{
			[HideFromJava]
			get
			{
				return EAttrCertValues.AuthenticationInfoOid;
			}
		}

		public static Asn1ObjectIdentifier oid_aca_accessIdentity
		{
			[HideFromJava]
			get
			{
				return EAttrCertValues.AccessIdentityOid;
			}
		}

		public static Asn1ObjectIdentifier oid_aca_chargingIdentity
		{
			[HideFromJava]
			get
			{
				return EAttrCertValues.ChargingIdentityOid;
			}
		}

		public static Asn1ObjectIdentifier oid_aca_group
		{
			[HideFromJava]
			get
			{
				return EAttrCertValues.GroupOid;
			}
		}

		public static Asn1ObjectIdentifier oid_aca_encAttrs
		{
			[HideFromJava]
			get
			{
				return EAttrCertValues.EncAttrsOid;
			}
		}

		public static Asn1ObjectIdentifier oid_at_role
		{
			[HideFromJava]
			get
			{
				return EAttrCertValues.AtRoleOid;
			}
		}

		public static Asn1ObjectIdentifier oid_at_clearance
		{
			[HideFromJava]
			get
			{
				return EAttrCertValues.ClearanceOid;
			}
		}

		/// <summary>
		/// The last property reads a field built from _ExplicitValues.mex, not from the
		/// attribute-certificate arc table.
		/// </summary>
		public static Asn1ObjectIdentifier oid_ad_ocsp
		{
			[HideFromJava]
			get
			{
				return EAttrCertValues.AdOcspOid;
			}
		}

		/// <summary>
		/// Runs once per application domain before the first property access; if any construction
		/// here throws, the type fails to initialize and every later access to this class throws
		/// TypeInitializationException.
		/// </summary>
		static EAttrCertValues()
		{
			// Asn1ObjectIdentifier.InitializeStatics() is called before every construction in this block; keep
			// each new identifier paired with its own call and in the same order.
			Asn1ObjectIdentifier.InitializeStatics();
			EAttrCertValues.AuditIdentityOid = new Asn1ObjectIdentifier(_attrcertValues.AuditIdentityArc);
			Asn1ObjectIdentifier.InitializeStatics();
			EAttrCertValues.AaControlsOid = new Asn1ObjectIdentifier(_attrcertValues.AaControlsArc);
			Asn1ObjectIdentifier.InitializeStatics();
			EAttrCertValues.AcProxyingOid = new Asn1ObjectIdentifier(_attrcertValues.AcProxyingArc);
			Asn1ObjectIdentifier.InitializeStatics();
			EAttrCertValues.TargetInformationOid = new Asn1ObjectIdentifier(_attrcertValues.TargetInformationArc);
			Asn1ObjectIdentifier.InitializeStatics();
			// Four-component arc given inline; changing it changes the identifier that
			// oid_ce_noRevAvail returns.
			EAttrCertValues.NoRevAvailOid = new Asn1ObjectIdentifier(new int[]
			{
				2,
				5,
				29,
				56
			});
			Asn1ObjectIdentifier.InitializeStatics();
			EAttrCertValues.AcaOid = new Asn1ObjectIdentifier(_attrcertValues.AcaArc);
			Asn1ObjectIdentifier.InitializeStatics();
			EAttrCertValues.AuthenticationInfoOid = new Asn1ObjectIdentifier(_attrcertValues.AuthenticationInfoArc);
			Asn1ObjectIdentifier.InitializeStatics();
			EAttrCertValues.AccessIdentityOid = new Asn1ObjectIdentifier(_attrcertValues.AccessIdentityArc);
			Asn1ObjectIdentifier.InitializeStatics();
			EAttrCertValues.ChargingIdentityOid = new Asn1ObjectIdentifier(_attrcertValues.ChargingIdentityArc);
			Asn1ObjectIdentifier.InitializeStatics();
			EAttrCertValues.GroupOid = new Asn1ObjectIdentifier(_attrcertValues.GroupArc);
			Asn1ObjectIdentifier.InitializeStatics();
			EAttrCertValues.EncAttrsOid = new Asn1ObjectIdentifier(_attrcertValues.EncAttrsArc);
			Asn1ObjectIdentifier.InitializeStatics();
			EAttrCertValues.AtRoleOid = new Asn1ObjectIdentifier(_attrcertValues.RoleArc);
			Asn1ObjectIdentifier.InitializeStatics();
			EAttrCertValues.ClearanceOid = new Asn1ObjectIdentifier(_attrcertValues.ClearanceArc);
			Asn1ObjectIdentifier.InitializeStatics();
			// Built from a different source class than the others, so edits to _attrcertValues do
			// not affect it.
			EAttrCertValues.AdOcspOid = new Asn1ObjectIdentifier(_ExplicitValues.mex);
		}

		/// <summary>
		/// Backing fields are assigned only in the static constructor in this file; the public
		/// properties expose them without a setter.
		/// </summary>
		internal static Asn1ObjectIdentifier AuditIdentityOid;

		internal static Asn1ObjectIdentifier AaControlsOid;

		internal static Asn1ObjectIdentifier AcProxyingOid;

		internal static Asn1ObjectIdentifier TargetInformationOid;

		internal static Asn1ObjectIdentifier NoRevAvailOid;

		internal static Asn1ObjectIdentifier AcaOid;

		internal static Asn1ObjectIdentifier AuthenticationInfoOid;

		internal static Asn1ObjectIdentifier AccessIdentityOid;

		internal static Asn1ObjectIdentifier ChargingIdentityOid;

		internal static Asn1ObjectIdentifier GroupOid;

		internal static Asn1ObjectIdentifier EncAttrsOid;

		internal static Asn1ObjectIdentifier AtRoleOid;

		internal static Asn1ObjectIdentifier ClearanceOid;

		/// <summary>
		/// Adding an identifier needs a field here, an assignment in the static constructor and a
		/// matching property.
		/// </summary>
		internal static Asn1ObjectIdentifier AdOcspOid;
	}
}
