namespace tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.find.ocsp
{
	using ECertificate = tr.gov.galrebex.renvevik.raldevia.api.asn.x509.ECertificate;
	using EOCSPResponse = tr.gov.galrebex.renvevik.raldevia.api.asn.ocsp.EOCSPResponse;
	using EAuthorityInfoAccessSyntax = tr.gov.galrebex.renvevik.raldevia.api.asn.x509.EAuthorityInfoAccessSyntax;
	using DigestAlg = tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.DigestAlg;

	/// <summary>
	/// Asks the OCSP responders named in the certificate's authority information access extension about the
	/// certificate (RFC 6960 over HTTP POST, with a nonce); the certificate identifier is hashed with SHA-1
	/// unless another digest is set. The first successful answer is returned.
	/// </summary>
	public class OCSPResponseFinderFromAIA : OCSPResponseFinder
	{
		private static readonly org.slf4j.Logger logger = org.slf4j.LoggerFactory.getLogger(ikvm.@internal.ClassLiteral<OCSPResponseFinderFromAIA>.Value);

		/// <summary>Connect and read timeout of a request, in milliseconds.</summary>
		private const int RequestTimeout = 10000;

		private DigestAlg mDigestAlg = DigestAlg.SHA1;

		public virtual void setDigestAlgForOcspFinder(DigestAlg aDigestAlg)
		{
			mDigestAlg = aDigestAlg ?? DigestAlg.SHA1;
		}

		protected internal override EOCSPResponse _findOCSPResponse(ECertificate aCertificate, ECertificate aIssuerCert)
		{
			if (aCertificate == null || aIssuerCert == null)
			{
				return null;
			}
			EAuthorityInfoAccessSyntax access = aCertificate.getExtensions().getAuthorityInfoAccessSyntax();
			if (access == null)
			{
				return null;
			}
			java.util.List addresses = access.getOCSPAddresses();
			if (addresses == null || addresses.isEmpty())
			{
				return null;
			}
			byte[] request = BuildRequest(aCertificate, aIssuerCert);
			java.util.Iterator iterator = addresses.iterator();
			while (iterator.hasNext())
			{
				string address = (string)iterator.next();
				try
				{
					byte[] answer = Post(address, request);
					EOCSPResponse response = new EOCSPResponse(answer);
					if (response.getResponseStatus() == 0)
					{
						return response;
					}
					logger.debug("OCSP responder " + address + " answered with status " + response.getResponseStatus());
				}
				catch (System.Exception ex)
				{
					logger.debug("OCSP request to " + address + " failed: " + ex.Message);
				}
			}
			return null;
		}

		private byte[] BuildRequest(ECertificate aCertificate, ECertificate aIssuerCert)
		{
			Org.BouncyCastle.X509.X509CertificateParser parser = new Org.BouncyCastle.X509.X509CertificateParser();
			Org.BouncyCastle.X509.X509Certificate issuer = parser.ReadCertificate(aIssuerCert.getEncoded());
			Org.BouncyCastle.X509.X509Certificate certificate = parser.ReadCertificate(aCertificate.getEncoded());
			string hashOid = string.Join(".", System.Array.ConvertAll(mDigestAlg.getOID(), x => x.ToString()));
			Org.BouncyCastle.Ocsp.CertificateID id = new Org.BouncyCastle.Ocsp.CertificateID(hashOid, issuer, certificate.SerialNumber);
			Org.BouncyCastle.Ocsp.OcspReqGenerator generator = new Org.BouncyCastle.Ocsp.OcspReqGenerator();
			generator.AddRequest(id);
			byte[] nonce = new byte[16];
			new Org.BouncyCastle.Security.SecureRandom().NextBytes(nonce);
			System.Collections.Generic.Dictionary<Org.BouncyCastle.Asn1.DerObjectIdentifier, Org.BouncyCastle.Asn1.X509.X509Extension> extensions = new System.Collections.Generic.Dictionary<Org.BouncyCastle.Asn1.DerObjectIdentifier, Org.BouncyCastle.Asn1.X509.X509Extension>();
			extensions[Org.BouncyCastle.Asn1.Ocsp.OcspObjectIdentifiers.PkixOcspNonce] = new Org.BouncyCastle.Asn1.X509.X509Extension(false, new Org.BouncyCastle.Asn1.DerOctetString(new Org.BouncyCastle.Asn1.DerOctetString(nonce).GetEncoded()));
			generator.SetRequestExtensions(new Org.BouncyCastle.Asn1.X509.X509Extensions(extensions));
			return generator.Generate().GetEncoded();
		}

		private static byte[] Post(string aAddress, byte[] aRequest)
		{
			System.Net.HttpWebRequest http = (System.Net.HttpWebRequest)System.Net.WebRequest.Create(aAddress);
			http.Method = "POST";
			http.ContentType = "application/ocsp-request";
			http.Accept = "application/ocsp-response";
			http.Timeout = RequestTimeout;
			http.ReadWriteTimeout = RequestTimeout;
			http.ContentLength = aRequest.Length;
			using (System.IO.Stream output = http.GetRequestStream())
			{
				output.Write(aRequest, 0, aRequest.Length);
			}
			using (System.Net.WebResponse response = http.GetResponse())
			using (System.IO.Stream input = response.GetResponseStream())
			{
				System.IO.MemoryStream memory = new System.IO.MemoryStream();
				input.CopyTo(memory);
				return memory.ToArray();
			}
		}
	}
}
