/*
 * Declares one method that returns a java.security.KeyPair for given AlgorithmParams and may throw
 * CryptoException.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;

namespace tr.gov.galrebex.renvevik.raldevia.api.crypto
{
	public interface KeyPairGenerator
	{
		[ThrowsAttribute(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.CryptoException" })]
		java.security.KeyPair generateKeyPair(tr.gov.galrebex.renvevik.raldevia.api.crypto.@params.AlgorithmParams ap);
	}
}
