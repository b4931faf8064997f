using tr.gov.galrebex.renvevik.raldevia.api.asn.ocsp;

namespace tr.gov.galrebex.renvevik.raldevia.api.cmssignature
{
	/// <summary>Conversions the CMS signature classes share.</summary>
	public class CMSSignatureUtil : java.lang.Object
	{
		private static readonly int[] BasicOcspResponseType = { 1, 3, 6, 1, 5, 5, 7, 48, 1, 1 };

		/// <summary>A successful OCSPResponse carrying aBasicResponse (id-pkix-ocsp-basic).</summary>
		public static EOCSPResponse convertBasicOCSPRespToOCSPResp(EBasicOCSPResponse aBasicResponse)
		{
			tr.gov.galrebex.renvevik.raldevia.asn.ocsp.OCSPResponse response = new tr.gov.galrebex.renvevik.raldevia.asn.ocsp.OCSPResponse(
				tr.gov.galrebex.renvevik.raldevia.asn.ocsp.OCSPResponseStatus.successful(),
				new tr.gov.galrebex.renvevik.raldevia.asn.ocsp.ResponseBytes(BasicOcspResponseType, aBasicResponse.getEncoded()));
			return new EOCSPResponse(response);
		}
	}
}
