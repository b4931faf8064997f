/*
 * Exception holding the CheckerResult of a failed certificate check, whose text is built from that
 * result. The text is a localized message followed by a detail: for a non-ocp status, the
 * certificate status's detailed message; for ocp, the check result of the first non-ocp
 * sub-result; otherwise every message of the result. getMessage returns the same text as toString.
 */
using System;
using System.Runtime.Serialization;
using ikvm.@internal;
using IKVM.Attributes;
using java.lang;
using java.util;
using tr.gov.galrebex.renvevik.raldevia.api.cmssignature.bundle;
using tr.gov.galrebex.renvevik.raldevia.api.cmssignature.validation.check;

namespace tr.gov.galrebex.renvevik.raldevia.api.cmssignature.validation
{
	[Serializable]
	public class CertificateValidationException : CMSSignatureException
	{
		private CheckerResult checkResult;

		[LineNumberTable(25)]
		public CertificateValidationException(CheckerResult checkResult)
		{
			this.checkResult = checkResult;
		}

		[LineNumberTable(31)]
		public virtual tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.check.certificate.CertificateStatusInfo getCertStatusInfo()
		{
			// The result object must be a CertificateCheckerResultObject, or the cast throws
			// InvalidCastException.
			return ((CertificateCheckerResultObject) checkResult.getResultObject()).getCertStatusInfo();
		}

		[LineNumberTable(35)]
		public override string toString()
		{
			string res = CMSSignatureI18n.getMsg(E_KEYS.nzr, new string[0]);
			if (checkResult.getResultObject() != null)
			{
				if (!checkResult.getResultStatus().Equals(Types.CheckerResult_Status.ocp))
				{
					res += getCertStatusInfo().getDetailedMessage();
					return res;
				}
				else
				{
					// Stops at the first sub-result whose status is not ocp; if all are ocp,
					// control falls through to the messages loop.
					Iterator iterator = checkResult.getCheckerResults().iterator();
					while (iterator.hasNext())
					{
						CheckerResult o = (CheckerResult) iterator.next();
						if (!o.getResultStatus().Equals(Types.CheckerResult_Status.ocp))
						{
							res += o.getCheckResult();
							return res;
						}
					}
				}
			}
			// Reached when the result object is null or every sub-result is ocp.
			foreach (IValidationResult iValidationResult in checkResult.getMessages())
				res += iValidationResult;
			return res;
		}

		public virtual CheckerResult getCheckerResult()
		{
			return checkResult;
		}

		[LineNumberTable(76)]
		public override string getMessage()
		{
			return toString();
		}

		[HideFromJava]
		protected CertificateValidationException(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
	}
}
