namespace tr.gov.galrebex.renvevik.raldevia.api.crypto.util
{
	using AsymmetricAlg = tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.AsymmetricAlg;
	using ESubjectPublicKeyInfo = tr.gov.galrebex.renvevik.raldevia.api.asn.x509.ESubjectPublicKeyInfo;

	public partial class KeyUtil
	{
		/// <summary>
		/// The public key of a SubjectPublicKeyInfo, decoded by the current provider for the key
		/// algorithm its identifier names (RSA, DSA or EC).
		/// </summary>
		[IKVM.Attributes.Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.CryptoException" })]
		public static java.security.PublicKey decodePublicKey(ESubjectPublicKeyInfo aSubjectPublicKeyInfo)
		{
			int[] oid = aSubjectPublicKeyInfo.getAlgorithm().getAlgorithm().value;
			AsymmetricAlg alg = AsymmetricAlg.fromOID(oid);
			if (alg == null)
				throw new tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.UnknownElement(
					"Unknown public key algorithm: " + aSubjectPublicKeyInfo.getAlgorithm());
			return Crypto.getKeyFactory().decodePublicKey(alg, aSubjectPublicKeyInfo.getEncoded());
		}
	}
}
