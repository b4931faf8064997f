namespace tr.gov.galrebex.renvevik.raldevia.api.crypto.@params
{
	public partial class ParamsWithAlgorithmIdentifier
	{
		private readonly tr.gov.galrebex.renvevik.raldevia.api.asn.x509.EAlgorithmIdentifier algorithmIdentifier;

		public ParamsWithAlgorithmIdentifier(tr.gov.galrebex.renvevik.raldevia.api.asn.x509.EAlgorithmIdentifier aAlgorithmIdentifier)
		{
			algorithmIdentifier = aAlgorithmIdentifier;
			encoded = aAlgorithmIdentifier.getEncoded();
		}

		public virtual tr.gov.galrebex.renvevik.raldevia.api.asn.x509.EAlgorithmIdentifier getAlgorithmIdentifier() { return algorithmIdentifier; }
	}
}
