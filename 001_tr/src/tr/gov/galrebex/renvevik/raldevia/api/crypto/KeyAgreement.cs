/*
 * Declares a contract that is set up with a Key and AlgorithmParams and then produces a
 * javax.crypto.SecretKey from another Key and an Algorithm; both calls may throw CryptoException.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;

namespace tr.gov.galrebex.renvevik.raldevia.api.crypto
{
	public interface KeyAgreement
	{
		/// <summary>
		/// The nested class holds the long constants, since a C# interface cannot carry the fields
		/// here, and HideFromJavaAttribute keeps it out of the Java view.
		/// </summary>
		[HideFromJavaAttribute]
		public static class __Fields
		{
			/// <summary>
			/// The four values run from 5 to 8 in steps of one.
			/// </summary>
			public const long CKD_SHA224_KDF = 5L;
			public const long CKD_SHA256_KDF = 6L;
			public const long CKD_SHA384_KDF = 7L;
			public const long CKD_SHA512_KDF = 8L;
		}

		[ThrowsAttribute(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.CryptoException" })]
		void init(java.security.Key k, tr.gov.galrebex.renvevik.raldevia.api.crypto.@params.AlgorithmParams ap);

		[ThrowsAttribute(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.CryptoException" })]
		javax.crypto.SecretKey generateKey(java.security.Key k, tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.Algorithm a);
	}
}
