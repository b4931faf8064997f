/*
 * Models a DSA public key as an XML key-value element. One constructor takes a DSAPublicKey and
 * writes its P, Q, G and Y values as child elements with line breaks around them; the other reads
 * the same four values back from an existing DOM element. getPublicKey hands back the stored key
 * or builds one from the four values on first use and keeps it. The logger and the texts table are
 * static and shared by every instance.
 */
using java.lang;
using java.math;
using java.security;
using java.security.interfaces;
using java.security.spec;
using org.slf4j;
using org.w3c.dom;
using IKVM.Attributes;
using ikvm.@internal;

namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.keyinfo
{
	public class DSAKeyValue : BaseElement, KeyValueElement
	{
		private static readonly Logger logger;

		private static readonly string[] texts;

		protected internal BigInteger mP;

		protected internal BigInteger mQ;

		protected internal BigInteger mG;

		protected internal BigInteger mY;

		/// <summary>
		/// Set only by the key-based constructor or by the first successful getPublicKey call; it
		/// stays null after parsing until then.
		/// </summary>
		protected internal DSAPublicKey mPublicKey;

		static DSAKeyValue()
		{
			// Each entry is turned into its working text once, when the class is first used,
			// through DecodeText.
			texts = new string[]
			{
				DecodeText(""),
				DecodeText("2\u0018K7#2\u0016W&J4\u0019\\ l%\u0012i'o=\u001EZ\u0019h("),
				DecodeText(""),
				DecodeText("\u0015$x"),
				DecodeText("!M\u0019"),
				DecodeText("(M\u0019"),
				DecodeText(" M\u0019"),
				DecodeText("\u0012\u0018W!y#\u0002Z&d?\u0010\u00196~0WR7tq\u0001X>x4W_ b<WA?aq\u0012U7`4\u0019M"),
				DecodeText("9\u0003M\"7~XN%z\u007F\0\n|b#\u0010\u0016`=aG\u0016b4~\u000FT>i\"\u001E^q"),
				DecodeText("6M\u0019"),
				DecodeText("\u0015$x\u0019h(!X>x4"),
				DecodeText("\u0012\u0018W!y#\u0002Z&d?\u0010\u00196~0WR7tq\u0001X>x4W_ b<WI'o=\u001EZrf4\u000E")
			};
			logger = LoggerFactory.getLogger(ClassLiteral<DSAKeyValue>.Value);
		}

		[Throws(new string[]
		{
			"tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException"
		})]
		public DSAKeyValue(Context aBaglam, DSAPublicKey aKey) : base(aBaglam)
		{
			// The key is kept as given, so getPublicKey returns this same object without
			// rebuilding it.
			this.mPublicKey = aKey;
			this.mG = aKey.getParams().getG();
			this.mP = aKey.getParams().getP();
			this.mQ = aKey.getParams().getQ();
			this.mY = aKey.getY();
			if (logger.isDebugEnabled())
			{
				logger.debug(texts[11]);
				logger.debug(new StringBuilder().append(texts[4]).append(this.mP).toString());
				logger.debug(new StringBuilder().append(texts[6]).append(this.mQ).toString());
				logger.debug(new StringBuilder().append(texts[9]).append(this.mG).toString());
				logger.debug(new StringBuilder().append(texts[5]).append(this.mY).toString());
			}
			// Line breaks go before, between and after the four children, so the element gets five
			// breaks and four values.
			this.addLineBreak();
			this.addBigIntegerElement(this.mP, texts[8], "P");
			this.addLineBreak();
			this.addBigIntegerElement(this.mQ, texts[8], "Q");
			this.addLineBreak();
			this.addBigIntegerElement(this.mG, texts[8], "G");
			this.addLineBreak();
			this.addBigIntegerElement(this.mY, texts[8], "Y");
			this.addLineBreak();
		}

		[Throws(new string[]
		{
			"tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException"
		})]
		public DSAKeyValue(Element aElement, Context aContext) : base(aElement, aContext)
		{
			// Each value is looked up with the same texts[8] entry plus its own letter, so this
			// lookup order does not affect the result.
			this.mG = this.getBigIntegerFromElement(texts[8], "G");
			this.mP = this.getBigIntegerFromElement(texts[8], "P");
			this.mQ = this.getBigIntegerFromElement(texts[8], "Q");
			this.mY = this.getBigIntegerFromElement(texts[8], "Y");
			if (logger.isDebugEnabled())
			{
				logger.debug(texts[7]);
				logger.debug(new StringBuilder().append(texts[4]).append(this.mP).toString());
				logger.debug(new StringBuilder().append(texts[6]).append(this.mQ).toString());
				logger.debug(new StringBuilder().append(texts[9]).append(this.mG).toString());
				logger.debug(new StringBuilder().append(texts[5]).append(this.mY).toString());
			}
		}

		[Throws(new string[]
		{
			"tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException"
		})]
		public virtual PublicKey getPublicKey()
		{
			// An element built from parsed XML arrives here with no key, so the key is built once
			// and reused by later calls.
			if (this.mPublicKey == null)
			{
				logger.debug(texts[2]);
				try
				{
					DSAPublicKeySpec pubKeySpec = new DSAPublicKeySpec(this.mY, this.mP, this.mQ, this.mG);
					// texts[3] names the algorithm for KeyFactory and is also passed as the
					// argument of the thrown error.
					KeyFactory keyFactory = KeyFactory.getInstance(texts[3]);
					this.mPublicKey = (DSAPublicKey)keyFactory.generatePublic(pubKeySpec);
				}
				catch (Exception e)
				{
					logger.error(texts[0], e);
					// Any failure from the spec or the factory is logged and then rethrown as
					// XMLSignatureException, with the cause attached.
					throw new XMLSignatureException(e, texts[1], new object[]
					{
						texts[3]
					});
				}
			}
			return this.mPublicKey;
		}

		public virtual BigInteger getP()
		{
			return this.mP;
		}

		public virtual BigInteger getQ()
		{
			return this.mQ;
		}

		public virtual BigInteger getG()
		{
			return this.mG;
		}

		public virtual BigInteger getY()
		{
			return this.mY;
		}

		public override string getLocalName()
		{
			return texts[10];
		}

		private static string DecodeText(string encoded)
		{
			char[] chars = encoded.ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				// Each character is XORed with a value chosen by its position, then interned. For
				// example, position 7 uses KeyAt(7), which is 57.
				chars[i] = (char)(chars[i] ^ KeyAt(i));
			}
			return string.Intern(new string(chars));
		}

		private static int KeyAt(int index)
		{
			// The key repeats every five positions, so positions 0 and 5 both use 81.
			switch (index % 5)
			{
			case 0:
				return 81;
			case 1:
				return 119;
			case 2:
				return 57;
			case 3:
				return 82;
			default:
				return 13;
			}
		}
	}
}
