/*
 * Models a CRL entry under X509Data as raw bytes mirrored in the Base64 text of its element. One
 * constructor reads an existing element and decodes its text; the other takes bytes and writes
 * them out as Base64. The local name is a fixed string rebuilt once by Decode in the static
 * constructor.
 */
using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature;
using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.util;

namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.keyinfo.x509
{
	public class X509CRL : X509DataElement
	{
		private byte[] mCRLBytes;

		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		private static string localName;

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
[global::System.Runtime.CompilerServices.SpecialName]
public static void InitCrlStatics()
		{}

		/// <summary>
		/// Returns the array held in the field itself, so a caller's changes alter what this object
		/// reports but not the element text.
		/// </summary>
		public virtual byte[] getCRLBytes()
		{
			return mCRLBytes;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
[global::IKVM.Attributes.Throws(new string[] {"tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException"})]
public X509CRL(global::org.w3c.dom.Element aElement, Context aContext) : base(aElement, aContext)
		{
			mCRLBytes = XmlUtil.getBase64DecodedText(mElement);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public X509CRL(Context aContext, byte[] aCRLBytes) : base(aContext)
		{
			mCRLBytes = aCRLBytes;
			XmlUtil.setBase64EncodedText(mElement, aCRLBytes);
		}

		public override string getLocalName()
		{
			return localName;
		}

		/// <summary>
		/// XORs each character with one of five keys picked by position modulo 5, then interns the
		/// result; for example, index 6 gives 6 % 5 = 1 and key 44.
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
						key = 47;
						break;
					case 1:
						key = 44;
						break;
					case 2:
						key = 51;
						break;
					case 3:
						key = 8;
						break;
					default:
						key = 97;
						break;
				}
				chars[i] = (char)(chars[i] ^ key);
			}
			return string.Intern(new string(chars));
		}

static X509CRL()
		{
			X509DataElement.InitDataElementStatics();
			localName = Decode("w\u0019\u00031\"}`");
		}
	}
}
