namespace tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.check.ocsp
{
	using System.Runtime.Serialization;
	using IKVM.Attributes;
	using ECertificate = tr.gov.galrebex.renvevik.raldevia.api.asn.x509.ECertificate;
	using EOCSPResponse = tr.gov.galrebex.renvevik.raldevia.api.asn.ocsp.EOCSPResponse;

	/// <summary>
	/// The OCSP answer must be signed by a certificate it carries that is a trust anchor or a CA certificate
	/// this validation has already found valid.
	/// </summary>
	[System.Serializable]
	public class OCSPSignatureChecker : OCSPResponseChecker
	{
		protected internal override PathValidationResult _check(OCSPResponseStatusInfo aStatusInfo, EOCSPResponse aResponse)
		{
			try
			{
				Org.BouncyCastle.Ocsp.BasicOcspResp basic = BouncyCastleBridge.basicResponse(aResponse);
				if (basic != null && mParentSystem != null)
				{
					FindSystem findSystem = mParentSystem.getFindSystem();
					foreach (Org.BouncyCastle.X509.X509Certificate carried in basic.GetCerts())
					{
						ECertificate signer = new ECertificate(carried.GetEncoded());
						bool known = findSystem.isTrusted(signer) || mParentSystem.getCachedCACertificates(signer.getSubject().stringValue()).contains(signer);
						if (known && basic.Verify(carried.GetPublicKey()))
						{
							aStatusInfo.addDetail(this, SignatureCheckStatus.SIGNATURE_VALID, true);
							return PathValidationResult.SUCCESS;
						}
					}
				}
			}
			catch (System.Exception)
			{
			}
			aStatusInfo.addDetail(this, SignatureCheckStatus.SIGNATURE_INVALID, false);
			return PathValidationResult.SIGNATURE_INVALID;
		}

		public OCSPSignatureChecker()
		{
		}

		[HideFromJava]
		protected OCSPSignatureChecker(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
	}
}
