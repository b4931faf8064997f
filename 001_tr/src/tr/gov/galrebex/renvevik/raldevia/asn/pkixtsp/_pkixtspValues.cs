/*
 * Holds three object identifiers, each an int array of arcs, which the static constructor fills
 * once and read-only static properties hand out.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;

namespace tr.gov.galrebex.renvevik.raldevia.asn.pkixtsp
{
	public class _pkixtspValues : java.lang.Object
	{
		internal static int[] TstInfoOid;
		
		internal static int[] RaldeviaReqExOid;
		
		internal static int[] TsPolicyOid;
		
		/// <summary>
		/// The body is empty, so calling it leaves all three arrays as the static constructor set
		/// them.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void Reset()
		{
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public _pkixtspValues()
		{
		}
		
		static _pkixtspValues()
		{
			// Each array lists the arcs in dotted order, so this one reads
			// 1.2.840.113549.1.9.16.1.4.
			TstInfoOid = new int[]{ 1, 2, 840, 113549, 1, 9, 16, 1, 4 };
			RaldeviaReqExOid = new int[]{ 1, 3, 6, 1, 4, 1, 11311, 10, 2, 1 };
			TsPolicyOid = new int[]{ 2, 16, 792, 1, 2, 1, 1, 5, 7, 3, 1 };
		}
		
		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static int[] id_ct_TSTInfo
		{
			[HideFromJava]
			get
			{
				// Returns the stored array itself, so a caller writing into it changes what every
				// later reader gets.
				return TstInfoOid;
			}		}
		
		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static int[] id_raldevia_ts_reqex
		{
			[HideFromJava]
			get
			{
				return RaldeviaReqExOid;
			}		}
		
		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static int[] id_ts_policy
		{
			[HideFromJava]
			get
			{
				return TsPolicyOid;
			}		}
	}
}
