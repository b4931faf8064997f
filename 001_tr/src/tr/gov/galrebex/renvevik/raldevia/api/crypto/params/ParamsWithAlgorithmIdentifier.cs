namespace tr.gov.galrebex.renvevik.raldevia.api.crypto.@params
{
	/// <summary>Key generation parameters given as an algorithm identifier (EC domain parameters or a named curve).</summary>
	public class ParamsWithAlgorithmIdentifier : java.lang.Object, AlgorithmParams
	{
		private readonly tr.gov.galrebex.renvevik.raldevia.api.asn.x509.EAlgorithmIdentifier algorithmIdentifier;

		public ParamsWithAlgorithmIdentifier(tr.gov.galrebex.renvevik.raldevia.api.asn.x509.EAlgorithmIdentifier aAlgorithmIdentifier)
		{
			algorithmIdentifier = aAlgorithmIdentifier;
		}

		public virtual tr.gov.galrebex.renvevik.raldevia.api.asn.x509.EAlgorithmIdentifier getAlgorithmIdentifier() { return algorithmIdentifier; }

		public virtual byte[] getEncoded() { return algorithmIdentifier.getEncoded(); }
	}
}
