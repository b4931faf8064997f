namespace tr.gov.galrebex.renvevik.raldevia.api.cmssignature.validation.check
{
	/// <summary>
	/// Common part of the CMS signature checkers: keeps the parameter map and runs the checker's own
	/// _check; a result whose status the checker left unset gets ocp when it passed, ocq when not.
	/// </summary>
	public abstract class BaseChecker : java.lang.Object, Checker
	{
		/// <summary>Shared flag flipped by the message bundles' constructors.</summary>
		public static bool d;

		[IKVM.Attributes.Signature("Ljava/util/Map<Ljava/lang/String;Ljava/lang/Object;>;")]
		private java.util.Map mParameters = new java.util.HashMap();

		/// <summary>Called from the checkers' static initialisers; it has nothing to set up.</summary>
		public static void odz()
		{
		}

		public virtual void setParameters(java.util.Map aParameters)
		{
			mParameters = aParameters ?? new java.util.HashMap();
		}

		public virtual java.util.Map getParameters()
		{
			return mParameters;
		}

		public virtual bool check(tr.gov.galrebex.renvevik.raldevia.api.cmssignature.signature.Signer aSigner, CheckerResult aCheckerResult)
		{
			bool result = _check(aSigner, aCheckerResult);
			if (aCheckerResult.getResultStatus() == null)
				aCheckerResult.setResultStatus(result ? Types.CheckerResult_Status.ocp : Types.CheckerResult_Status.ocq);
			return result;
		}

		protected internal abstract bool _check(tr.gov.galrebex.renvevik.raldevia.api.cmssignature.signature.Signer aSigner, CheckerResult aCheckerResult);
	}
}
