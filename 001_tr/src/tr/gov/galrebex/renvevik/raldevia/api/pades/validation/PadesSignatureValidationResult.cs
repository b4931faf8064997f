/*
 * Wraps the outcome of the underlying signature verification. It copies that result's certificate
 * status, result type, message, result text and detail list. PAdES check details can then be
 * added, and the overall verdict changes only when a new detail is worse. Severity rises from
 * SUCCESS to INDETERMINED to INVALID. Counter-signature results are always empty, and toString
 * delegates to ResultFormatter at indent 0.
 */
using System;
using IKVM.Attributes;
using tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.check.certificate;
using tr.gov.galrebex.renvevik.raldevia.api.signature;
using tr.gov.galrebex.renvevik.raldevia.api.signature.impl;

namespace tr.gov.galrebex.renvevik.raldevia.api.pades.validation
{
	public class PadesSignatureValidationResult : global::java.lang.Object, SignatureValidationResult
	{
		internal CertificateStatusInfo CertificateStatus;
		
		internal ValidationResultType ResultType;

		internal string CheckMessage;

		internal string CheckResult;
		
		[Signature("Ljava/util/List<Ltr/gov/galrebex/renvevik/raldevia/api/signature/ValidationResultDetail;>;")]
		internal java.util.List Details;
		
		private ResultFormatter formatter;
		
		public PadesSignatureValidationResult(SignatureValidationResult svr)
		{
			this.formatter = new ResultFormatter();
			this.CertificateStatus = svr.getCertificateStatusInfo();
			this.ResultType = svr.getResultType();
			this.CheckMessage = svr.getCheckMessage();
			this.CheckResult = svr.getCheckResult();
			// The list reference is kept as returned, and addDetail calls add on it, so it has to
			// accept additions.
			this.Details = svr.getDetails();
		}

		public virtual void addDetail(ValidationResultDetail detail)
		{
			// A null detail is ignored, so a checker can return null to report nothing.
			if (detail == null)
			{
				return;
			}
			
			// The detail is recorded even when it does not change the overall verdict.
			this.Details.add(detail);
			ValidationResultType detailType = detail.getResultType();
			bool isWorse;
			// Example: a current INDETERMINED with an INVALID detail becomes INVALID. A current
			// INVALID stays INVALID whatever the detail is. An equal severity is not worse, so the
			// first detail at a given level keeps its text.
			if ((this.ResultType == ValidationResultType.SUCCESS && (detailType == ValidationResultType.INVALID || detailType == ValidationResultType.INDETERMINED)) || (this.ResultType == ValidationResultType.INDETERMINED && detailType == ValidationResultType.INVALID))
			{
				isWorse = true;
			}
			else
			{
				isWorse = false;
			}
			if (isWorse)
			{
				// The message and result text come from the detail that lowered the verdict, so
				// the top-level text explains the worst outcome.
				this.ResultType = detailType;
				this.CheckMessage = detail.getCheckMessage();
				this.CheckResult = detail.getCheckResult();
			}
		}
		
		public virtual CertificateStatusInfo getCertificateStatusInfo()
		{
			return this.CertificateStatus;
		}
		
		public virtual ValidationResultType getResultType()
		{
			return this.ResultType;
		}
		
		public virtual string getCheckMessage()
		{
			return this.CheckMessage;
		}
		
		public virtual string getCheckResult()
		{
			return this.CheckResult;
		}
		
		[Signature("()Ljava/util/List<Ltr/gov/galrebex/renvevik/raldevia/api/signature/ValidationResultDetail;>;")]
		public virtual java.util.List getDetails()
		{
			return this.Details;
		}

		[Signature("()Ljava/util/List<Ltr/gov/galrebex/renvevik/raldevia/api/signature/SignatureValidationResult;>;")]
		public virtual java.util.List getCounterSignatureValidationResults()
		{
			// PAdES verification rejects countersigned signatures, so this list is always empty.
			return java.util.Collections.emptyList();
		}

		public override string toString()
		{
			return this.formatter.prettyPrint(this, 0);
		}
	}
}
