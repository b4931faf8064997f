namespace tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.check.certificate.revocation
{
	using System.Runtime.Serialization;
	using IKVM.Attributes;
	using ECertificate = tr.gov.galrebex.renvevik.raldevia.api.asn.x509.ECertificate;
	using RevokeCheckStatus = tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.check.crl.RevokeCheckStatus;

	/// <summary>
	/// Base of the revocation checks: each decides, for a certificate and its issuer, whether the certificate
	/// is revoked, not revoked, or cannot be checked. A checker may carry finders of its own (the policy's
	/// finders under the checker), which it asks for CRLs or OCSP answers.
	/// </summary>
	[System.Serializable]
	public abstract class RevocationChecker : Checker
	{
		[System.NonSerialized]
		protected internal java.util.List mFinders = new java.util.ArrayList();

		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException" })]
		protected internal abstract RevokeCheckStatus _check(ECertificate aIssuerCertificate, CertificateStatusInfo aCertStatusInfo);

		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException" })]
		public virtual RevokeCheckStatus check(ECertificate aIssuerCertificate, CertificateStatusInfo aCertStatusInfo)
		{
			return _check(aIssuerCertificate, aCertStatusInfo);
		}

		/// <summary>The finders of this checker (Finder); the list itself, so callers may change it.</summary>
		public virtual java.util.List getFinders()
		{
			return mFinders;
		}

		public virtual void setFinders(java.util.List aFinders)
		{
			mFinders = aFinders ?? new java.util.ArrayList();
		}

		/// <summary>Hands the validation system to the checker and to its finders.</summary>
		public override void setParentSystem(ValidationSystem aParentSystem)
		{
			base.setParentSystem(aParentSystem);
			java.util.Iterator iterator = mFinders.iterator();
			while (iterator.hasNext())
			{
				((tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.find.Finder)iterator.next()).setParentSystem(aParentSystem);
			}
		}

		public RevocationChecker()
		{
		}

		[HideFromJava]
		protected RevocationChecker(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
	}
}
