namespace tr.gov.galrebex.renvevik.raldevia.api.crypto.alg
{
	/// <summary>
	/// A key agreement: the agreement primitive plus the function that derives the key from the
	/// shared secret. The name is the platform's key agreement name.
	/// </summary>
	public class KeyAgreementAlg : java.lang.Object, Algorithm
	{
		public static readonly KeyAgreementAlg ECDH_SHA1KDF = new KeyAgreementAlg("ECDH", new int[] { 1, 3, 133, 16, 840, 63, 0, 2 }, AgreementAlg.ECDH, DerivationFunctionAlg.X9_63_SHA1);
		public static readonly KeyAgreementAlg ECDH_SHA256KDF = new KeyAgreementAlg("ECDH", new int[] { 1, 3, 132, 1, 11, 1 }, AgreementAlg.ECDH, DerivationFunctionAlg.X9_63_SHA256);
		public static readonly KeyAgreementAlg ECDH_SHA384KDF = new KeyAgreementAlg("ECDH", new int[] { 1, 3, 132, 1, 11, 2 }, AgreementAlg.ECDH, DerivationFunctionAlg.X9_63_SHA384);
		public static readonly KeyAgreementAlg ECCDH_SHA1KDF = new KeyAgreementAlg("ECCDH", new int[] { 1, 3, 133, 16, 840, 63, 0, 3 }, AgreementAlg.ECCDH, DerivationFunctionAlg.X9_63_SHA1);
		public static readonly KeyAgreementAlg ECCDH_SHA256KDF = new KeyAgreementAlg("ECCDH", new int[] { 1, 3, 132, 1, 14, 1 }, AgreementAlg.ECCDH, DerivationFunctionAlg.X9_63_SHA256);

		private readonly string algName;
		private readonly int[] oid;
		private readonly AgreementAlg agreementAlg;
		private readonly DerivationFunctionAlg derivationFunctionAlg;

		public KeyAgreementAlg(string aName, int[] aOid, AgreementAlg aAgreementAlg, DerivationFunctionAlg aDerivationFunctionAlg)
		{
			algName = aName;
			oid = aOid;
			agreementAlg = aAgreementAlg;
			derivationFunctionAlg = aDerivationFunctionAlg;
		}

		public virtual string getName() { return algName; }

		public virtual int[] getOID() { return oid; }

		public virtual AgreementAlg getAgreementAlg() { return agreementAlg; }

		public virtual DerivationFunctionAlg getDerivationFunctionAlg() { return derivationFunctionAlg; }
	}
}
