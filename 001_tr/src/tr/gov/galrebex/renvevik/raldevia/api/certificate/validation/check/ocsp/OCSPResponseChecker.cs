namespace tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.check.ocsp
{
	using System.Runtime.Serialization;
	using IKVM.Attributes;
	using EOCSPResponse = tr.gov.galrebex.renvevik.raldevia.api.asn.ocsp.EOCSPResponse;

	/// <summary>Base of the checks made on an OCSP answer.</summary>
	[System.Serializable]
	public abstract class OCSPResponseChecker : Checker
	{
		protected internal abstract PathValidationResult _check(OCSPResponseStatusInfo aStatusInfo, EOCSPResponse aResponse);

		public virtual PathValidationResult check(OCSPResponseStatusInfo aStatusInfo, EOCSPResponse aResponse)
		{
			return _check(aStatusInfo, aResponse);
		}

		public OCSPResponseChecker()
		{
		}

		[HideFromJava]
		protected OCSPResponseChecker(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
	}
}
