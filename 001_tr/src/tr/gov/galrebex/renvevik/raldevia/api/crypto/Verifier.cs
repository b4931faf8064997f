/*
 * Declares a contract that is set up with a PublicKey, with or without AlgorithmParams, takes data
 * through update, and returns a bool from verifySignature. Only init and reset declare
 * CryptoException.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;

namespace tr.gov.galrebex.renvevik.raldevia.api.crypto
{
	public interface Verifier
	{
		[ThrowsAttribute(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.CryptoException" })]
		void init(java.security.PublicKey pk);

		[ThrowsAttribute(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.CryptoException" })]
		void init(java.security.PublicKey pk, tr.gov.galrebex.renvevik.raldevia.api.crypto.@params.AlgorithmParams ap);

		[ThrowsAttribute(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.CryptoException" })]
		void reset();

		void update(byte[] barr);

		void update(byte[] barr, int i1, int i2);

		/// <summary>
		/// The bool result carries the outcome, because no exception is declared here.
		/// </summary>
		bool verifySignature(byte[] barr);
	}
}
