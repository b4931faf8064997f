/*
 * Wraps a complete XML signature as an unsigned signature property element. One constructor takes
 * an existing signature object and appends its element between line breaks. The other parses a DOM
 * element and requires a child element, from which it builds the nested signature. Either way the
 * signature is kept in a field that getSignature returns.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using org.w3c.dom;
using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature;
using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.util;

namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades
{
	[Implements(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades.UnsignedSignaturePropertyElement" })]
	public class CounterSignature : XAdESBaseElement, UnsignedSignaturePropertyElement
	{
		// Set by both constructors and never null afterwards, since the parsing constructor throws
		// instead of leaving it unset.
		private XMLSignature mSignature;

		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static string[] mTexts;

		static CounterSignature()
		{
			XAdESBaseElement.EnsureBaseInitialized();
			string[] texts = new string[3];
			texts[0] = Decode("drAN;BogI(I|@U=B");
			texts[1] = Decode("_pX\u000E\u0018UrZG\u000CHs@E!S");
			texts[2] = Decode("ttSN.ShFE");
			mTexts = texts;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void Preload()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public CounterSignature(Context aBaglam, XMLSignature aSignature)
			: base(aBaglam)
		{
			mSignature = aSignature;
			addLineBreak();
			// The line breaks on either side keep the nested signature on its own lines when the
			// document is written.
			mElement.appendChild(aSignature.getElement());
			addLineBreak();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException" })]
		public CounterSignature(Element aElement, Context aContext)
			: base(aElement, aContext)
		{
			// The first child element found from the first child node is taken as the nested
			// signature. Without one there is nothing to wrap, so parsing stops with an exception.
			Element nextElement = XmlUtil.getNextElement(aElement.getFirstChild());
			if (nextElement == null)
			{
				// The message key and its two arguments come from the name table, and one argument
				// is this element's own local name.
				throw new XMLSignatureException(mTexts[1], new object[] { mTexts[2], mTexts[0] });
			}
			mSignature = new XMLSignature(nextElement, aContext);
		}

		public virtual XMLSignature getSignature()
		{
			return mSignature;
		}

		public override string getLocalName()
		{
			return mTexts[0];
		}

		// Uses the same index mod 5 XOR scheme as the other decoder but with its own keys, e.g.
		// index 3 gives key 32.
		private static string Decode(string aText)
		{
			char[] chars = aText.ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				int key;
				switch (i % 5)
				{
				case 0:
					key = 39;
					break;
				case 1:
					key = 29;
					break;
				case 2:
					key = 52;
					break;
				case 3:
					key = 32;
					break;
				default:
					key = 79;
					break;
				}
				chars[i] = (char)(chars[i] ^ key);
			}
			return string.Intern(new string(chars));
		}
	}
}
