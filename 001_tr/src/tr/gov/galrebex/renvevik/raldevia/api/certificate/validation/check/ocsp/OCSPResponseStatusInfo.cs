namespace tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.check.ocsp
{
	using EOCSPResponse = tr.gov.galrebex.renvevik.raldevia.api.asn.ocsp.EOCSPResponse;
	using CheckResult = tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.CheckResult;
	using CertificateStatusInfo = tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.check.certificate.CertificateStatusInfo;

	/// <summary>The result of validating one OCSP response: its status, the report of its checks, and the status info of its signer.</summary>
	[System.Serializable]
	public class OCSPResponseStatusInfo : java.lang.Object
	{
		/// <summary>The outcome of validating an OCSP response.</summary>
		[global::System.Serializable]
		public sealed class OCSPResponseStatus : global::java.lang.Enum
		{
			/// <summary>The response is successful and its signature and signer are valid.</summary>
			public static readonly OCSPResponseStatus VALID = new OCSPResponseStatus("VALID", 0);
			/// <summary>A check on the response failed.</summary>
			public static readonly OCSPResponseStatus INVALID = new OCSPResponseStatus("INVALID", 1);
			/// <summary>The responder did not answer with a successful response.</summary>
			public static readonly OCSPResponseStatus FAILURE = new OCSPResponseStatus("FAILURE", 2);
			/// <summary>Not validated yet.</summary>
			public static readonly OCSPResponseStatus NOT_CHECKED = new OCSPResponseStatus("NOT_CHECKED", 3);
			public static readonly OCSPResponseStatus nil = VALID;
			private static readonly OCSPResponseStatus[] allValues = { VALID, INVALID, FAILURE, NOT_CHECKED };
			private OCSPResponseStatus(string aName, int aOrdinal) : base(aName, aOrdinal) { }
			public static OCSPResponseStatus[] values() { return (OCSPResponseStatus[])allValues.Clone(); }
		}

		private readonly EOCSPResponse mOCSPResponse;
		private OCSPResponseStatus mStatus = OCSPResponseStatus.NOT_CHECKED;
		private readonly java.util.List mDetails = new java.util.ArrayList();
		private CertificateStatusInfo mSigningCertificateInfo;

		public OCSPResponseStatusInfo(EOCSPResponse aOCSPResponse)
		{
			mOCSPResponse = aOCSPResponse;
		}

		public virtual EOCSPResponse getOCSPResponse() { return mOCSPResponse; }

		public virtual OCSPResponseStatus getOCSPResponseStatus() { return mStatus; }

		public virtual void setOCSPResponseStatus(OCSPResponseStatus aStatus) { mStatus = aStatus; }

		public virtual void addDetail(Checker aChecker, CheckStatus aStatus, bool aSuccessful)
		{
			mDetails.add(new CheckResult(aChecker.getCheckText(), aStatus.getText(), aStatus, aSuccessful));
		}

		public virtual java.util.List getDetails() { return mDetails; }

		/// <summary>The status info of the responder's certificate.</summary>
		public virtual CertificateStatusInfo getSigningCertficateInfo() { return mSigningCertificateInfo; }

		public virtual void setSigningCertficateInfo(CertificateStatusInfo aInfo) { mSigningCertificateInfo = aInfo; }

		public override string toString()
		{
			return mStatus.name() + " " + mDetails;
		}
	}
}
