/*
 * Maps each RevokeCheckStatus ordinal to a fixed number: 1 for ngt, 2 for ngu, 3 for ngv and 0 for
 * every other constant. The table is filled once, in the static constructor.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;
using tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.check.crl;
using java.lang;

namespace tr.gov.galrebex.renvevik.raldevia.api.certificate.validation
{
	[Modifiers(Modifiers.Synchronized | Modifiers.Synthetic)]
	internal class RevokeCheckStatusMap : Object
	{
		[Modifiers(Modifiers.Static | Modifiers.Final)]
		internal static int[] RevokeOrdinals;
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void InitStatics()
		{
		}
		
		static RevokeCheckStatusMap()
		{
			// Sizing the array by the count of constants makes every ordinal a valid index;
			// entries left unset stay 0.
			RevokeCheckStatusMap.RevokeOrdinals = new int[RevokeCheckStatus.values().Length];
			try
			{
				// Each assignment has its own try, so a NoSuchFieldError for one constant leaves
				// only that entry at 0 while the others still get their values.
				RevokeCheckStatusMap.RevokeOrdinals[RevokeCheckStatus.ngt.ordinal()] = 1;
			}
			catch (System.Exception ex)
			{
				// Errors other than NoSuchFieldError are rethrown and abort the static
				// initialisation.
				if (ByteCodeHelper.MapException<NoSuchFieldError>(ex, ByteCodeHelper.MapFlags.Unused) == null)
				{
					throw;
				}
			}
			
			try
			{
				RevokeCheckStatusMap.RevokeOrdinals[RevokeCheckStatus.ngu.ordinal()] = 2;
			}
			catch (System.Exception ex2)
			{
				if (ByteCodeHelper.MapException<NoSuchFieldError>(ex2, ByteCodeHelper.MapFlags.Unused) == null)
				{
					throw;
				}
			}
			
			try
			{
				RevokeCheckStatusMap.RevokeOrdinals[RevokeCheckStatus.ngv.ordinal()] = 3;
			}
			catch (System.Exception ex3)
			{
				if (ByteCodeHelper.MapException<NoSuchFieldError>(ex3, ByteCodeHelper.MapFlags.Unused) == null)
				{
					throw;
				}
			}
			
		}
		
		internal RevokeCheckStatusMap()
		{
		}
	}
}
