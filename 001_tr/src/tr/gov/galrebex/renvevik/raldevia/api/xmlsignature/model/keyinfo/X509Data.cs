/*
 * Holds the ordered child entries of an X509Data key info element. It either builds them up
 * through add, which also appends each child's DOM element, or parses them from an existing
 * Element by matching each child's local name against a decoded constant and creating the matching
 * element type. Unknown children are logged and kept inside a wrapper. The constants and logger
 * are set up once in the static constructor.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using java.lang;
using java.util;
using org.slf4j;
using org.w3c.dom;
using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.keyinfo.x509;
using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.util;
using ikvm.@internal;

namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.keyinfo
{
	[Implements(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.keyinfo.KeyInfoElement" })]
	public class X509Data : BaseElement, KeyInfoElement
	{
		// Set in the static constructor and used only to warn about unrecognised child elements.
		private static Logger logger;

		[Signature("Ljava/util/List<Ltr/gov/galrebex/renvevik/raldevia/api/xmlsignature/model/keyinfo/x509/X509DataElement;>;")]
		private List list;

		// Each method copies this into a local once; when true, the loops stop after their first
		// item.
		public static bool SkipChecks;

		private static readonly string[] Strings;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void Initialize()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual int getElementCount()
		{
			// Counts parsed or added entries, not raw DOM nodes.
			return list.size();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual X509DataElement get(int aIndex)
		{
			// An out-of-range index fails inside the Java list.
			return (X509DataElement)list.get(aIndex);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public X509Data(Context aBaglam)
			: base(aBaglam)
		{
			list = new ArrayList(1);
			// Adds a leading break, so each later add leaves every child on its own line.
			addLineBreak();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void add(X509DataElement aElement)
		{
			list.add(aElement);
			// Keeps the list and the DOM in step, and each child is followed by a line break.
			mElement.appendChild(aElement.getElement());
			addLineBreak();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException" })]
		public X509Data(Element aElement, Context aContext)
			: base(aElement, aContext)
		{
			bool skipChecks = SkipChecks;
			list = new ArrayList(1);
			List children = XmlUtil.selectChildElements(aElement);
			int num = 0;
			// Children are parsed in the order XmlUtil.selectChildElements returns them.
			while (num < children.size())
			{
				Element child = (Element)children.get(num);
				parseX509DataElements(child, aContext);
				num++;
				if (skipChecks)
				{
					break;
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException" })]
		private void parseX509DataElements(Element e, Context aContext)
		{
			bool skipChecks = SkipChecks;
			string localName = e.getLocalName();

			// With SkipChecks false, each match returns right after adding, giving one entry per
			// child.
			if (localName.Equals(Strings[1]))
			{
				list.add(new X509IssuerSerial(e, aContext));
				if (!skipChecks)
				{
					return;
				}
			}

			if (localName.Equals(Strings[4]))
			{
				list.add(new X509SKI(e, aContext));
				if (!skipChecks)
				{
					return;
				}
			}

			if (localName.Equals(Strings[3]))
			{
				list.add(new X509SubjectName(e, aContext));
				if (!skipChecks)
				{
					return;
				}
			}

			if (localName.Equals(Strings[5]))
			{
				list.add(new X509Certificate(e, aContext));
				if (!skipChecks)
				{
					return;
				}
			}

			if (localName.Equals(Strings[2]))
			{
				list.add(new X509CRL(e, aContext));
				if (!skipChecks)
				{
					return;
				}
			}

			// Unmatched names are not rejected: a warning is logged and the element is kept as a
			// wrapper.
			logger.warn(Strings[0] + e);
			list.add(new X509DataElementWrapper(this, e, aContext, e));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string toString()
		{
			bool skipChecks = SkipChecks;
			StringBuilder stringBuilder = new StringBuilder();
			Iterator iterator = list.iterator();
			while (iterator.hasNext())
			{
				X509DataElement x509DataElement = (X509DataElement)iterator.next();
				// Each entry is preceded by the Strings[7] separator; an empty list yields an
				// empty string.
				stringBuilder.append(Strings[7]).append(x509DataElement);
				if (skipChecks)
				{
					break;
				}
			}
			return stringBuilder.toString();
		}

		public override string getLocalName()
		{
			return Strings[6];
		}

		// XORs each char with a mask repeating every five positions; for example, index 7 gives 7
		// % 5 = 2, so mask 102. The result is interned.
		private static string Decode(string text)
		{
			char[] chars = text.ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				int mask;
				switch (i % 5)
				{
				case 0:
					mask = 85;
					break;
				case 1:
					mask = 36;
					break;
				case 2:
					mask = 102;
					break;
				case 3:
					mask = 50;
					break;
				default:
					mask = 123;
					break;
				}
				chars[i] = (char)(chars[i] ^ mask);
			}
			return string.Intern(new string(chars));
		}

		static X509Data()
		{
			// Base statics are initialised before this class builds its own table.
			BaseElement.InitializeStatics();
			Strings = new string[]
			{
				Decode(""),
				Decode(""),
				Decode("\r\u0011V\u000B8\u0007h"),
				Decode(""),
				Decode("\r\u0011V\u000B(\u001Em"),
				Decode(""),
				Decode("\r\u0011V\u000B?4P\u0007"),
				Decode("")
			};
			logger = LoggerFactory.getLogger(ClassLiteral<X509Data>.Value);
		}
	}
}
