namespace tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.check.certificate.revocation
{
	using System.Runtime.Serialization;
	using IKVM.Attributes;
	using ECertificate = tr.gov.galrebex.renvevik.raldevia.api.asn.x509.ECertificate;
	using EOCSPResponse = tr.gov.galrebex.renvevik.raldevia.api.asn.ocsp.EOCSPResponse;
	using ESingleResponse = tr.gov.galrebex.renvevik.raldevia.api.asn.ocsp.ESingleResponse;
	using RevokeCheckStatus = tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.check.crl.RevokeCheckStatus;
	using OCSPResponseController = tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.check.ocsp.OCSPResponseController;
	using OCSPResponseStatusInfo = tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.check.ocsp.OCSPResponseStatusInfo;
	using OCSPResponseFinder = tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.find.ocsp.OCSPResponseFinder;

	/// <summary>
	/// Decides revocation with OCSP: asks this checker's OCSP finders, then those of the validation system,
	/// for an answer about the certificate; the answer is validated, then its status decides (good: not
	/// revoked; revoked before the validation time: revoked).
	/// </summary>
	[System.Serializable]
	public class RevocationFromOCSPChecker : RevocationChecker
	{
		/// <summary>Details of the revocation checks with OCSP.</summary>
		[global::System.Serializable]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Super | global::IKVM.Attributes.Modifiers.Enum)]
		public sealed class RevocationFromOCSPCheckStatus : global::java.lang.Enum, tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.check.CheckStatus
		{
			/// <summary>The OCSP answer is not valid or does not say good or revoked.</summary>
			public static readonly RevocationFromOCSPCheckStatus INVALID_RESPONSE = new RevocationFromOCSPCheckStatus("INVALID_RESPONSE", 0, "The OCSP answer is not valid or does not say good or revoked.");
			/// <summary>No OCSP answer about the certificate was found.</summary>
			public static readonly RevocationFromOCSPCheckStatus NO_RESPONSE = new RevocationFromOCSPCheckStatus("NO_RESPONSE", 1, "No OCSP answer about the certificate was found.");
			/// <summary>The OCSP answer says the certificate is good.</summary>
			public static readonly RevocationFromOCSPCheckStatus CERTIFICATE_GOOD = new RevocationFromOCSPCheckStatus("CERTIFICATE_GOOD", 2, "The OCSP answer says the certificate is good.");
			/// <summary>The OCSP answer says the certificate is revoked.</summary>
			public static readonly RevocationFromOCSPCheckStatus CERTIFICATE_REVOKED = new RevocationFromOCSPCheckStatus("CERTIFICATE_REVOKED", 3, "The OCSP answer says the certificate is revoked.");
			public static readonly RevocationFromOCSPCheckStatus nei = INVALID_RESPONSE;
			public static readonly RevocationFromOCSPCheckStatus nej = NO_RESPONSE;
			public static readonly RevocationFromOCSPCheckStatus nel = CERTIFICATE_GOOD;
			public static readonly RevocationFromOCSPCheckStatus nem = CERTIFICATE_REVOKED;
			private static readonly RevocationFromOCSPCheckStatus[] allValues = { INVALID_RESPONSE, NO_RESPONSE, CERTIFICATE_GOOD, CERTIFICATE_REVOKED };
			private readonly string mText;
			private RevocationFromOCSPCheckStatus(string aName, int aOrdinal, string aText) : base(aName, aOrdinal) { mText = aText; }
			/// <summary>The text of the status in reports.</summary>
			public string getText() { return mText; }
			public static RevocationFromOCSPCheckStatus[] values() { return (RevocationFromOCSPCheckStatus[])allValues.Clone(); }
			public static RevocationFromOCSPCheckStatus valueOf(string aName)
			{
				foreach (RevocationFromOCSPCheckStatus value in allValues) if (value.name() == aName) return value;
				throw new global::java.lang.IllegalArgumentException("No enum constant " + aName);
			}
		}

		protected internal override RevokeCheckStatus _check(ECertificate aIssuerCertificate, CertificateStatusInfo aCertStatusInfo)
		{
			if (mParentSystem == null)
			{
				return RevokeCheckStatus.CANT_CHECK;
			}
			ECertificate certificate = aCertStatusInfo.getCertificate();
			EOCSPResponse response = Ask(mFinders, certificate, aIssuerCertificate) ?? Ask(mParentSystem.getFindSystem().getOCSPResponseFinders(), certificate, aIssuerCertificate);
			if (response == null)
			{
				aCertStatusInfo.addRevocationCheckDetail(this, RevocationFromOCSPCheckStatus.NO_RESPONSE, RevokeCheckStatus.CANT_CHECK);
				return RevokeCheckStatus.CANT_CHECK;
			}
			OCSPResponseStatusInfo responseStatusInfo = new OCSPResponseController().check(mParentSystem, response);
			aCertStatusInfo.addOCSPResponseInfo(responseStatusInfo);
			if (responseStatusInfo.getOCSPResponseStatus() == OCSPResponseStatusInfo.OCSPResponseStatus.VALID)
			{
				ESingleResponse single = response.getSingleResponse();
				if (single.getCertificateStatus() == 1)
				{
					RevocationStatusInfo active = new RevocationStatusInfo();
					active.setRevocationStatus(RevocationStatus.ACTIVE);
					aCertStatusInfo.setRevocationInfo(active);
					aCertStatusInfo.addRevocationCheckDetail(this, RevocationFromOCSPCheckStatus.CERTIFICATE_GOOD, RevokeCheckStatus.NOT_REVOKED);
					return RevokeCheckStatus.NOT_REVOKED;
				}
				if (single.getCertificateStatus() == 2)
				{
					java.util.Calendar revocationTime = single.getRevocationTime();
					if (!mParentSystem.getBaseValidationTime().before(revocationTime))
					{
						RevocationStatusInfo revoked = new RevocationStatusInfo();
						revoked.setRevocationStatus(RevocationStatus.REVOKED);
						revoked.setRevocationDate(revocationTime.getTime());
						revoked.setRevocationCause(single.getRevokationReason());
						aCertStatusInfo.setRevocationInfo(revoked);
						aCertStatusInfo.addRevocationCheckDetail(this, RevocationFromOCSPCheckStatus.CERTIFICATE_REVOKED, RevokeCheckStatus.REVOKED);
						return RevokeCheckStatus.REVOKED;
					}
					aCertStatusInfo.addRevocationCheckDetail(this, RevocationFromOCSPCheckStatus.CERTIFICATE_GOOD, RevokeCheckStatus.NOT_REVOKED);
					return RevokeCheckStatus.NOT_REVOKED;
				}
			}
			aCertStatusInfo.addRevocationCheckDetail(this, RevocationFromOCSPCheckStatus.INVALID_RESPONSE, RevokeCheckStatus.CANT_CHECK);
			return RevokeCheckStatus.CANT_CHECK;
		}

		private static EOCSPResponse Ask(java.util.List aFinders, ECertificate aCertificate, ECertificate aIssuerCertificate)
		{
			if (aFinders == null)
			{
				return null;
			}
			java.util.Iterator iterator = aFinders.iterator();
			while (iterator.hasNext())
			{
				object finder = iterator.next();
				if (!(finder is OCSPResponseFinder))
				{
					continue;
				}
				EOCSPResponse response = ((OCSPResponseFinder)finder).findOCSPResponse(aCertificate, aIssuerCertificate);
				if (response != null)
				{
					return response;
				}
			}
			return null;
		}

		public RevocationFromOCSPChecker()
		{
		}

		[HideFromJava]
		protected RevocationFromOCSPChecker(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
	}
}
