/*
 * Holds a set of object identifiers as integer arrays, one element per arc, and exposes each
 * through a read-only static property. The static constructor fills every backing field before any
 * property can be read, and each getter returns its field directly. Most arrays sit under the
 * 1.3.6.1.5.5.7 arc, and the rest sit under the shorter 2.5.29 and 2.5.4 arcs.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;
namespace tr.gov.galrebex.renvevik.raldevia.asn.attrcert
{
	public class _attrcertValues : java.lang.Object
	{
		/// <summary>
		/// Backing arrays for the properties below, assigned only in the static constructor.
		/// </summary>
		internal static int[] AuditIdentityArc;
		internal static int[] AaControlsArc;
		internal static int[] AcProxyingArc;
		internal static int[] TargetInformationArc;
		internal static int[] AcaArc;
		internal static int[] AuthenticationInfoArc;
		internal static int[] AccessIdentityArc;
		internal static int[] ChargingIdentityArc;
		internal static int[] GroupArc;
		internal static int[] EncAttrsArc;
		internal static int[] RoleArc;
		internal static int[] ClearanceArc;
		/// <summary>
		/// Calling this empty method makes the runtime run the static constructor first, because
		/// the class declares one explicitly, so all arrays are filled once it returns.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void Initialize()
		{
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public _attrcertValues()
		{
		}
		/// <summary>
		/// Runs once, before any static member is first used. AuditIdentityArc, AaControlsArc and
		/// AcProxyingArc share the prefix 1.3.6.1.5.5.7.1 and differ only in the last arc: 4, 6 and
		/// 10.
		/// </summary>
		static _attrcertValues()
		{
			AuditIdentityArc = new int[] { 1, 3, 6, 1, 5, 5, 7, 1, 4 };
			AaControlsArc = new int[] { 1, 3, 6, 1, 5, 5, 7, 1, 6 };
			AcProxyingArc = new int[] { 1, 3, 6, 1, 5, 5, 7, 1, 10 };
			TargetInformationArc = new int[] { 2, 5, 29, 55 };
			// AcaArc is the prefix of the next five arrays, and each appends one arc. For example,
			// GroupArc is AcaArc followed by 4, giving nine elements.
			AcaArc = new int[] { 1, 3, 6, 1, 5, 5, 7, 10 };
			AuthenticationInfoArc = new int[] { 1, 3, 6, 1, 5, 5, 7, 10, 1 };
			AccessIdentityArc = new int[] { 1, 3, 6, 1, 5, 5, 7, 10, 2 };
			ChargingIdentityArc = new int[] { 1, 3, 6, 1, 5, 5, 7, 10, 3 };
			GroupArc = new int[] { 1, 3, 6, 1, 5, 5, 7, 10, 4 };
			EncAttrsArc = new int[] { 1, 3, 6, 1, 5, 5, 7, 10, 6 };
			// RoleArc and ClearanceArc share the prefix 2.5.4 and differ in the last arc: 72
			// against 55.
			RoleArc = new int[] { 2, 5, 4, 72 };
			ClearanceArc = new int[] { 2, 5, 4, 55 };
		}

		/// <summary>
		/// Each getter returns the stored array itself rather than a copy, so a change to its
		/// elements is seen by every later caller of that property.
		/// </summary>
		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static int[] id_pe_ac_auditIdentity
		{
			[HideFromJava]
			get
			{
				return AuditIdentityArc;
			}
		}

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static int[] id_pe_aaControls
		{
			[HideFromJava]
			get
			{
				return AaControlsArc;
			}
		}

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static int[] id_pe_ac_proxying
		{
			[HideFromJava]
			get
			{
				return AcProxyingArc;
			}
		}

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static int[] id_ce_targetInformation
		{
			[HideFromJava]
			get
			{
				return TargetInformationArc;
			}
		}

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static int[] AcaOid
		{
			[HideFromJava]
			get
			{
				return AcaArc;
			}
		}

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static int[] id_aca_authenticationInfo
		{
			[HideFromJava]
			get
			{
				return AuthenticationInfoArc;
			}
		}

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static int[] id_aca_accessIdentity
		{
			[HideFromJava]
			get
			{
				return AccessIdentityArc;
			}
		}

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static int[] id_aca_chargingIdentity
		{
			[HideFromJava]
			get
			{
				return ChargingIdentityArc;
			}
		}

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static int[] id_aca_group
		{
			[HideFromJava]
			get
			{
				return GroupArc;
			}
		}

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static int[] id_aca_encAttrs
		{
			[HideFromJava]
			get
			{
				return EncAttrsArc;
			}
		}

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static int[] id_at_role
		{
			[HideFromJava]
			get
			{
				return RoleArc;
			}
		}

		/// <summary>
		/// Returns ClearanceArc, the four-element array 2, 5, 4, 55 set in the static constructor.
		/// </summary>
		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static int[] id_at_clearance
		{
			[HideFromJava]
			get
			{
				return ClearanceArc;
			}
		}
	}
}
