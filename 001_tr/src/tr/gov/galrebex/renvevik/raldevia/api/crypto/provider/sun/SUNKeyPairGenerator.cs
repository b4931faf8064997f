/*
 * Wraps a java.security.KeyPairGenerator, looked up once in the constructor by a name derived from
 * the AsymmetricAlg and optionally from a given provider, then reused for each generateKeyPair
 * call. Every Java call goes through MapException: failures that map to java.lang.Exception are
 * wrapped in CryptoException with a text from messages, and other exceptions propagate unchanged.
 */
namespace tr.gov.galrebex.renvevik.raldevia.api.crypto.provider.sun
{
	public class SUNKeyPairGenerator : global::java.lang.Object, KeyPairGenerator
	{
		private static readonly int[] messageKey = { 112, 44, 57, 63, 3 };

		/// <summary>
		/// Index 2 is used for lookup failures, 0 for initialization and generation failures, and 1
		/// as the inner cause for rejected params. messageKey must stay declared above this field,
		/// because static initializers run in textual order and Decode would otherwise index a null
		/// array.
		/// </summary>
		private static readonly string[] messages = { Decode(""), Decode(""), Decode("") };

		private global::java.security.KeyPairGenerator keyPairGen;

		public static void Warmup()
		{
		}

		/// <summary>
		/// Passing a null provider makes the other constructor use the lookup that searches all
		/// registered providers.
		/// </summary>
		public SUNKeyPairGenerator(global::tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.AsymmetricAlg aAsymmetricAlg) : this(aAsymmetricAlg, null)
		{
		}

		public SUNKeyPairGenerator(global::tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.AsymmetricAlg aAsymmetricAlg, global::java.security.Provider mProvider)
		{
			string keyPairGenName = global::tr.gov.galrebex.renvevik.raldevia.api.crypto.provider.sun.SUNProviderUtil.getKeyPairGenName(aAsymmetricAlg);
			if (mProvider == null)
			{
				try
				{
					this.keyPairGen = global::java.security.KeyPairGenerator.getInstance(keyPairGenName);
				}
				catch (global::System.Exception e)
				{
					// When mapping yields null, the bare throw rethrows the original exception
					// with its stack intact.
					global::java.lang.Exception e0 = MapException(e);
					if (e0 == null)
					{
						throw;
					}
					throw new global::tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.CryptoException(messages[2], e0);
				}
			}
			else
			{
				try
				{
					this.keyPairGen = global::java.security.KeyPairGenerator.getInstance(keyPairGenName, mProvider);
				}
				catch (global::System.Exception e2)
				{
					global::java.lang.Exception e3 = MapException(e2);
					if (e3 == null)
					{
						throw;
					}
					throw new global::tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.CryptoException(messages[2], e3);
				}
			}
		}

		/// <summary>
		/// The generator keeps its state between calls, so params that match no branch (including
		/// null, since is fails on null) generate with the last initialization or the provider
		/// defaults.
		/// </summary>
		public virtual global::java.security.KeyPair generateKeyPair(global::tr.gov.galrebex.renvevik.raldevia.api.crypto.@params.AlgorithmParams aParams)
		{
			if (aParams is global::tr.gov.galrebex.renvevik.raldevia.api.crypto.@params.ParamsWithLength)
			{
				try
				{
					this.keyPairGen.initialize(((global::tr.gov.galrebex.renvevik.raldevia.api.crypto.@params.ParamsWithLength)aParams).getLength());
				}
				catch (global::System.Exception e)
				{
					global::java.lang.Exception e0 = MapException(e);
					if (e0 == null)
					{
						throw;
					}
					throw new global::tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.CryptoException(messages[0], e0);
				}
			}
			else
			{
				if (aParams is global::tr.gov.galrebex.renvevik.raldevia.api.crypto.@params.ParamsWithECParameterSpec)
				{
					try
					{
						global::java.security.spec.ECParameterSpec eCDomainParams = ((global::tr.gov.galrebex.renvevik.raldevia.api.crypto.@params.ParamsWithECParameterSpec)aParams).getECDomainParams();
						this.keyPairGen.initialize(eCDomainParams);
					}
					catch (global::System.Exception e)
					{
						global::java.lang.Exception e0 = MapException(e);
						if (e0 == null)
						{
							throw;
						}
						throw new global::tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.CryptoException(messages[0], e0);
					}
				}
				else
				{
					if (aParams is global::tr.gov.galrebex.renvevik.raldevia.api.crypto.@params.ParamsWithAlgorithmIdentifier)
					{
						// Params carrying an algorithm identifier are rejected before any
						// initialization, so the generator's state stays untouched.
						global::java.lang.RuntimeException exception = new global::java.lang.RuntimeException(messages[1]);
						throw new global::tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.CryptoException(messages[0], exception);
					}
				}
			}
			try
			{
				// This is reached only for length params, EC params, or unmatched params.
				return this.keyPairGen.generateKeyPair();
			}
			catch (global::System.Exception e4)
			{
				global::java.lang.Exception e5 = MapException(e4);
				if (e5 == null)
				{
					throw;
				}
				throw new global::tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.CryptoException(messages[0], e5);
			}
		}

		private static global::java.lang.Exception MapException(global::System.Exception e)
		{
			return global::IKVM.Runtime.ByteCodeHelper.MapException<global::java.lang.Exception>(e, global::IKVM.Runtime.ByteCodeHelper.MapFlags.None);
		}

		private static string Decode(string encoded)
		{
			char[] chars = encoded.ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				// Each char is XORed with the key entry at its position modulo 5, so positions 0
				// and 5 use the same key value.
				chars[i] = (char)(chars[i] ^ messageKey[i % messageKey.Length]);
			}
			// Interning makes equal decoded texts share one instance.
			return string.Intern(new string(chars));
		}
	}
}
