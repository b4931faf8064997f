/*
 * Models a XAdES responder identifier that holds either a responder name string or responder key
 * bytes. When read from an element, it looks up two child elements and fills the matching field
 * for each one found, and it rejects an element that has neither. When built from OCSP response
 * data, a name or a key, it stores the value and writes the matching child element between two
 * line breaks. Element names and the error text are built once in the static constructor by
 * Reveal, and the other members read them by index.
 */
using IKVM.Attributes;
using IKVM.Runtime;
using ikvm.@internal;
using java.io;
using java.lang;
using org.w3c.dom;
using tr.gov.galrebex.renvevik.raldevia.api.asn.ocsp;
using tr.gov.galrebex.renvevik.raldevia.api.common.util;
using XmlUtil = tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.util.XmlUtil;
using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature;
using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.util;


namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades.vrefs
{
	[Modifiers(Modifiers.Public | Modifiers.Super)]
	public class ResponderID : XAdESBaseElement
	{
		private static readonly int[] Mask = new int[] { 42, 127, 68, 45, 123 };

		private string byName;

		private byte[] byKey;

		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static string[] strings;

		static ResponderID()
		{
			// The base initialization runs before the strings table is filled, so base state is
			// ready first.
			XAdESBaseElement.EnsureBaseInitialized();
			strings = new string[]
			{
				Reveal("h\u0006\nL\u0016O"),
				Reveal(""),
				Reveal("x\u001A7]\u0014D\u001B!_2n"),
				Reveal(""),
				Reveal("")
			};
		}

		private static string Reveal(string text)
		{
			// Each character is XORed with a mask entry chosen by its index modulo the mask
			// length, so index 5 reuses Mask[0]; the result is interned so equal texts share one
			// instance.
			char[] chars = text.ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				chars[i] = (char)(chars[i] ^ Mask[i % Mask.Length]);
			}
			return string.Intern(new string(chars));
		}

		[LineNumberTable(new byte[] { 69, 170, 159, 15, 102, 179, 100, 119, 186, 118, 224, 69, 232 })]
		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException" })]
		public ResponderID(Element aElement, Context aContext)
			: base(aElement, aContext)
		{
			Element nameElement = selectChildElement(strings[1], strings[0]);
			Element keyElement = selectChildElement(strings[1], strings[4]);
			// If both children are present, the code fills both fields; it only fails when neither
			// exists.
			if (nameElement == null && keyElement == null)
			{
				throw new XMLSignatureException(strings[3]);
			}
			if (nameElement != null)
			{
				byName = XmlUtil.getText(nameElement);
			}
			if (keyElement != null)
			{
				// The child's text is base64-decoded, so byKey holds raw bytes, not the encoded
				// text.
				byKey = XmlUtil.getBase64DecodedText(keyElement);
			}
		}

		public virtual byte[] getByKey()
		{
			return byKey;
		}

		public virtual string getByName()
		{
			return byName;
		}

		[LineNumberTable(new byte[] { 232, 22, 231 })]
		public ResponderID(Context aContext, EResponseData aResponseData)
			: base(aContext)
		{
			// Only type 1 takes the name path; any other type value is treated as a key.
			if (aResponseData.getResponderIDType() == 1)
			{
				string value = aResponseData.getResponderIdByName().stringValue();
				setByName(value);
			}
			else
			{
				byte[] value2 = aResponseData.getResponderIdByKey();
				setByKey(value2);
			}
		}

		[LineNumberTable(new byte[]
		{
			159, 60, 100, 119, 104, 118, 103, 181, 135, 119,
			148, 118, 102, 118, 107, 115, 118
		})]
		private void setByName(string aName)
		{
			byName = aName;
			// The line breaks on both sides set the layout of the written element; setByKey
			// follows the same order.
			addLineBreak();
			insertTextElement(strings[1], strings[0], byName);
			addLineBreak();
		}

		[LineNumberTable(new byte[]
		{
			159, 72, 100, 119, 104, 118, 103, 181, 135, 119,
			144, 118, 102, 118, 106, 119, 118
		})]
		private void setByKey(byte[] aKey)
		{
			byKey = aKey;
			addLineBreak();
			insertBase64EncodedElement(strings[1], strings[4], byKey);
			addLineBreak();
		}

		[LineNumberTable(new byte[] { 159, 2, 103 })]
		public ResponderID(Context aContext, string aName)
			: base(aContext)
		{
			// The name is normalized before it is stored, so getByName returns the normalized
			// form, not the raw argument.
			setByName(LDAPDNUtil.normalize(aName));
		}

		[LineNumberTable(new byte[] { 81, 105 })]
		public ResponderID(Context aContext, byte[] aKey)
			: base(aContext)
		{
			setByKey(aKey);
		}

		public override string getLocalName()
		{
			return strings[2];
		}

		[LineNumberTable(new byte[] { 100, 100, 103 })]
		[Modifiers(Modifiers.Public | Modifiers.Static)]
		public static void InitResponderStrings()
		{
		}
	}
}
