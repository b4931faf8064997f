/*
 * Holds an RSA public key's modulus and exponent as a key-value element. One constructor takes a
 * live key and writes both values as child elements; the other reads the same children back from a
 * DOM element. getPublicKey rebuilds a key from the stored values through a KeyFactory and caches
 * it.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.keyinfo
{
	[global::IKVM.Attributes.Implements(new string[]{"tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.keyinfo.KeyValueElement"})]
	public class RSAKeyValue : BaseElement, KeyValueElement
	{
		private static org.slf4j.Logger logger;

		private java.math.BigInteger modulus;

		private java.math.BigInteger exponent;

		// Cache for getPublicKey; null until its first successful call.
		private java.security.interfaces.RSAPublicKey publicKey;

		// Decoded text table filled by the static constructor. Callers index it by fixed position,
		// so entries must keep their order.
		private static string[] strings;
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void Noop()
		{
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[]{"tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException"})]
		public RSAKeyValue(Context aBaglam, java.security.interfaces.RSAPublicKey aKey) : base(aBaglam)
		{
			this.modulus = ((java.security.interfaces.RSAKey)aKey).getModulus();
			this.exponent = aKey.getPublicExponent();
			// Guards the debug lines so the concatenated messages are only built when debug
			// logging is on.
			if (RSAKeyValue.logger.isDebugEnabled())
			{
				RSAKeyValue.logger.debug(strings[9]);
				RSAKeyValue.logger.debug(new java.lang.StringBuilder().append(strings[2]).append((object)this.modulus).toString());
				RSAKeyValue.logger.debug(new java.lang.StringBuilder().append(strings[0]).append((object)this.exponent).toString());
			}
			this.addLineBreak();
			// The name pairs used here must match the ones the DOM constructor reads back, or
			// parsing a written element would look in the wrong place.
			this.addBigIntegerElement(this.modulus, strings[1], strings[5]);
			this.addLineBreak();
			this.addBigIntegerElement(this.exponent, strings[1], strings[4]);
			this.addLineBreak();
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[]{"tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException"})]
		public RSAKeyValue(org.w3c.dom.Element aElement, Context aContext) : base(aElement, aContext)
		{
			this.modulus = this.getBigIntegerFromElement(strings[1], strings[5]);
			this.exponent = this.getBigIntegerFromElement(strings[1], strings[4]);
			if (RSAKeyValue.logger.isDebugEnabled())
			{
				RSAKeyValue.logger.debug(strings[3]);
				RSAKeyValue.logger.debug(new java.lang.StringBuilder().append(strings[2]).append((object)this.modulus).toString());
				RSAKeyValue.logger.debug(new java.lang.StringBuilder().append(strings[0]).append((object)this.exponent).toString());
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[]{"tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException"})]
		public virtual java.security.PublicKey getPublicKey()
		{
			if (this.publicKey == null)
			{
				RSAKeyValue.logger.debug(strings[7]);
				try
				{
					// Builds the key from the stored modulus and exponent. Any failure, including
					// an unavailable algorithm or a rejected spec, is rethrown as
					// XMLSignatureException carrying the algorithm name.
					java.security.KeyFactory keyFactory = java.security.KeyFactory.getInstance(strings[8]);
					java.security.spec.RSAPublicKeySpec key = new java.security.spec.RSAPublicKeySpec(this.modulus, this.exponent);
					this.publicKey = (java.security.interfaces.RSAPublicKey)keyFactory.generatePublic(key);
				}
				catch (java.lang.Exception cause)
				{
					string msg = strings[6];
					object[] parameters = new object[] {strings[8]};
					throw new XMLSignatureException(cause, msg, parameters);
				}
			}
			return this.publicKey;
		}
		
		public virtual java.math.BigInteger getModulus()
		{
			return this.modulus;
		}
		
		public virtual java.math.BigInteger getExponent()
		{
			return this.exponent;
		}
		
		public override string getLocalName()
		{
			return strings[10];
		}

		private static string Decode(string encoded)
		{
			char[] chars = encoded.ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				int mask;
				// Same position-modulo-5 XOR as the other elements but with its own masks, e.g.
				// index 6 gives 6 % 5 = 1 and mask 61.
				switch (i % 5)
				{
					case 0:
						mask = 38;
						break;
					case 1:
						mask = 61;
						break;
					case 2:
						mask = 126;
						break;
					case 3:
						mask = 108;
						break;
					default:
						mask = 56;
						break;
				}
				chars[i] = (char)(chars[i] ^ mask);
			}
			return string.Intern(new string(chars));
		}

		static RSAKeyValue()
		{
			BaseElement.InitializeStatics();
			string[] array = new string[11];
			array[0] = Decode("");
			array[1] = Decode("");
			array[2] = Decode("KR\u001A\u0019TSNDL");
			array[3] = Decode("");
			array[4] = Decode("cE\u000E\u0003VCS\n");
			array[5] = Decode("kR\u001A\u0019TSN");
			array[6] = Decode("");
			array[7] = Decode("");
			array[8] = Decode("tn?");
			array[9] = Decode("");
			array[10] = Decode("tn?']_k\u001F\0MC");
			RSAKeyValue.strings = array;
			RSAKeyValue.logger = global::org.slf4j.LoggerFactory.getLogger(global::ikvm.@internal.ClassLiteral<RSAKeyValue>.Value);
		}
	}
}
