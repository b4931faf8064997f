/*
 * Validation result whose one operation prints its details and returns nothing.
 */
using tr.gov.galrebex.renvevik.raldevia.api.cmssignature.validation;
using tr.gov.galrebex.renvevik.raldevia.api.cmssignature.validation.policy;


namespace tr.gov.galrebex.renvevik.raldevia.api.cmssignature.validation
{
	public interface IValidationResult
	{
		void printDetails();
	}
}
