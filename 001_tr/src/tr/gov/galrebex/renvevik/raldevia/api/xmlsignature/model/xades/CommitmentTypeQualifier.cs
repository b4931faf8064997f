/*
 * Models an XML element whose namespace and local name come from a name table built once in the
 * static constructor and shared by every instance. An instance is read from an existing DOM
 * element, created empty, or created holding one text node; both name getters read the shared
 * table.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using org.w3c.dom;
using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature;

namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades
{
	public class CommitmentTypeQualifier : Any
	{
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static string[] mTexts;

		/// <summary>
		/// Base statics are set up first, then both names are decoded once for all instances.
		/// </summary>
		static CommitmentTypeQualifier()
		{
			Any.InitializeStatics();
			string[] texts = new string[2];
			texts[0] = Decode("");
			texts[1] = Decode("");
			mTexts = texts;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void Preload()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException" })]
		public CommitmentTypeQualifier(Element aElement, Context aContext)
			: base(aElement, aContext)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public CommitmentTypeQualifier(Context aContext)
			: base(aContext)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public CommitmentTypeQualifier(Context aContext, string aText)
			: base(aContext)
		{
			// The supplied text is added as the only child of the new element, as a text node
			// created by the owning document.
			mElement.appendChild((Node)getDocument().createTextNode(aText));
		}

		public override string getNamespace()
		{
			return mTexts[0];
		}

		public override string getLocalName()
		{
			return mTexts[1];
		}

		/// <summary>
		/// Each character is XORed with one of five keys picked by index mod 5, e.g. index 7 gives
		/// 7 % 5 = 2, key 84; interning lets equal names share one string.
		/// </summary>
		private static string Decode(string aText)
		{
			char[] chars = aText.ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				int key;
				switch (i % 5)
				{
				case 0:
					key = 63;
					break;
				case 1:
					key = 58;
					break;
				case 2:
					key = 84;
					break;
				case 3:
					key = 124;
					break;
				default:
					key = 117;
					break;
				}
				chars[i] = (char)(chars[i] ^ key);
			}
			return string.Intern(new string(chars));
		}
	}
}
