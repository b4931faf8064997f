/*
 * Wraps a java.security MessageDigest chosen by algorithm name and turns lookup failures into
 * UnknownElement. The constructor picks the digest, update feeds in data over any number of calls,
 * and digest finishes the hash and, as MessageDigest does, resets it for reuse. The error-message
 * prefix is stored encoded and recovered once when the class loads.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;
using java.security;
using tr.gov.galrebex.renvevik.raldevia.api.crypto;
using tr.gov.galrebex.renvevik.raldevia.api.crypto.alg;
using tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions;

namespace tr.gov.galrebex.renvevik.raldevia.api.crypto.provider.sun
{
	[Implements(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.crypto.Digester" })]
	public class SUNDigester : global::java.lang.Object, Digester
	{
		internal MessageDigest messageDigest;

		private static readonly string unknownDigestMessage = Decode("PH(e;rHco=bC0\u007FtdJ$+");

		[LineNumberTable(new byte[] { 81, 108, 108 })]
		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.CryptoException" })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public SUNDigester(DigestAlg aDigestAlg)
			: this(aDigestAlg, null)
		{
		}

		[LineNumberTable(new byte[] { 70, 13, 108, 39, 251, 71, 108, 107, 223, 35 })]
		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.UnknownElement" })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public SUNDigester(DigestAlg aDigestAlg, Provider aProvider)
		{
			// With a provider and the fallback flag off, the provider's instance is kept. With the
			// flag on, it is replaced by a default lookup, so the provider's result is discarded.
			// Without a provider, only the default lookup runs.
			try
			{
				if (aProvider != null)
				{
					this.messageDigest = MessageDigest.getInstance(aDigestAlg.getName(), aProvider);
					if (!SUNWrapper.useFallback)
					{
						return;
					}
				}
				this.messageDigest = MessageDigest.getInstance(aDigestAlg.getName());
			}
			catch (global::java.lang.Exception ex)
			{
				// Any Java exception from either lookup lands here. The message appends the
				// algorithm's string form to the decoded prefix, and the cause is kept.
				string message = new global::java.lang.StringBuilder().append(unknownDigestMessage).append(aDigestAlg).toString();
				throw new UnknownElement(message, ex);
			}
		}

		[LineNumberTable(94)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void update(byte[] aData)
		{
			this.messageDigest.update(aData);
		}

		[LineNumberTable(98)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void update(byte[] aData, int aOffset, int aLength)
		{
			this.messageDigest.update(aData, aOffset, aLength);
		}

		[LineNumberTable(102)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual byte[] digest()
		{
			// Returns the hash of all data fed in since construction or since the previous digest
			// call.
			return this.messageDigest.digest();
		}

		private static string Decode(string aText)
		{
			// Each char is XORed with mask[i % 5], so index 7 uses mask[2] = 67. XOR is its own
			// inverse, so the same routine both encodes and decodes.
			int[] mask = { 5, 38, 67, 11, 84 };
			char[] chars = aText.ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				chars[i] = (char)(chars[i] ^ mask[i % mask.Length]);
			}
			return string.Intern(new string(chars));
		}
	}
}
