/*
 * Signs byte arrays and reports the signature algorithm name with the java.security.spec
 * parameters that go with it.
 */
using java.lang;
using java.security;
using java.security.spec;
using tr.gov.galrebex.renvevik.raldevia.api.common.crypto;
using tr.gov.galrebex.renvevik.raldevia.api.common.util;
using tr.gov.galrebex.renvevik.raldevia.api.crypto.alg;


namespace tr.gov.galrebex.renvevik.raldevia.api.common.crypto
{
	public interface BaseSigner
	{
		/// <summary>
		/// Signs data in one call; failures are thrown as RALDEVIAException.
		/// </summary>
		[global::IKVM.Attributes.Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException" })]
		byte[] sign(byte[] data);

		string getSignatureAlgorithmStr();

		/// <summary>
		/// Gives the parameter spec that goes with the algorithm string above.
		/// </summary>
		AlgorithmParameterSpec getAlgorithmParameterSpec();
	}
}
