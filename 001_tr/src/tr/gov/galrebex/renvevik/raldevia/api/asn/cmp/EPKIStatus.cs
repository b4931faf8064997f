/*
 * Wraps a PKIStatus value in the BaseASNWrapper type and offers four shared instances that are
 * built once, when the class is first used. The static constructor fills the internal fields. The
 * read-only properties ACCEPTED, GRANTEDWITHMODS, REJECTION and WAITING return those fields, so
 * every caller gets the same objects.
 */
using System;
using BaseASNWrapper = tr.gov.galrebex.renvevik.raldevia.api.asn.BaseASNWrapper;
using PKIStatus = tr.gov.galrebex.renvevik.raldevia.asn.cmp.PKIStatus;
namespace tr.gov.galrebex.renvevik.raldevia.api.asn.cmp
{
	using System.Runtime.CompilerServices;
	using IKVM.Attributes;

	using Asn1Type = com.garlabex.asn1j.runtime.Asn1Type;

	[Signature("Ltr/gov/galrebex/renvevik/raldevia/api/asn/BaseASNWrapper<Ltr/gov/galrebex/renvevik/raldevia/asn/cmp/PKIStatus" +
	";>;")]
	[Serializable]
	public class EPKIStatus : BaseASNWrapper
	{
		/// <summary>
		/// Shared instances set only by the static constructor; the properties below return these
		/// objects rather than building new ones.
		/// </summary>
		internal static EPKIStatus AcceptedStatus;

		internal static EPKIStatus GrantedWithModsStatus;

		internal static EPKIStatus RejectionStatus;

		internal static EPKIStatus WaitingStatus;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void EnsureInitialized()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public EPKIStatus(PKIStatus aObject): base((Asn1Type) aObject)
		{
		}

		/// <summary>
		/// Builds a new PKIStatus from the raw number, so new EPKIStatus(2L) holds the same value
		/// as REJECTION but is a separate object.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public EPKIStatus(long status): base((Asn1Type) new PKIStatus(status))
		{
		}

		/// <summary>
		/// Runs once before first use and maps 0, 1, 2 and 3, in that order, to the accepted,
		/// granted-with-mods, rejection and waiting instances.
		/// </summary>
		static EPKIStatus()
		{
			AcceptedStatus = new EPKIStatus(0L);
			GrantedWithModsStatus = new EPKIStatus(1L);
			RejectionStatus = new EPKIStatus(2L);
			WaitingStatus = new EPKIStatus(3L);
		}

		[HideFromJava]
		protected EPKIStatus(global::System.Runtime.Serialization.SerializationInfo b, global::System.Runtime.Serialization.StreamingContext c) : base(b, c)
		{
		}

		[Modifiers(Modifiers.Final | Modifiers.Public | Modifiers.Static)]
		public static EPKIStatus ACCEPTED
		{
			[HideFromJava]
			get
			{
				return AcceptedStatus;
			}
		}

		[Modifiers(Modifiers.Final | Modifiers.Public | Modifiers.Static)]
		public static EPKIStatus GRANTEDWITHMODS
		{
			[HideFromJava]
			get
			{
				return GrantedWithModsStatus;
			}
		}

		[Modifiers(Modifiers.Final | Modifiers.Public | Modifiers.Static)]
		public static EPKIStatus REJECTION
		{
			[HideFromJava]
			get
			{
				return RejectionStatus;
			}
		}

		[Modifiers(Modifiers.Final | Modifiers.Public | Modifiers.Static)]
		public static EPKIStatus WAITING
		{
			[HideFromJava]
			get
			{
				return WaitingStatus;
			}
		}
	}
}
