using IKVM.Attributes;
using tr.gov.galrebex.renvevik.raldevia.api.asn.x509;
using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades;
using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades.timestamp;
using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.util;

namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.validator
{
	/// <summary>
	/// Validation of one kind of XAdES timestamp. For each timestamp the subclass returns: its time-stamp token must
	/// cover the digest of the content it stamps, the token itself must be valid (at the time of the later timestamp
	/// that covers it, when there is one), and its time must be consistent with the signature's other times (the
	/// subclass says which).
	/// </summary>
	public abstract class BaseTimeStampValidator : java.lang.Object, Validator
	{
		/// <summary>Flag the converted loops of the validators read; always 0.</summary>
		public static int b;

		/// <summary>The timestamps of the kind this validator checks, in document order; null when there are none.</summary>
		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException" })]
		internal abstract java.util.List GetTimeStamps(XMLSignature aSignature);

		/// <summary>The later timestamp that covers the given one, if any; its time is when the given one is validated.</summary>
		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException" })]
		internal abstract XAdESTimeStamp GetNextTimeStamp(XAdESTimeStamp aTimeStamp, XMLSignature aSignature);

		/// <summary>Checks the time of one time-stamp token against the signature's other times.</summary>
		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException" })]
		internal abstract bool CheckTimestampValidity(ValidationResult aResult, java.util.Calendar aTime, EncapsulatedTimeStamp aEncapsulatedTimeStamp, int aIndex, XAdESTimeStamp aTimeStamp, XMLSignature aSignature, ECertificate aCertificate);

		internal abstract string GetValidatorName();

		public virtual string getName()
		{
			return this.GetValidatorName();
		}

		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException" })]
		public virtual ValidationResult validate(XMLSignature aSignature, ECertificate aCertificate)
		{
			ValidationResult result = new ValidationResult(this.getClass());
			java.util.List timeStamps = this.GetTimeStamps(aSignature);
			if (timeStamps == null || timeStamps.size() == 0)
			{
				result.setStatus(ValidationResultType.ValidResult, I18n.translate("validation.timestamp.none", this.getName()));
				return result;
			}
			bool valid = true;
			for (int i = 0; i < timeStamps.size(); i++)
			{
				XAdESTimeStamp timeStamp = (XAdESTimeStamp)timeStamps.get(i);
				if (timeStamp.getEncapsulatedTimeStampCount() == 0)
				{
					result.setStatus(ValidationResultType.IncompleteResult, I18n.translate("validation.timestamp.noToken", this.getName(), i));
					return result;
				}
				XAdESTimeStamp next = this.GetNextTimeStamp(timeStamp, aSignature);
				java.util.Calendar validationTime = next == null || next.getEncapsulatedTimeStampCount() == 0 ? null : next.getEncapsulatedTimeStamp(0).getTime();
				byte[] content = timeStamp.getContentForTimeStamp(aSignature);
				for (int j = 0; j < timeStamp.getEncapsulatedTimeStampCount(); j++)
				{
					EncapsulatedTimeStamp token = timeStamp.getEncapsulatedTimeStamp(j);
					byte[] digest = KriptoUtil.digest(content, token.getDigestAlgorithm());
					if (!java.util.Arrays.equals(digest, token.getDigestValue()))
					{
						result.setStatus(ValidationResultType.InvalidResult, I18n.translate("validation.timestamp.digestMismatch", this.getName(), i));
						return result;
					}
					ValidationResult tokenResult = new EncapsulatedTimeStampValidator().verify(token, validationTime);
					if (tokenResult.getType() != ValidationResultType.ValidResult)
					{
						return tokenResult;
					}
					valid &= this.CheckTimestampValidity(result, token.getTime(), token, i, timeStamp, aSignature, aCertificate);
				}
			}
			if (valid)
			{
				result.setStatus(ValidationResultType.ValidResult, I18n.translate("validation.timestamp.valid", this.getName()));
			}
			return result;
		}

		/// <summary>The timestamp must fall within the signing certificate's validity.</summary>
		protected internal virtual bool checkTimestampVsSigningCertificate(java.util.Calendar aTime, int aIndex, ECertificate aCertificate, ValidationResult aResult)
		{
			if (aCertificate == null)
			{
				return true;
			}
			if (aTime.before(aCertificate.getNotBefore()) || aTime.after(aCertificate.getNotAfter()))
			{
				aResult.setStatus(ValidationResultType.InvalidResult, I18n.translate("validation.timestamp.outsideCertificateValidity", this.getName(), aIndex));
				return false;
			}
			return true;
		}

		/// <summary>The timestamp must not be earlier than the claimed signing time.</summary>
		protected internal virtual bool checkTimestampVsSigningTime(java.util.Calendar aTime, int aIndex, XMLSignature aSignature, ValidationResult aResult)
		{
			QualifyingProperties qp = aSignature.getQualifyingProperties();
			SignedSignatureProperties ssp = qp == null ? null : qp.getSignedSignatureProperties();
			if (ssp == null || ssp.getSigningTime() == null)
			{
				return true;
			}
			if (aTime.before(ssp.getSigningTime().toGregorianCalendar()))
			{
				aResult.setStatus(ValidationResultType.InvalidResult, I18n.translate("validation.timestamp.beforeSigningTime", this.getName(), aIndex));
				return false;
			}
			return true;
		}

		/// <summary>The timestamp must not be earlier than any content timestamp.</summary>
		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException" })]
		protected internal virtual bool checkTimestampVsDataObjectTimestamps(java.util.Calendar aTime, int aIndex, XMLSignature aSignature, ValidationResult aResult)
		{
			QualifyingProperties qp = aSignature.getQualifyingProperties();
			SignedDataObjectProperties sdop = qp == null ? null : qp.getSignedDataObjectProperties();
			if (sdop == null)
			{
				return true;
			}
			java.util.List earlier = new java.util.ArrayList();
			for (int i = 0; i < sdop.getAllDataObjectsTimeStampCount(); i++)
			{
				earlier.add(sdop.getAllDataObjectsTimeStamp(i));
			}
			for (int i = 0; i < sdop.getIndividualDataObjectsTimeStampCount(); i++)
			{
				earlier.add(sdop.getIndividualDataObjectsTimeStamp(i));
			}
			return this.checkNotBefore(aTime, aIndex, earlier, "validation.timestamp.beforeDataObjectTimestamp", aResult);
		}

		/// <summary>The timestamp must not be earlier than any signature timestamp.</summary>
		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException" })]
		protected internal virtual bool checkTimestampVsSignatureTimestamp(java.util.Calendar aTime, int aIndex, XMLSignature aSignature, ValidationResult aResult)
		{
			UnsignedSignatureProperties usp = aSignature.getQualifyingProperties() == null ? null : aSignature.getQualifyingProperties().getUnsignedSignatureProperties();
			if (usp == null)
			{
				return true;
			}
			return this.checkNotBefore(aTime, aIndex, usp.getSignatureTimeStamps(), "validation.timestamp.beforeSignatureTimestamp", aResult);
		}

		/// <summary>The timestamp must not be earlier than any timestamp over the validation references.</summary>
		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException" })]
		protected internal virtual bool checkTimestampVsRefTimestamps(java.util.Calendar aTime, int aIndex, XMLSignature aSignature, ValidationResult aResult)
		{
			UnsignedSignatureProperties usp = aSignature.getQualifyingProperties() == null ? null : aSignature.getQualifyingProperties().getUnsignedSignatureProperties();
			if (usp == null)
			{
				return true;
			}
			java.util.List earlier = new java.util.ArrayList();
			for (int i = 0; i < usp.getSigAndRefsTimeStampCount(); i++)
			{
				earlier.add(usp.getSigAndRefsTimeStamp(i));
			}
			for (int i = 0; i < usp.getRefsOnlyTimeStampCount(); i++)
			{
				earlier.add(usp.getRefsOnlyTimeStamp(i));
			}
			return this.checkNotBefore(aTime, aIndex, earlier, "validation.timestamp.beforeRefsTimestamp", aResult);
		}

		/// <summary>The timestamp must not be earlier than a previous token.</summary>
		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException" })]
		protected internal virtual bool checkTimestampVsPreviousTimestamp(java.util.Calendar aTime, int aIndex, EncapsulatedTimeStamp aPrevious, XAdESTimeStamp aPreviousTimeStamp, ValidationResult aResult)
		{
			if (aTime.before(aPrevious.getTime()))
			{
				aResult.setStatus(ValidationResultType.InvalidResult, I18n.translate("validation.timestamp.beforePreviousTimestamp", this.getName(), aIndex));
				return false;
			}
			return true;
		}

		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException" })]
		private bool checkNotBefore(java.util.Calendar aTime, int aIndex, java.util.List aEarlierTimeStamps, string aMessageKey, ValidationResult aResult)
		{
			for (int i = 0; i < aEarlierTimeStamps.size(); i++)
			{
				XAdESTimeStamp earlier = (XAdESTimeStamp)aEarlierTimeStamps.get(i);
				for (int j = 0; j < earlier.getEncapsulatedTimeStampCount(); j++)
				{
					if (aTime.before(earlier.getEncapsulatedTimeStamp(j).getTime()))
					{
						aResult.setStatus(ValidationResultType.InvalidResult, I18n.translate(aMessageKey, this.getName(), aIndex));
						return false;
					}
				}
			}
			return true;
		}
	}
}
