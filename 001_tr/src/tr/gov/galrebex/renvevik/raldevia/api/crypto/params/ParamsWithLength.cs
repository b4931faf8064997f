namespace tr.gov.galrebex.renvevik.raldevia.api.crypto.@params
{
	/// <summary>A length parameter: the key size in bits for key pair generation, the output size for MACs.</summary>
	public class ParamsWithLength : java.lang.Object, AlgorithmParams
	{
		private readonly int length;

		public ParamsWithLength(int aLength) { length = aLength; }

		public virtual int getLength() { return length; }

		public virtual byte[] getEncoded()
		{
			return new Org.BouncyCastle.Asn1.DerInteger(length).GetEncoded();
		}
	}
}
