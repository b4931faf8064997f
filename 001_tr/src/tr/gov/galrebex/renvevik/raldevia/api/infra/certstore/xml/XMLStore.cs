/*
 * Loads an XML certificate store into a DOM tree, either from a given stream or from a file whose
 * path is built from system properties, and keeps its first top-level node for queries.
 * getTrustedCertificates and getCertificates each compile an XPath expression from the static
 * texts table and evaluate it against that node. They then pass each matching element to
 * XmlStoreUtil.fillObjectFromXml. The static constructor fills storeFileName and texts through
 * Decode before any constructor or method reads them, and parse, I/O and query failures surface as
 * RALDEVIAException.
 */
namespace tr.gov.galrebex.renvevik.raldevia.api.infra.certstore.xml
{
	using FileInputStream = java.io.FileInputStream;
	using FileNotFoundException = java.io.FileNotFoundException;
	using InputStream = java.io.InputStream;
	using IOException = java.io.IOException;
	using ArrayList = java.util.ArrayList;
	using List = java.util.List;
	using DocumentBuilder = javax.xml.parsers.DocumentBuilder;
	using DocumentBuilderFactory = javax.xml.parsers.DocumentBuilderFactory;
	using ParserConfigurationException = javax.xml.parsers.ParserConfigurationException;
	using XPath = javax.xml.xpath.XPath;
	using XPathConstants = javax.xml.xpath.XPathConstants;
	using XPathExpression = javax.xml.xpath.XPathExpression;
	using XPathFactory = javax.xml.xpath.XPathFactory;
	using ECertificate = tr.gov.galrebex.renvevik.raldevia.api.asn.x509.ECertificate;
	using RALDEVIAException = tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException;
	using DepoKokSertifika = tr.gov.galrebex.renvevik.raldevia.api.infra.certstore.model.DepoKokSertifika;
	using Document = org.w3c.dom.Document;
	using Element = org.w3c.dom.Element;
	using Node = org.w3c.dom.Node;
	using NodeList = org.w3c.dom.NodeList;
	using SAXException = org.xml.sax.SAXException;

	public class XMLStore : object
	{
		private static string storeFileName;

		internal Node RootNode;

		private static string[] texts;

		public static void EmptyInitializer()
		{
		}

		/// <summary>
		/// All three kinds of parsing failure are wrapped with the same message, texts[1], so
		/// callers only need to catch RALDEVIAException.
		/// </summary>
		private void LoadDocument(InputStream c)
		{
			try
			{
				DocumentBuilderFactory documentBuilderFactory = DocumentBuilderFactory.newInstance();
				// Turning off external general and parameter entities keeps the parser from
				// resolving entity references that point outside the document.
				documentBuilderFactory.setFeature("http://xml.org/sax/features/external-general-entities", false);
				documentBuilderFactory.setFeature("http://xml.org/sax/features/external-parameter-entities", false);

				DocumentBuilder documentBuilder = documentBuilderFactory.newDocumentBuilder();

				Document document = documentBuilder.parse(c);

				// Stores the document's first child node; both query methods evaluate their XPath
				// against it, so a constructor must have loaded it first.
				this.RootNode = document.getChildNodes().item(0);
			}
			catch (ParserConfigurationException ex)
			{
				throw new RALDEVIAException(texts[1], ex);
			}
			catch (SAXException ex)
			{
				throw new RALDEVIAException(texts[1], ex);
			}
			catch (IOException ex)
			{
				throw new RALDEVIAException(texts[1], ex);
			}
		}

		public XMLStore(InputStream @is)
			: base()
		{
			LoadDocument(@is);
		}

		public virtual List getTrustedCertificates()
		{
			ArrayList arrayList = new ArrayList();
			try
			{
				XPathFactory xPathFactory = XPathFactory.newInstance();

				XPath xPath = xPathFactory.newXPath();

				XPathExpression xPathExpression = xPath.compile(texts[0]);

				NodeList nodeList = (NodeList)xPathExpression.evaluate(RootNode, XPathConstants.NODESET);
				for (int i = 0; i < nodeList.getLength(); i++)
				{
					DepoKokSertifika depoKokSertifika = new DepoKokSertifika();
					Node node = nodeList.item(i);
					// Only element nodes (DOM type 1) are filled and added; other node types in
					// the result are skipped, though a DepoKokSertifika has already been created
					// for them.
					if (node.getNodeType() == 1)
					{
						Element element = (Element)node;
						XmlStoreUtil.fillObjectFromXml(depoKokSertifika, element);
						arrayList.add(depoKokSertifika);
					}
				}
			}
			catch (java.lang.Exception ex)
			{
				// Any exception in the loop, including one from a single bad entry, aborts the
				// whole list rather than skipping that entry.
				throw new RALDEVIAException(ex);
			}
			return arrayList;
		}

