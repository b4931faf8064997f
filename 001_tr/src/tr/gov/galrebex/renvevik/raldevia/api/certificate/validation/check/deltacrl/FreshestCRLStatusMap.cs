/*
 * Builds a lookup table from each FreshestCRLCheckStatus constant's ordinal to a small case
 * number, filled once in the static constructor. NOT_EXIST maps to 1, NOT_FOUND maps to 2, and
 * every other status stays at 0.
 */
using System;
using IKVM;

namespace tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.check.deltacrl
{
	[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Synthetic | global::IKVM.Attributes.Modifiers.Super)]
	internal class FreshestCRLStatusMap : java.lang.Object
	{
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Static)]
		internal static int[] StatusOrdinals;

		[global::System.Runtime.CompilerServices.SpecialName]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void InitializeDeltaCrlStatics()
		{
		}

		internal FreshestCRLStatusMap()
		{
		}

		static FreshestCRLStatusMap()
		{
			// The table is sized by the enum's constant count, so any ordinal is a valid index.
			StatusOrdinals = new int[tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.check.deltacrl.FreshestCRLChecker.FreshestCRLCheckStatus.values().Length];
			try
			{
				// If the constant cannot be resolved, NoSuchFieldError is swallowed and the slot
				// keeps its default 0, so class initialization still completes.
				StatusOrdinals[tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.check.deltacrl.FreshestCRLChecker.FreshestCRLCheckStatus.NOT_EXIST.ordinal()] = 1;
			}
			catch (java.lang.NoSuchFieldError _)
			{
			}
			try
			{
				StatusOrdinals[tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.check.deltacrl.FreshestCRLChecker.FreshestCRLCheckStatus.NOT_FOUND.ordinal()] = 2;
			}
			catch (java.lang.NoSuchFieldError _)
			{
			}
		}
	}
}
