/*
 * Models an unsigned signature property that carries revocation values; RevocationValuesType, the
 * base class, does the parsing. The element constructor lets the base parse first and then, only
 * when debug logging is on, logs a header and every CRL and OCSP response by index, using the base
 * class's counts. The static constructor builds the text constants through Reveal and creates a
 * logger for this class.
 */
using IKVM.Attributes;
using IKVM.Runtime;
using ikvm.@internal;
using java.lang;
using org.slf4j;
using org.w3c.dom;
using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature;


namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades.vrefs
{
	[Implements(new string[]
	{
		"tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades.UnsignedSignaturePropertyElement"
	})]
	[Modifiers(Modifiers.Public | Modifiers.Super)]
	public class RevocationValues : RevocationValuesType, UnsignedSignaturePropertyElement
	{
		private static readonly int[] Mask = new int[] { 61, 16, 106, 76, 109 };

		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static Logger logger;

		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static string[] strings;

		static RevocationValues()
		{
			strings = new string[]
			{
				Reveal("oU<\u0003.|D#\u0003#\u001DF+\08xC"),
				Reveal("")
			};
			logger = LoggerFactory.getLogger(ClassLiteral<RevocationValues>.Value);
		}

		private static string Reveal(string text)
		{
			char[] chars = text.ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				// The same XOR scheme as elsewhere, with this class's own mask, cycled by
				// character index.
				chars[i] = (char)(chars[i] ^ Mask[i % Mask.Length]);
			}
			return string.Intern(new string(chars));
		}

		[LineNumberTable(new byte[]
		{
			159, 165, 102, 183, 119, 103, 119, 127, 5, 98,
			170, 152, 150, 111, 111, 137, 232, 12, 114, 115,
			98, 106, 108, 97, 98, 138, 232, 12, 122, 113,
			98, 116
		})]
		public RevocationValues(Context aContext)
			: base(aContext)
		{
		}

		[LineNumberTable(new byte[]
		{
			159, 44, 102, 183, 119, 103, 103, 103, 104, 118,
			111, 159, 28, 191, 24, 159, 38, 107, 100, 254,
			65, 22, 224, 69, 113, 108, 234, 69, 103, 108,
			107
		})]
		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException" })]
		public RevocationValues(Element aElement, Context aContext)
			: base(aElement, aContext)
		{
			// The guard skips the string building and the walks over both lists when debug output
			// would be thrown away.
			if (logger.isDebugEnabled())
			{
				logger.debug(strings[0]);
				for (int i = 0; i < getCRLValueCount(); i++)
				{
					// Appending to an empty string turns each CRL into its string form through
					// Java StringBuilder.append(Object).
					logger.debug(new StringBuilder().append("").append(getCRL(i)).toString());
				}
				for (int i = 0; i < getOCSPValueCount(); i++)
				{
					logger.debug(new StringBuilder().append("").append(getOCSPResponse(i)).toString());
				}
			}
		}

		public override string getLocalName()
		{
			return strings[1];
		}

		[LineNumberTable(new byte[] { 100, 100, 103 })]
		[Modifiers(Modifiers.Public | Modifiers.Static)]
		public static void InitRevocationStrings()
		{
		}
	}
}
