namespace tr.gov.galrebex.renvevik.raldevia.api.certificate.validation
{
	using ECertificate = tr.gov.galrebex.renvevik.raldevia.api.asn.x509.ECertificate;
	using ECRL = tr.gov.galrebex.renvevik.raldevia.api.asn.x509.ECRL;
	using EOCSPResponse = tr.gov.galrebex.renvevik.raldevia.api.asn.ocsp.EOCSPResponse;

	/// <summary>The signature and time computations of the checks, done with BouncyCastle on the encoded certificates, CRLs and OCSP answers.</summary>
	internal static class BouncyCastleBridge
	{
		internal static Org.BouncyCastle.X509.X509Certificate toBc(ECertificate aCertificate)
		{
			return new Org.BouncyCastle.X509.X509CertificateParser().ReadCertificate(aCertificate.getEncoded());
		}

		internal static Org.BouncyCastle.X509.X509Crl toBc(ECRL aCRL)
		{
			return new Org.BouncyCastle.X509.X509CrlParser().ReadCrl(aCRL.getEncoded());
		}

		internal static System.DateTime toDateTime(java.util.Calendar aTime)
		{
			return System.DateTimeOffset.FromUnixTimeMilliseconds(aTime.getTimeInMillis()).UtcDateTime;
		}

		/// <summary>Whether the issuer's public key verifies the certificate's signature.</summary>
		internal static bool verifies(ECertificate aCertificate, ECertificate aIssuer)
		{
			try
			{
				toBc(aCertificate).Verify(toBc(aIssuer).GetPublicKey());
				return true;
			}
			catch (System.Exception)
			{
				return false;
			}
		}

		/// <summary>Whether the issuer's public key verifies the CRL's signature.</summary>
		internal static bool verifies(ECRL aCRL, ECertificate aIssuer)
		{
			try
			{
				toBc(aCRL).Verify(toBc(aIssuer).GetPublicKey());
				return true;
			}
			catch (System.Exception)
			{
				return false;
			}
		}

		internal static Org.BouncyCastle.Ocsp.BasicOcspResp basicResponse(EOCSPResponse aResponse)
		{
			Org.BouncyCastle.Ocsp.OcspResp response = new Org.BouncyCastle.Ocsp.OcspResp(aResponse.getEncoded());
			return response.GetResponseObject() as Org.BouncyCastle.Ocsp.BasicOcspResp;
		}

		/// <summary>Whether the OCSP answer has a response about the certificate issued by the issuer.</summary>
		internal static bool answersFor(EOCSPResponse aResponse, ECertificate aCertificate, ECertificate aIssuer)
		{
			try
			{
				Org.BouncyCastle.Ocsp.BasicOcspResp basic = basicResponse(aResponse);
				if (basic == null)
				{
					return false;
				}
				Org.BouncyCastle.X509.X509Certificate issuer = toBc(aIssuer);
				Org.BouncyCastle.Math.BigInteger serial = toBc(aCertificate).SerialNumber;
				foreach (Org.BouncyCastle.Ocsp.SingleResp single in basic.Responses)
				{
					Org.BouncyCastle.Ocsp.CertificateID id = single.GetCertID();
					if (id.SerialNumber.Equals(serial) && id.MatchesIssuer(issuer))
					{
						return true;
					}
				}
				return false;
			}
			catch (System.Exception)
			{
				return false;
			}
		}
	}
}
