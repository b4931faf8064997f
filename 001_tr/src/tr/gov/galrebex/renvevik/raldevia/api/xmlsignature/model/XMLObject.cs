/*
 * Models an XML signature object element on top of Any. It keeps two optional attribute values, a
 * MIME type and an encoding, cached in the fields c and d. The parsing constructor copies them
 * from the element when they are present. The setters write to the element and to the cache
 * together, so the getters stay in step without reading the DOM. The attribute and element names
 * come from table z, which is built once when the class loads.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;

namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model
{
	public class XMLObject : Any
	{
		/// <summary>
		/// Cached MIME type; stays null unless it is parsed or set.
		/// </summary>
		private string c;

		/// <summary>
		/// Cached encoding; same rules as c.
		/// </summary>
		private string d;

		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static string[] z;

		static XMLObject()
		{
			z = new string[4]
			{
				Decode("N5%3\u001Bu"),
				Decode("L>\"3,x'*"),
				Decode("i#;&B.x8!\u000F/ |x\u0017s0`dH1g`fA./\":\u001Cr>(u\u001A`$*`L"),
				Decode("D9,9\u001Ch9(")
			};
		}

		/// <summary>
		/// XORs each character with a key chosen by i % 5, so the key repeats every five
		/// characters, then interns the result.
		/// </summary>
		private static string Decode(string aText)
		{
			char[] chars = aText.ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				int mask;
				switch (i % 5)
				{
				case 0:
					mask = 1;
					break;
				case 1:
					mask = 87;
					break;
				case 2:
					mask = 79;
					break;
				case 3:
					mask = 86;
					break;
				default:
					mask = 120;
					break;
				}
				chars[i] = (char)(chars[i] ^ mask);
			}
			return string.Intern(new string(chars));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void NoOperation()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException" })]
		public XMLObject(org.w3c.dom.Element aElement, Context aContext)
			: base(aElement, aContext)
		{
			// The lookup uses no namespace, and an absent attribute leaves the cached field null.
			if (aElement.hasAttributeNS((string)null, z[1]))
			{
				c = aElement.getAttributeNS((string)null, z[1]);
			}
			if (aElement.hasAttributeNS((string)null, z[3]))
			{
				d = aElement.getAttributeNS((string)null, z[3]);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public XMLObject(Context aBaglam)
			: base(aBaglam)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setEncoding(string aEncoding)
		{
			// Writes the DOM attribute before updating the cache.
			mElement.setAttributeNS((string)null, z[3], aEncoding);
			d = aEncoding;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setMIMEType(string aMIMEType)
		{
			mElement.setAttributeNS((string)null, z[1], aMIMEType);
			c = aMIMEType;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void addContentBase64(byte[] aBytes)
		{
			base.addContentBase64(aBytes);
			// Runs after the base call, so the encoding attribute is set only once the content has
			// been added.
			setEncoding(z[2]);
		}

		/// <summary>
		/// Returns only the cached value, which is read from the element when one is parsed and
		/// updated by the setter.
		/// </summary>
		public virtual string getMIMEType()
		{
			return c;
		}

		public virtual string getEncoding()
		{
			return d;
		}

		public override string getLocalName()
		{
			// A fixed name from z[0], whatever the element's actual name.
			return z[0];
		}
	}
}
