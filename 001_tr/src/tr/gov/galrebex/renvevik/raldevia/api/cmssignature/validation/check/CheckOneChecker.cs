/*
 * Tries checkers in list order against the signer, all writing into the caller's single result. It
 * returns the first checker's return value whose status afterwards is not ERROR. If every checker
 * ends in ERROR, or the list is empty, it names itself, adds a failure message and returns false.
 */
using System.Runtime.CompilerServices;
using tr.gov.galrebex.renvevik.raldevia.api.cmssignature.bundle;
using tr.gov.galrebex.renvevik.raldevia.api.cmssignature.signature;
using IKVM.Attributes;
using ikvm.@internal;
using java.util;

namespace tr.gov.galrebex.renvevik.raldevia.api.cmssignature.validation.check
{
	public class CheckOneChecker : BaseChecker
	{
		[Signature("Ljava/util/List<Ltr/gov/galrebex/renvevik/raldevia/api/cmssignature/validation/check/Checker;>;")]
		private List checkerList;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Ljava/util/List<Ltr/gov/galrebex/renvevik/raldevia/api/cmssignature/validation/check/Checker;>;)V")]
		public CheckOneChecker(List aCheckerList)
		{
			checkerList = aCheckerList;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override bool _check(Signer aSigner, CheckerResult aCheckerResult)
		{
			Iterator iterator = checkerList.iterator();
			while (iterator.hasNext())
			{
				Checker checker = (Checker)iterator.next();
				// Messages from earlier ERROR attempts stay in the shared result, and the status
				// read is whatever the latest checker left.
				bool result = checker.check(aSigner, aCheckerResult);
				Types.CheckerResult_Status resultStatus = aCheckerResult.getResultStatus();
				if (resultStatus != Types.CheckerResult_Status.ERROR)
				{
					return result;
				}
			}
			// The name is set only on this path, so a successful run keeps whatever name the
			// winning checker set.
			aCheckerResult.setCheckerName(CMSSignatureI18n.getMsg(E_KEYS.s_160), ClassLiteral<CheckOneChecker>.Value);
			aCheckerResult.addMessage(new ValidationMessage(CMSSignatureI18n.getMsg(E_KEYS.s_283)));
			return false;
		}
	}
}
