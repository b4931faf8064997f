/*
 * Runs a cipher over a byte array in one doFinal call and names its algorithm.
 */
namespace tr.gov.galrebex.renvevik.raldevia.api.common.crypto
{
	public interface BaseCipher
	{
		[global::IKVM.Attributes.Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException" })]
		byte[] doFinal(byte[] data);

		string getCipherAlgorithmStr();
	}
}
