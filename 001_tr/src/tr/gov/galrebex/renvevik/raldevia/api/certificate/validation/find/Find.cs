namespace tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.find
{
	using ECertificate = tr.gov.galrebex.renvevik.raldevia.api.asn.x509.ECertificate;
	using ECRL = tr.gov.galrebex.renvevik.raldevia.api.asn.x509.ECRL;
	using MatchSystem = tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.MatchSystem;

	/// <summary>The matching questions the finders ask of a match system.</summary>
	public class Find : java.lang.Object
	{
		public static bool isMatchingIssuer(MatchSystem aMatchSystem, ECertificate aCertificate, ECertificate aIssuerCertificate)
		{
			if (aCertificate == null || aIssuerCertificate == null)
			{
				return false;
			}
			return aMatchSystem.matchCertificate(aCertificate, aIssuerCertificate);
		}

		public static bool isMatcingCRL(MatchSystem aMatchSystem, ECertificate aCertificate, ECRL aCRL)
		{
			if (aCertificate == null || aCRL == null)
			{
				return false;
			}
			return aMatchSystem.matchCRL(aCertificate, aCRL);
		}
	}
}
