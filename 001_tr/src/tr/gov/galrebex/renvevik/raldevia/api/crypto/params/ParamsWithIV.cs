namespace tr.gov.galrebex.renvevik.raldevia.api.crypto.@params
{
	/// <summary>The initialisation vector of a block cipher mode; a null IV means a zero block.</summary>
	public class ParamsWithIV : java.lang.Object, AlgorithmParams
	{
		private readonly byte[] iv;

		public ParamsWithIV(byte[] aIV) { iv = aIV; }

		public virtual byte[] getIV() { return iv; }

		/// <summary>The IV as a DER OCTET STRING, the parameters of the CBC cipher OIDs.</summary>
		public virtual byte[] getEncoded()
		{
			return new Org.BouncyCastle.Asn1.DerOctetString(iv ?? new byte[0]).GetEncoded();
		}
	}
}
