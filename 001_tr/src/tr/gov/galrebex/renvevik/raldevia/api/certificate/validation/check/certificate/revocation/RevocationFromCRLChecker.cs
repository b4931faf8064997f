namespace tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.check.certificate.revocation
{
	using System.Runtime.Serialization;
	using IKVM.Attributes;
	using ECertificate = tr.gov.galrebex.renvevik.raldevia.api.asn.x509.ECertificate;
	using ECRL = tr.gov.galrebex.renvevik.raldevia.api.asn.x509.ECRL;
	using RevokeCheckStatus = tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.check.crl.RevokeCheckStatus;
	using CRLFinder = tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.find.crl.CRLFinder;
	using CRLFinderIteration = tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.find.CRLFinderIteration;
	using Find = tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.find.Find;

	/// <summary>
	/// Decides revocation from CRLs: those handed in, those already checked, those of the CRL finders of the
	/// validation system and of this checker. Each CRL that matches the certificate is validated; the first
	/// valid one decides: revoked when it lists the certificate with a revocation date not after the
	/// validation time, not revoked otherwise.
	/// </summary>
	[System.Serializable]
	public class RevocationFromCRLChecker : RevocationChecker
	{
		/// <summary>Details of the revocation checks on CRLs.</summary>
		[global::System.Serializable]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Super | global::IKVM.Attributes.Modifiers.Enum)]
		public sealed class RevocationFromCRLCheckStatus : global::java.lang.Enum, tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.check.CheckStatus
		{
			/// <summary>The certificate is on the CRL.</summary>
			public static readonly RevocationFromCRLCheckStatus CERTIFICATE_REVOKED = new RevocationFromCRLCheckStatus("CERTIFICATE_REVOKED", 0, "The certificate is on the CRL.");
			/// <summary>The certificate is not on the CRL.</summary>
			public static readonly RevocationFromCRLCheckStatus CERTIFICATE_NOT_REVOKED = new RevocationFromCRLCheckStatus("CERTIFICATE_NOT_REVOKED", 1, "The certificate is not on the CRL.");
			/// <summary>No valid CRL covering the certificate was found.</summary>
			public static readonly RevocationFromCRLCheckStatus NO_VALID_CRL = new RevocationFromCRLCheckStatus("NO_VALID_CRL", 2, "No valid CRL covering the certificate was found.");
			/// <summary>The certificate was put on hold and the delta CRL removes it.</summary>
			public static readonly RevocationFromCRLCheckStatus REMOVED_FROM_CRL = new RevocationFromCRLCheckStatus("REMOVED_FROM_CRL", 3, "The certificate was put on hold and the delta CRL removes it.");
			/// <summary>The delta CRL lists the certificate as revoked.</summary>
			public static readonly RevocationFromCRLCheckStatus REVOKED_IN_DELTA_CRL = new RevocationFromCRLCheckStatus("REVOKED_IN_DELTA_CRL", 4, "The delta CRL lists the certificate as revoked.");
			/// <summary>The delta CRL removes the certificate from the CRL.</summary>
			public static readonly RevocationFromCRLCheckStatus REMOVED_IN_DELTA_CRL = new RevocationFromCRLCheckStatus("REMOVED_IN_DELTA_CRL", 5, "The delta CRL removes the certificate from the CRL.");
			public static readonly RevocationFromCRLCheckStatus ndv = CERTIFICATE_REVOKED;
			public static readonly RevocationFromCRLCheckStatus ndw = CERTIFICATE_NOT_REVOKED;
			public static readonly RevocationFromCRLCheckStatus ndy = NO_VALID_CRL;
			public static readonly RevocationFromCRLCheckStatus ndz = REMOVED_FROM_CRL;
			public static readonly RevocationFromCRLCheckStatus nea = REVOKED_IN_DELTA_CRL;
			public static readonly RevocationFromCRLCheckStatus neb = REMOVED_IN_DELTA_CRL;
			private static readonly RevocationFromCRLCheckStatus[] allValues = { CERTIFICATE_REVOKED, CERTIFICATE_NOT_REVOKED, NO_VALID_CRL, REMOVED_FROM_CRL, REVOKED_IN_DELTA_CRL, REMOVED_IN_DELTA_CRL };
			private readonly string mText;
			private RevocationFromCRLCheckStatus(string aName, int aOrdinal, string aText) : base(aName, aOrdinal) { mText = aText; }
			/// <summary>The text of the status in reports.</summary>
			public string getText() { return mText; }
			public static RevocationFromCRLCheckStatus[] values() { return (RevocationFromCRLCheckStatus[])allValues.Clone(); }
			public static RevocationFromCRLCheckStatus valueOf(string aName)
			{
				foreach (RevocationFromCRLCheckStatus value in allValues) if (value.name() == aName) return value;
				throw new global::java.lang.IllegalArgumentException("No enum constant " + aName);
			}
		}

		/// <summary>Runs the static initialisation of the class.</summary>
		public static void InitializeStatics()
		{
		}

		/// <summary>A delta CRL of the base CRL, or null (this checker uses base CRLs only).</summary>
		internal virtual ECRL FindDeltaCrl(ECRL aCRL, CertificateStatusInfo aCertStatusInfo)
		{
			return null;
		}

		protected internal override RevokeCheckStatus _check(ECertificate aIssuerCertificate, CertificateStatusInfo aCertStatusInfo)
		{
			if (mParentSystem == null)
			{
				return RevokeCheckStatus.CANT_CHECK;
			}
			ECertificate certificate = aCertStatusInfo.getCertificate();
			CRLFinderIteration iteration = new CRLFinderIteration(certificate, mParentSystem);
			while (iteration.nextIteration(mParentSystem))
			{
				RevokeCheckStatus status = Decide((ECRL)iteration.getCurrentItem(), aCertStatusInfo);
				if (status != RevokeCheckStatus.CANT_CHECK)
				{
					return status;
				}
			}
			java.util.Iterator finders = mFinders.iterator();
			while (finders.hasNext())
			{
				object finder = finders.next();
				if (!(finder is CRLFinder))
				{
					continue;
				}
				java.util.List crls = ((CRLFinder)finder).findCRL(certificate);
				if (crls == null)
				{
					continue;
				}
				java.util.Iterator iterator = crls.iterator();
				while (iterator.hasNext())
				{
					ECRL crl = (ECRL)iterator.next();
					if (!Find.isMatcingCRL(mParentSystem.getMatchSystem(), certificate, crl))
					{
						continue;
					}
					RevokeCheckStatus status = Decide(crl, aCertStatusInfo);
					if (status != RevokeCheckStatus.CANT_CHECK)
					{
						return status;
					}
				}
			}
			aCertStatusInfo.addRevocationCheckDetail(this, RevocationFromCRLCheckStatus.NO_VALID_CRL, RevokeCheckStatus.CANT_CHECK);
			return RevokeCheckStatus.CANT_CHECK;
		}

		/// <summary>What a CRL says about the certificate; CANT_CHECK when the CRL is not valid.</summary>
		private RevokeCheckStatus Decide(ECRL aCRL, CertificateStatusInfo aCertStatusInfo)
		{
			if (!mParentSystem.getFindSystem().checkCRL(mParentSystem, aCertStatusInfo, aCRL))
			{
				return RevokeCheckStatus.CANT_CHECK;
			}
			Org.BouncyCastle.X509.X509CrlEntry entry = BouncyCastleBridge.toBc(aCRL).GetRevokedCertificate(BouncyCastleBridge.toBc(aCertStatusInfo.getCertificate()).SerialNumber);
			RevocationStatusInfo revocation = new RevocationStatusInfo();
			System.DateTime validationTime = BouncyCastleBridge.toDateTime(mParentSystem.getBaseValidationTime());
			if (entry != null && entry.RevocationDate <= validationTime)
			{
				revocation.setRevocationStatus(RevocationStatus.REVOKED);
				revocation.setRevocationDate(new java.util.Date(new System.DateTimeOffset(System.DateTime.SpecifyKind(entry.RevocationDate, System.DateTimeKind.Utc)).ToUnixTimeMilliseconds()));
				revocation.setRevocationCause(ReasonOf(entry));
				aCertStatusInfo.setRevocationInfo(revocation);
				aCertStatusInfo.addRevocationCheckDetail(this, RevocationFromCRLCheckStatus.CERTIFICATE_REVOKED, RevokeCheckStatus.REVOKED);
				return RevokeCheckStatus.REVOKED;
			}
			revocation.setRevocationStatus(RevocationStatus.ACTIVE);
			aCertStatusInfo.setRevocationInfo(revocation);
			aCertStatusInfo.addRevocationCheckDetail(this, RevocationFromCRLCheckStatus.CERTIFICATE_NOT_REVOKED, RevokeCheckStatus.NOT_REVOKED);
			return RevokeCheckStatus.NOT_REVOKED;
		}

		/// <summary>The CRL reason code of the entry (0, unspecified, when it has none).</summary>
		private static int ReasonOf(Org.BouncyCastle.X509.X509CrlEntry aEntry)
		{
			Org.BouncyCastle.Asn1.Asn1OctetString value = aEntry.GetExtensionValue(Org.BouncyCastle.Asn1.X509.X509Extensions.ReasonCode);
			if (value == null)
			{
				return 0;
			}
			return Org.BouncyCastle.Asn1.DerEnumerated.GetInstance(Org.BouncyCastle.Asn1.Asn1Object.FromByteArray(value.GetOctets())).IntValueExact;
		}

		public RevocationFromCRLChecker()
		{
		}

		[HideFromJava]
		protected RevocationFromCRLChecker(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
	}
}
