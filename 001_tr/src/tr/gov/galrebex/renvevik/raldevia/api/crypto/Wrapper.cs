/*
 * Declares a contract that is set up with a Key, with or without AlgorithmParams, and then turns a
 * Key into a byte array through wrap or a byte array back into a Key through unwrap. Those calls
 * may throw CryptoException, and isWrapper returns a bool.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;

namespace tr.gov.galrebex.renvevik.raldevia.api.crypto
{
	public interface Wrapper
	{
		[ThrowsAttribute(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.CryptoException" })]
		void init(java.security.Key k);

		[ThrowsAttribute(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.CryptoException" })]
		void init(java.security.Key k, tr.gov.galrebex.renvevik.raldevia.api.crypto.@params.AlgorithmParams ap);

		[ThrowsAttribute(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.CryptoException" })]
		byte[] wrap(java.security.Key k);

		[ThrowsAttribute(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.CryptoException" })]
		java.security.Key unwrap(byte[] barr);

		/// <summary>
		/// This overload takes an extra object alongside the bytes, typed only as object.
		/// </summary>
		[ThrowsAttribute(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.CryptoException" })]
		java.security.Key unwrap(byte[] barr, object obj);

		bool isWrapper();
	}
}
