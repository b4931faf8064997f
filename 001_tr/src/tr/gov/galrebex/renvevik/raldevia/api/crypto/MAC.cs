/*
 * Declares a contract that is keyed with either a Key or raw bytes together with AlgorithmParams,
 * takes data through process, and returns a byte array from doFinal. Those four calls may throw
 * CryptoException. getMACAlgorithm and getMACSize report the algorithm and an int without
 * declaring any exception.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;

namespace tr.gov.galrebex.renvevik.raldevia.api.crypto
{
	public interface MAC
	{
		[ThrowsAttribute(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.CryptoException" })]
		void init(java.security.Key k, tr.gov.galrebex.renvevik.raldevia.api.crypto.@params.AlgorithmParams ap);

		[ThrowsAttribute(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.CryptoException" })]
		void init(byte[] barr, tr.gov.galrebex.renvevik.raldevia.api.crypto.@params.AlgorithmParams ap);

		[ThrowsAttribute(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.CryptoException" })]
		void process(byte[] barr);

		/// <summary>
		/// doFinal takes a last byte array of its own, so data can be passed here as well as
		/// through process.
		/// </summary>
		[ThrowsAttribute(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.CryptoException" })]
		byte[] doFinal(byte[] barr);

		tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.MACAlg getMACAlgorithm();

		int getMACSize();
	}
}
