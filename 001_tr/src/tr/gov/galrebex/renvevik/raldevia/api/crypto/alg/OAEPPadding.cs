namespace tr.gov.galrebex.renvevik.raldevia.api.crypto.alg
{
	/// <summary>RSA OAEP padding: the digest of the label and the mask generation function.</summary>
	public class OAEPPadding : Padding
	{
		public static readonly OAEPPadding OAEP_SHA1_MGF1 = new OAEPPadding(DigestAlg.SHA1, MGF.MGF1);
		public static readonly OAEPPadding OAEP_SHA256_MGF1 = new OAEPPadding(DigestAlg.SHA256, MGF.MGF1);

		private readonly DigestAlg digestAlg;
		private readonly MGF maskGenerationFunction;

		public OAEPPadding(DigestAlg aDigestAlg, MGF aMaskGenerationFunction)
		{
			digestAlg = aDigestAlg;
			maskGenerationFunction = aMaskGenerationFunction;
		}

		public virtual DigestAlg getDigestAlg() { return digestAlg; }

		public virtual MGF getMaskGenerationFunction() { return maskGenerationFunction; }

		public override string toString() { return "OAEP-" + digestAlg.getName() + "-" + maskGenerationFunction.name(); }
	}
}