		public XMLStore()
			: base()
		{
			// The path is the value of property texts[6], then property texts[4], then texts[5],
			// then property texts[4] again, then storeFileName.
			string text = java.lang.System.getProperty(texts[6]) + java.lang.System.getProperty(texts[4]) + texts[5] + java.lang.System.getProperty(texts[4]) + storeFileName;
			try
			{
				LoadDocument(new FileInputStream(text));
			}
			catch (FileNotFoundException ex)
			{
				// A missing file gets message texts[3]; parse failures after opening are still
				// reported by LoadDocument with texts[1].
				throw new RALDEVIAException(texts[3], ex);
			}
		}

		public virtual List getCertificates()
		{
			ArrayList arrayList = new ArrayList();
			try
			{
				XPathFactory xPathFactory = XPathFactory.newInstance();

				XPath xPath = xPathFactory.newXPath();

				XPathExpression xPathExpression = xPath.compile(texts[7]);

				NodeList nodeList = (NodeList)xPathExpression.evaluate(RootNode, XPathConstants.NODESET);
				for (int i = 0; i < nodeList.getLength(); i++)
				{
					XmlDepoSertifika xmlDepoSertifika = new XmlDepoSertifika();
					Node node = nodeList.item(i);
					if (node.getNodeType() == 1)
					{
						Element element = (Element)node;
						XmlStoreUtil.fillObjectFromXml(xmlDepoSertifika, element);
						// After XmlStoreUtil fills the object from the element, its mValue is
						// passed to ECertificate, so this list holds ECertificate objects rather
						// than store models.
						arrayList.add(new ECertificate(xmlDepoSertifika.mValue));
					}
				}
			}
			catch (java.lang.Exception ex)
			{
				throw new RALDEVIAException(ex);
			}
			return arrayList;
		}

		public static void main(string[] args)
		{
			// Reads a store from the path in texts[2] and prints how many trusted-certificate
			// entries it yields.
			XMLStore xMLStore = new XMLStore((InputStream)new FileInputStream(texts[2]));

			List trustedCertificates = xMLStore.getTrustedCertificates();

			java.lang.System.@out.println(trustedCertificates.size());
		}

		/// <summary>
		/// Runs before the class is first used, so texts and storeFileName are ready when any
		/// constructor or main reads them.
		/// </summary>
		static XMLStore()
		{
			storeFileName = Decode("kqq\u007FW^}hjz]dlxK\u0016lng");
			texts = new string[8];
			texts[0] = Decode("\u0017pf{Q\u0017\u007Fl`M]fwbXQ\u007Fbg_J;hdUKqq\u007FW^}hj");
			texts[1] = Decode("kqq\u007FW^}hj\u001E\\qsdMM4jhWV4[Fr\u0018plxGYgĲ+ÙÎnÿfR]zff[\\}-");
			texts[2] = Decode("{._mWTq-sST");
			texts[3] = Decode("kqq\u007FW^}hj\u001E|qsdMM4[Fr\u0018plxGYgĲ+\\Mxve_Uugĺ\u0010");
			texts[4] = Decode("^}on\u0010KqsjLY`ly");
			texts[5] = Decode("\u0016gfyJQrj`_\\qsdMM");
			texts[6] = Decode("Mgfy\u0010P{nn");
			texts[7] = Decode("\u0017pf{Q\u0017gfyJQrj`_Tuq$M]fwbXQ\u007Fb");
		}

		/// <summary>
		/// XORs each character with a key that cycles through 56, 20, 3, 11, 62 by position modulo
		/// 5; for example index 7 gives 7 % 5 = 2, so key 3. The result is interned, so equal
		/// decoded strings share one instance.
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
						key = 56;
						break;
					case 1:
						key = 20;
						break;
					case 2:
						key = 3;
						break;
					case 3:
						key = 11;
						break;
					default:
						key = 62;
						break;
				}
				chars[i] = (char)(chars[i] ^ key);
			}
			return string.Intern(new string(chars));
		}
	}
}
