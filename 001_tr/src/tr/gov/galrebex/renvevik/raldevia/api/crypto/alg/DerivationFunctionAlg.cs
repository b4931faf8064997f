namespace tr.gov.galrebex.renvevik.raldevia.api.crypto.alg
{
	/// <summary>A key derivation function with the digest it runs on.</summary>
	public class DerivationFunctionAlg : java.lang.Object
	{
		public static readonly DerivationFunctionAlg X9_63_SHA1 = new DerivationFunctionAlg(DerivationFunctionType.X9_63, DigestAlg.SHA1);
		public static readonly DerivationFunctionAlg X9_63_SHA256 = new DerivationFunctionAlg(DerivationFunctionType.X9_63, DigestAlg.SHA256);
		public static readonly DerivationFunctionAlg X9_63_SHA384 = new DerivationFunctionAlg(DerivationFunctionType.X9_63, DigestAlg.SHA384);
		public static readonly DerivationFunctionAlg X9_63_SHA512 = new DerivationFunctionAlg(DerivationFunctionType.X9_63, DigestAlg.SHA512);

		private readonly DerivationFunctionType functionType;
		private readonly DigestAlg digestAlg;

		public DerivationFunctionAlg(DerivationFunctionType aFunctionType, DigestAlg aDigestAlg)
		{
			functionType = aFunctionType;
			digestAlg = aDigestAlg;
		}

		public virtual DerivationFunctionType getFunctionType() { return functionType; }

		public virtual DigestAlg getDigestAlg() { return digestAlg; }
	}
}
