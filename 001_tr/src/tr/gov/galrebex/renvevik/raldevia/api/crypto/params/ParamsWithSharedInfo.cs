namespace tr.gov.galrebex.renvevik.raldevia.api.crypto.@params
{
	/// <summary>The shared info that a key agreement's derivation function mixes into the derived key.</summary>
	public class ParamsWithSharedInfo : java.lang.Object, AlgorithmParams
	{
		private readonly byte[] sharedInfo;

		public ParamsWithSharedInfo(byte[] aSharedInfo) { sharedInfo = aSharedInfo; }

		public virtual byte[] getSharedInfo() { return sharedInfo; }

		public virtual byte[] getEncoded()
		{
			return new Org.BouncyCastle.Asn1.DerOctetString(sharedInfo ?? new byte[0]).GetEncoded();
		}
	}
}
