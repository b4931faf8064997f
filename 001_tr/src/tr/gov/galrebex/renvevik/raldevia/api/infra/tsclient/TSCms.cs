namespace tr.gov.galrebex.renvevik.raldevia.api.infra.tsclient
{
	using ETimeStampResponse = tr.gov.galrebex.renvevik.raldevia.api.asn.pkixtsp.ETimeStampResponse;
	using ETSTInfo = tr.gov.galrebex.renvevik.raldevia.api.asn.pkixtsp.ETSTInfo;
	using RALDEVIAException = tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException;

	/// <summary>
	/// The signed timestamp token of a response: its TSTInfo, after the token's signature has been checked
	/// against the signer certificate it carries (integrity of the token; trust in the TSA is the caller's).
	/// </summary>
	public class TSCms : java.lang.Object
	{
		private readonly ETSTInfo mTSTInfo;

		public TSCms(ETimeStampResponse aResponse)
		{
			Org.BouncyCastle.Tsp.TimeStampToken token = new Org.BouncyCastle.Tsp.TimeStampResponse(aResponse.getEncoded()).TimeStampToken;
			if (token == null)
			{
				throw new RALDEVIAException("The response carries no timestamp token");
			}
			Org.BouncyCastle.X509.X509Certificate signer = null;
			foreach (Org.BouncyCastle.X509.X509Certificate certificate in token.GetCertificates().EnumerateMatches(token.SignerID))
			{
				signer = certificate;
				break;
			}
			if (signer == null)
			{
				throw new RALDEVIAException("The timestamp token carries no signer certificate");
			}
			token.Validate(signer);
			mTSTInfo = new ETSTInfo(token.TimeStampInfo.GetEncoded());
		}

		public virtual ETSTInfo getTSTInfo()
		{
			return mTSTInfo;
		}
	}
}
