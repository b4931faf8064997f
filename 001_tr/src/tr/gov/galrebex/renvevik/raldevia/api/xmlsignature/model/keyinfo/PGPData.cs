/*
 * Represents a key-info element wrapped around an existing DOM element and context. Its local name
 * is decoded once in the static initializer and returned unchanged by getLocalName.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.keyinfo
{
	[global::IKVM.Attributes.Implements(new string[]{"tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.keyinfo.KeyInfoElement"})]
	public class PGPData : BaseElement, KeyInfoElement
	{
		private static string localName;
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void Noop()
		{
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[]{"tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException"})]
		public PGPData(org.w3c.dom.Element aElement, Context aContext) : base(aElement, aContext)
		{
		}
		
		public override string getLocalName()
		{
			return localName;
		}
		
		private static string Decode(string encoded)
		{
			char[] chars = encoded.ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				int mask;
				// XORs each character with one of five masks chosen by position modulo 5, so index
				// 7 uses 7 % 5 = 2 and mask 91. The result is interned so equal names share one
				// instance.
				switch (i % 5)
				{
					case 0:
						mask = 95;
						break;
					case 1:
						mask = 61;
						break;
					case 2:
						mask = 91;
						break;
					case 3:
						mask = 74;
						break;
					default:
						mask = 85;
						break;
				}
				chars[i] = (char)(chars[i] ^ mask);
			}
			return string.Intern(new string(chars));
		}
		
		static PGPData()
		{
			// Base class statics are set up before localName is assigned.
			BaseElement.InitializeStatics();
			PGPData.localName = Decode("\u000Fz\u000B\u000E4+\\");
		}
	}
}
