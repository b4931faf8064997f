/*
 * Wraps javax.crypto.KeyAgreement for a two-party agreement. Construct it with an algorithm, call
 * init with the local key and parameters, then call generateKey with the other party's key to get
 * the shared SecretKey. Each stage turns failures into CryptoException, with a message built from
 * the encoded strings in messages. The provider lookup follows the same fallback rule as
 * SUNDigester.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;
using java.security;
using javax.crypto;
using tr.gov.galrebex.renvevik.raldevia.api.crypto;
using tr.gov.galrebex.renvevik.raldevia.api.crypto.alg;
using tr.gov.galrebex.renvevik.raldevia.api.crypto.@params;
using tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions;

namespace tr.gov.galrebex.renvevik.raldevia.api.crypto.provider.sun
{
	[Implements(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.crypto.KeyAgreement" })]
	public class SUNKeyAgreement : global::java.lang.Object, KeyAgreement
	{
		private global::javax.crypto.KeyAgreement @_agreement;

		// Indices 0 and 1 frame the constructor's message, 2 is used by generateKey and 3 by init.
		// All four are decoded once, at class load.
		private static readonly string[] messages = new string[]
		{
			Decode("YSv+_ \u0016[y0hWÓåójFyo"),
			Decode("q\u008f\u00ad°l4°´§f57;"),
			Decode("YB\u0003~\u0001\u0001N}?MDè¤ìódpRqZ="),
			Decode("2gi5žƒÏ\u0080‰öhbóæq\u0018|83nssóæq\u0018|8Yt-'À®")
		};

		[LineNumberTable(new byte[] { 76, 162, 108, 40, 176 })]
		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.CryptoException" })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public SUNKeyAgreement(KeyAgreementAlg aKeyAgreementAlg)
			: this(aKeyAgreementAlg, null)
		{
		}

		[LineNumberTable(new byte[] { 68, 13, 172, 47, 235, 59, 112, 104, 235, 54 })]
		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.CryptoException" })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public SUNKeyAgreement(KeyAgreementAlg aKeyAgreementAlg, Provider provider)
		{
			try
			{
				// A non-null provider is tried first, but if SUNWrapper.useFallback is set, its
				// result is overwritten by the default lookup.
				if (provider != null)
				{
					this.@_agreement = global::javax.crypto.KeyAgreement.getInstance(aKeyAgreementAlg.getName(), provider);
					if (!SUNWrapper.useFallback)
					{
						return;
					}
				}
				this.@_agreement = global::javax.crypto.KeyAgreement.getInstance(aKeyAgreementAlg.getName());
			}
			catch (NoSuchAlgorithmException)
			{
				string message = new global::java.lang.StringBuilder().append(messages[0]).append(aKeyAgreementAlg).append(messages[1]).append(provider).toString();
				throw new CryptoException(message);
			}
		}

		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.CryptoException" })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void init(Key aKey, AlgorithmParams aParams)
		{
			try
			{
				// This must run before generateKey. Any failure is reported with the cause's
				// message appended and the cause attached.
				this.@_agreement.init(aKey, aParams);
			}
			catch (global::java.lang.Exception ex)
			{
				string message = new global::java.lang.StringBuilder().append(messages[3]).append(ex.getMessage()).toString();
				throw new CryptoException(message, ex);
			}
		}

		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.CryptoException" })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual SecretKey generateKey(Key aKey, Algorithm alg)
		{
			try
			{
				// Because lastPhase is true, exactly one other party's key is taken. The secret is
				// then derived for the given algorithm name, and generateSecret resets the
				// agreement so it can be reused with the same init.
				this.@_agreement.doPhase(aKey, true);
				return this.@_agreement.generateSecret(alg.getName());
			}
			catch (global::java.lang.Exception ex)
			{
				string message = new global::java.lang.StringBuilder().append(messages[2]).append(ex.getMessage()).toString();
				throw new CryptoException(message, ex);
			}
		}

		private static string Decode(string aText)
		{
			// Same XOR scheme as SUNDigester but with a different mask; index 5 wraps back to
			// mask[0] = 67.
			int[] mask = { 67, 63, 117, 20, 115 };
			char[] chars = aText.ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				chars[i] = (char)(chars[i] ^ mask[i % mask.Length]);
			}
			return string.Intern(new string(chars));
		}
	}
}
