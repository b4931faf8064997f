using IKVM.Attributes;

namespace tr.gov.galrebex.renvevik.raldevia.api.signature
{
	/// <summary>The outcome of validating one signature: result, messages, the checks done and the results of its counter signatures.</summary>
	public interface SignatureValidationResult
	{
		tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.check.certificate.CertificateStatusInfo getCertificateStatusInfo();

		ValidationResultType getResultType();

		string getCheckMessage();

		string getCheckResult();

		[Signature("()Ljava/util/List<+Ltr/gov/galrebex/renvevik/raldevia/api/signature/ValidationResultDetail;>;")]
		java.util.List getDetails();

		[Signature("()Ljava/util/List<Ltr/gov/galrebex/renvevik/raldevia/api/signature/SignatureValidationResult;>;")]
		java.util.List getCounterSignatureValidationResults();
	}
}
