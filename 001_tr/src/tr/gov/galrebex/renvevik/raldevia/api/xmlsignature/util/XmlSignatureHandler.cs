/*
 * Stops a SAX parse at its first element and records whether that element looks like an XML
 * signature. startElement prints the qualified name and sets the caller's shared flag when the
 * name matches strings in z. It then always throws XmlSigDetectionException with the detector, so
 * the caller reads the flag after catching it.
 */
namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.util
{
	using IKVM.Attributes;
	using System.Runtime.CompilerServices;
	using org.xml.sax;
	using org.xml.sax.helpers;
	using java.util.concurrent.atomic;

	internal class XmlSignatureHandler : DefaultHandler
	{
		[Modifiers(Modifiers.Final)]
		internal AtomicBoolean parseCompleted;

		[Modifiers(Modifiers.Final)]
		internal XmlSigDetector detector;

		[Modifiers(Modifiers.Static | Modifiers.Private | Modifiers.Final)]
		private static string[] z;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void InitTypes()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal XmlSignatureHandler(XmlSigDetector detector, AtomicBoolean parseCompleted)
		{
			this.detector = detector;
			this.parseCompleted = parseCompleted;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "org.xml.sax.SAXException" })]
		public override void startElement(string uri, string localName, string qName, Attributes attributes)
		{
			java.lang.System.@out.println(qName);
			// The local name must equal z[1] or z[2], while the qualified name may equal those or
			// merely contain z[0] or z[3], so prefixed names also match.
			if (localName.Equals(z[2])
				|| localName.Equals(z[1])
				|| qName.Contains(z[3])
				|| qName.Contains(z[0])
				|| qName.Equals(z[1])
				|| qName.Equals(z[2]))
			{
				parseCompleted.set(true);
			}
			// Thrown even without a match, so parsing never reaches a second element.
			throw new XmlSigDetectionException(detector, null);
		}

		static XmlSignatureHandler()
		{
			string[] array = new string[4];
			array[0] = Decode("");
			array[1] = Decode("");
			array[2] = Decode("");
			array[3] = Decode("");
			z = array;
		}

		/// <summary>
		/// XORs each character with a key that cycles every five positions, then interns the
		/// result; for example, index 7 gives 7 % 5 = 2 and so key 112.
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
					key = 35;
					break;
				case 1:
					key = 61;
					break;
				case 2:
					key = 112;
					break;
				case 3:
					key = 76;
					break;
				default:
					key = 120;
					break;
				}
				chars[i] = (char)(chars[i] ^ key);
			}
			return string.Intern(new string(chars));
		}
	}
}
