/*
 * Extends java.security.spec.AlgorithmParameterSpec, so instances fit where JCA expects a
 * parameter spec, and adds getEncoded, which returns bytes and may throw CryptoException.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;

namespace tr.gov.galrebex.renvevik.raldevia.api.crypto.@params
{
	[ImplementsAttribute(new string[] { "java.security.spec.AlgorithmParameterSpec" })]
	public interface AlgorithmParams : java.security.spec.AlgorithmParameterSpec
	{
		[ThrowsAttribute(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.CryptoException" })]
		byte[] getEncoded();
	}
}
