namespace tr.gov.galrebex.renvevik.raldevia.api.crypto.@params
{
	/// <summary>
	/// Key generation parameters given as an algorithm identifier (EC domain parameters or a
	/// named curve). The identifier itself is held by the part in ParamsWithAlgorithmIdentifier.Asn.cs.
	/// </summary>
	public partial class ParamsWithAlgorithmIdentifier : java.lang.Object, AlgorithmParams
	{
		private byte[] encoded;

		public virtual byte[] getEncoded() { return encoded; }
	}
}
