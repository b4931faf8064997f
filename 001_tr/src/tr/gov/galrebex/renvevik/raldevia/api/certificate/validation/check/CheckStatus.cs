/*
 * Exposes the text of a check status as a string.
 */
using java.lang;
using tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.check;


namespace tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.check
{
	public interface CheckStatus
	{
		string getText();
	}
}
