/*
 * Models one policy qualifier with an optional URI text and an optional user notice, either parsed
 * from an existing element or built from given values. The building constructor writes the URI as
 * a text child and then appends the notice element, each only when non-null. getNamespace and
 * getLocalName return entries of the static names table, which Decode fills when the type
 * initializes.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades.policy
{
	public class SignaturePolicyQualifier : Any
	{
		private string mURI;

		private SPUserNotice mUserNotice;

		[Modifiers(Modifiers.Private | Modifiers.Final | Modifiers.Static)]
		private static string[] names;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		public static void EnsureInitialized()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException" })]
		public SignaturePolicyQualifier(org.w3c.dom.Element aElement, Context aContext)
			: base(aElement, aContext)
		{
			mURI = getChildText(names[0], names[1]);
			global::org.w3c.dom.Element element = selectChildElement(names[0], names[2]);
			// The notice is parsed only when its child exists and otherwise stays null, so a
			// qualifier may carry a URI, a notice, both or neither.
			if (element != null)
			{
				SPUserNotice.RunStaticInit();
				mUserNotice = new SPUserNotice(element, mContext);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public SignaturePolicyQualifier(Context aContext, string aURI, SPUserNotice aUserNotice)
			: base(aContext)
		{
			mURI = aURI;
			mUserNotice = aUserNotice;
			// A line break comes before any child; with both values null the element holds only
			// that break.
			addLineBreak();
			if (mURI != null)
			{
				insertTextElement(names[0], names[1], mURI);
			}
			if (mUserNotice != null)
			{
				// The notice element is followed by a line break, while no break follows the URI
				// text element.
				mElement.appendChild(mUserNotice.getElement());
				addLineBreak();
			}
		}

		public virtual string getURI()
		{
			return mURI;
		}

		public virtual SPUserNotice getUserNotice()
		{
			return mUserNotice;
		}

		public override string getNamespace()
		{
			return names[0];
		}

		public override string getLocalName()
		{
			return names[3];
		}

		/// <summary>
		/// This uses the same XOR scheme as SignaturePolicyIdentifier but a different five-key
		/// cycle, so a given name is encoded differently in each class.
		/// </summary>
		private static string Decode(string text)
		{
			char[] chars = text.ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				int key;
				switch (i % 5)
				{
					case 0:
						key = 'N';
						break;
					case 1:
						key = '7';
						break;
					case 2:
						key = 'V';
						break;
					case 3:
						key = 'p';
						break;
					default:
						key = 'f';
						break;
				}
				chars[i] = (char)(chars[i] ^ key);
			}
			return string.Intern(new string(chars));
		}

		static SignaturePolicyQualifier()
		{
			string[] array = new string[4];
			array[0] = Decode("&C\"\0\\a\u0018#\u0002\u000f`R\"\u0003\u000f`X$\u0017I~\u0006o@UaAg^U`\u0005u");
			array[1] = Decode("\u001dg\u0003\"/");
			array[2] = Decode("");
			array[3] = Decode("\u001d^1 \t\"^5\t7;V:\u0019\0'R$");
			names = array;
		}
	}
}
