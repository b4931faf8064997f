/*
 * Runs every checker in a list against the same signer, each writing into its own fresh
 * CheckerResult. Only sub-results whose status is not ERROR are attached to the caller's result
 * and counted. setParameters forwards the map to each contained checker. The final status and
 * return value depend on whether any sub-check counted and whether all counted ones returned true.
 * RequireOneSuccess decides how an empty or all-ERROR run is reported.
 */
using System.Runtime.CompilerServices;
using tr.gov.galrebex.renvevik.raldevia.api.cmssignature.bundle;
using tr.gov.galrebex.renvevik.raldevia.api.cmssignature.signature;
using IKVM.Attributes;
using ikvm.@internal;
using java.util;

namespace tr.gov.galrebex.renvevik.raldevia.api.cmssignature.validation.check
{
	public class CheckAllChecker : BaseChecker
	{
		[Signature("Ljava/util/List<Ltr/gov/galrebex/renvevik/raldevia/api/cmssignature/validation/check/Checker;>;")]
		internal List Checkers;

		/// <summary>
		/// When true, having no counted sub-check is a warning status and a false return; when
		/// false, it is OKEY and true.
		/// </summary>
		internal bool RequireOneSuccess;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Ljava/util/List<Ltr/gov/galrebex/renvevik/raldevia/api/cmssignature/validation/check/Checker;>;Z)V")]
		public CheckAllChecker(List aCheckerList, bool aIsOneCheckerMust)
		{
			Checkers = aCheckerList;
			RequireOneSuccess = aIsOneCheckerMust;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Ljava/util/Map<Ljava/lang/String;Ljava/lang/Object;>;)V")]
		public override void setParameters(Map aParameters)
		{
			// The same map reaches every child; this override does not call the base
			// implementation.
			Iterator iterator = Checkers.iterator();
			while (iterator.hasNext())
			{
				Checker checker = (Checker)iterator.next();
				checker.setParameters(aParameters);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override bool _check(Signer aSigner, CheckerResult aCheckerResult)
		{
			aCheckerResult.setCheckerName(CMSSignatureI18n.getMsg(E_KEYS.s_159), ClassLiteral<CheckAllChecker>.Value);
			bool anyChecked = false;
			bool allSucceeded = true;
			Iterator iterator = Checkers.iterator();
			while (iterator.hasNext())
			{
				Checker checker = (Checker)iterator.next();
				CheckerResult checkerResult = new CheckerResult();
				bool result = checker.check(aSigner, checkerResult);
				// An ERROR sub-check is dropped entirely and its return value is ignored. Example:
				// [true with OKEY, false with ERROR] gives anyChecked true, allSucceeded true, and
				// a true return.
				if (checkerResult.getResultStatus() != Types.CheckerResult_Status.ERROR)
				{
					anyChecked = true;
					aCheckerResult.addCheckerResult(checkerResult);
					allSucceeded = allSucceeded && result;
				}
			}
			// Reached for an empty list or when every sub-check ended in ERROR.
			if (RequireOneSuccess && !anyChecked)
			{
				aCheckerResult.setResultStatus(Types.CheckerResult_Status.OK_WARNING_PROBLEM);
				aCheckerResult.addMessage(new ValidationMessage(CMSSignatureI18n.getMsg(E_KEYS.s_279)));
				return false;
			}
			if (!RequireOneSuccess && !anyChecked)
			{
				aCheckerResult.setResultStatus(Types.CheckerResult_Status.OKEY);
				aCheckerResult.addMessage(new ValidationMessage(CMSSignatureI18n.getMsg(E_KEYS.s_280)));
				return true;
			}
			if (allSucceeded)
			{
				aCheckerResult.setResultStatus(Types.CheckerResult_Status.OKEY);
				aCheckerResult.addMessage(new ValidationMessage(CMSSignatureI18n.getMsg(E_KEYS.s_281)));
			}
			else
			{
				aCheckerResult.setResultStatus(Types.CheckerResult_Status.OK_WARNING_PROBLEM);
				aCheckerResult.addMessage(new ValidationMessage(CMSSignatureI18n.getMsg(E_KEYS.s_282)));
			}
			// The return value always matches the status set: OKEY for true, OK_WARNING_PROBLEM
			// for false.
			return allSucceeded;
		}
	}
}
