/*
 * Wraps and unwraps secret keys through a Java Cipher chosen by the algorithm's name, optionally
 * from a given provider. The direction is fixed at construction. The flag picks wrap or unwrap
 * mode in both init overloads and the branch that process takes, so init must run before wrap,
 * unwrap or process. Every failure is rethrown as CryptoException with one of three messages that
 * the static constructor builds once.
 */
using System;
using Wrapper = tr.gov.galrebex.renvevik.raldevia.api.crypto.Wrapper;

namespace tr.gov.galrebex.renvevik.raldevia.api.crypto.provider.sun
{
	
	public class SUNWrapper:java.lang.Object, Wrapper
	{
		
		private static readonly string[] Messages;

		public static bool useFallback;
		
		private tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.Algorithm triplewrapAlg;
		
		private javax.crypto.Cipher cipher;
		
		/// <summary>
		/// Set only by the constructors; read by both init overloads, process and isWrapper.
		/// </summary>
		private bool wrapCikarma; // true: wrap, false: unwrap
		
		/// <summary>
		/// This overload creates the cipher through the default provider lookup of the provider
		/// overload below; every other method dereferences it.
		/// </summary>
		public SUNWrapper(tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.Algorithm aWrapAlg, bool aWrapMode) : this(aWrapAlg, null, aWrapMode)
		{
			this.triplewrapAlg = aWrapAlg;
			wrapCikarma = aWrapMode;
		}
		
		/// <summary>
		/// The result is a secret key typed with the wrap algorithm's own name; any failure comes
		/// out as CryptoException with Messages[0].
		/// </summary>
		public virtual java.security.Key unwrap(byte[] data)
		{
			try
			{
				return cipher.unwrap(data, triplewrapAlg.getName(), javax.crypto.Cipher.SECRET_KEY);
			}
			catch (System.Exception ibe)
			{
				throw new tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.CryptoException(Messages[0], ibe);
			}
		}
		
		/// <summary>
		/// Asks the given provider for the cipher when one is passed, else uses the default lookup;
		/// on failure the cause's message is appended to Messages[1].
		/// </summary>
		public SUNWrapper(tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.Algorithm aWrapAlg, java.security.Provider aProvider, bool aWrapMode)
		{
			this.triplewrapAlg = aWrapAlg;
			wrapCikarma = aWrapMode;
			
			try
			{
				if (aProvider != null)
				{
					this.cipher = javax.crypto.Cipher.getInstance(triplewrapAlg.getName(), aProvider);
				}
				else
				{
					this.cipher = javax.crypto.Cipher.getInstance(triplewrapAlg.getName());
				}
			}
			catch (System.Exception e)
			{
				throw new tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.CryptoException(Messages[1] + e.Message, e);
			}
		}
		
		public virtual void init(java.security.Key aKey)
		{
			int a;
			if (wrapCikarma)
			{
				a = javax.crypto.Cipher.WRAP_MODE;
			}
			else
			{
				a = javax.crypto.Cipher.UNWRAP_MODE;
			}
			
			try
			{
				cipher.init(a, aKey);
			}
			catch (System.Exception ice)
			{
				throw new tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.CryptoException(Messages[2], ice);
			}
		}
		
		public virtual void init(java.security.Key aKey, tr.gov.galrebex.renvevik.raldevia.api.crypto.@params.AlgorithmParams aParams)
		{
			int a;
			if (wrapCikarma)
			{
				a = javax.crypto.Cipher.WRAP_MODE;
			}
			else
			{
				a = javax.crypto.Cipher.UNWRAP_MODE;
			}
			
			try
			{
				// The cast is inside the try, so params that are not an AlgorithmParameterSpec
				// also end up as CryptoException with Messages[2].
				cipher.init(a, aKey, (java.security.spec.AlgorithmParameterSpec) aParams);
			}
			catch (System.Exception isa)
			{
				throw new tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.CryptoException(Messages[2], isa);
			}
		}
		
		public virtual byte[] wrap(java.security.Key aKey)
		{
			try
			{
				return cipher.wrap(aKey);
			}
			catch (System.Exception ice)
			{
				throw new tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.CryptoException(Messages[0], ice);
			}
		}
		
		/// <summary>
		/// The template argument is ignored, so this returns what the one-argument unwrap returns.
		/// </summary>
		public virtual java.security.Key unwrap(byte[] data, System.Object keyTemplateObj)
		{
			return unwrap(data);
		}
		
		/// <summary>
		/// Takes raw bytes in both directions. In wrap mode they become key material named after
		/// the algorithm and are wrapped; otherwise they are unwrapped and the key's encoded bytes
		/// are returned.
		/// </summary>
		public virtual byte[] process(byte[] aKey)
		{
			try
			{
				if (wrapCikarma)
				{
					return cipher.wrap((java.security.Key) new javax.crypto.spec.SecretKeySpec(aKey, triplewrapAlg.getName()));
				}
				
				java.security.Key unwrappedKey = cipher.unwrap(aKey, triplewrapAlg.getName(), javax.crypto.Cipher.SECRET_KEY);
				return unwrappedKey.getEncoded();
			}
			catch (System.Exception ibe)
			{
				throw new tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.CryptoException(Messages[0], ibe);
			}
		}
		public virtual bool isWrapper()
		{
			return wrapCikarma;
		}
		
		/// <summary>
		/// XORs each character with a key chosen by its index mod 5, so index 7 gives 7 % 5 = 2 and
		/// key 98; the result is interned.
		/// </summary>
		private static string Decode(string value)
		{
			char[] chars = value.ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				int key;
				switch (i % 5)
				{
					case 0: 
						key = 3;
						break;
					
					case 1: 
						key = 16;
						break;
					
					case 2: 
						key = 98;
						break;
					
					case 3: 
						key = 46;
						break;
					
					default: 
						key = 34;
						break;
					
				}
				chars[i] = (char) (chars[i] ^ key);
			}
			return string.Intern(new string(chars));
		}
		
		static SUNWrapper()
		{
			// Index 0 serves wrap, unwrap and process failures, index 1 prefixes cipher lookup
			// failures, and index 2 serves both init overloads.
			string[] z = new string[3];
			z[0] = Decode("@q\u000CZ\u0002tb\u0003^");
			z[1] = Decode("@q\u000C@Mw0\u000B@Kw05\\Cs`\u0007\\\u0018");
			z[2] = Decode("@q\u000CZ\u0002j~\u000BZ\u0002tb\u0003^Rfb");
			Messages = z;
		}
	}
}
