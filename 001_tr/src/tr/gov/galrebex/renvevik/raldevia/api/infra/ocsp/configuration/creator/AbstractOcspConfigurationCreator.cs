/*
 * Builds an OCSP configuration as an in-memory XML DOM and writes it to a file, to a byte array,
 * or into an HTTP connection whose reply is read back as one serialized Java string. The
 * constructor creates a document whose root element holds one config element. createConfiguration
 * reads an IOcspConfigHolder and adds certificate, algorithm, signer and responsible-CA entries
 * beneath config, skipping null or empty inputs. Subclasses share the doc and config fields and
 * build on them through the protected add methods. Every output goes through writeDocument, which
 * serializes the whole current tree, so it reflects whatever was added before the call.
 */
using java.io;
using java.lang;
using java.net;
using java.util;
using javax.xml.parsers;
using javax.xml.transform;
using javax.xml.transform.dom;
using javax.xml.transform.stream;
using org.slf4j;
using org.w3c.dom;
using tr.gov.galrebex.renvevik.raldevia.api.asn.x509;
using IKVM.Attributes;
using IKVM.Runtime;
using System.Runtime.CompilerServices;
using ikvm.@internal;
using tr.gov.galrebex.renvevik.raldevia.api.common;
using tr.gov.galrebex.renvevik.raldevia.api.infra.ocsp.configuration.element;

namespace tr.gov.galrebex.renvevik.raldevia.api.infra.ocsp.configuration.creator
{
	public abstract class AbstractOcspConfigurationCreator : Object, IOcspConfigurationCreator
	{
		/// <summary>
		/// Set in the constructor before createDocument runs, and used by writeDocument and send to
		/// log failures before wrapping them.
		/// </summary>
		private Logger logger;

		/// <summary>
		/// Created once by the constructor; every element is built against this document.
		/// </summary>
		protected internal Document doc;

		/// <summary>
		/// Parent for most added entries; set by createDocument and never replaced.
		/// </summary>
		protected internal Element config;

		/// <summary>
		/// Log and exception texts, filled by the static constructor through decode and looked up
		/// by index in writeDocument and send.
		/// </summary>
		private static readonly string[] messages;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "java.lang.Exception" })]
		private void createDocument()
		{
			DocumentBuilderFactory documentBuilderFactory = DocumentBuilderFactory.newInstance();
			DocumentBuilder documentBuilder = documentBuilderFactory.newDocumentBuilder();
			doc = documentBuilder.newDocument();
			// Config becomes a child of the root, so the tree is root, then config, and later
			// entries land one level below config.
			Element element = doc.createElement(OcspConfigTags.RootTag.getTagName());
			doc.appendChild(element);
			config = doc.createElement(OcspConfigTags.ConfigTag.getTagName());
			element.appendChild(config);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Ljava/util/List<Ltr/gov/galrebex/renvevik/raldevia/api/asn/x509/ECertificate;>;)V")]
		protected internal virtual void addOcspCertificatesEncoded(List aOcspSignCertificateList)
		{
			// Each certificate becomes its own element appended directly under config, in list
			// order; a null list throws here, which createConfiguration avoids by checking first.
			Iterator iterator = aOcspSignCertificateList.iterator();
			while (iterator.hasNext())
			{
				ECertificate eCertificate = (ECertificate)iterator.next();
				OcspSignCertificateConfigElement ocspSignCertificateConfigElement = new OcspSignCertificateConfigElement(eCertificate);
				appendToConfig(ocspSignCertificateConfigElement);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Ljava/util/List<Ljava/lang/String;>;)V")]
		protected internal virtual void addSupportedSignAlgs(List aSupportedSignAlgList)
		{
			Iterator iterator = aSupportedSignAlgList.iterator();
			while (iterator.hasNext())
			{
				string signAlg = (string)iterator.next();
				SupportedSignAlgElement supportedSignAlgElement = new SupportedSignAlgElement(signAlg);
				appendToConfig(supportedSignAlgElement);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Ltr/gov/galrebex/renvevik/raldevia/api/infra/ocsp/configuration/OcspConfigTags;Ljava/util/List<Ltr/gov/galrebex/renvevik/raldevia/api/infra/ocsp/configuration/element/IOcspConfigElement;>;)V")]
		protected internal virtual void addListByRootName(OcspConfigTags rootTag, List elements)
		{
			// Every element goes under the same rootTag container, so the result is config, then
			// one container, then one child per list entry.
			Iterator iterator = elements.iterator();
			while (iterator.hasNext())
			{
				IOcspConfigElement oCspConfigElement = (IOcspConfigElement)iterator.next();
				addElementByElementRootName(rootTag, oCspConfigElement);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void addOcspEncCertificate(ECertificate ocspEncryptionCertificate)
		{
			// A null certificate is ignored without error.
			if (ocspEncryptionCertificate != null)
			{
				OcspEncCertificateConfigElement element = new OcspEncCertificateConfigElement(ocspEncryptionCertificate);
				element.constructElement(doc);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setUrl(string url)
		{
			if (url != null)
			{
				URLConfigElement element = new URLConfigElement(url);
				element.constructElement(doc);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void addElementByElementRootName(OcspConfigTags rootTag, IOcspConfigElement element)
		{
			if (element != null)
			{
				// getElementsByTagName searches the whole document, so the first element with this
				// tag anywhere is reused; a container is created under config only when none
				// exists, which keeps repeated calls from making duplicate containers.
				NodeList elementsByTagName = doc.getElementsByTagName(rootTag.getTagName());
				Element element2;
				if (elementsByTagName != null && elementsByTagName.getLength() > 0)
				{
					element2 = (Element)elementsByTagName.item(0);
				}
				else
				{
					element2 = doc.createElement(rootTag.getTagName());
					config.appendChild(element2);
				}
				// The child is built and appended even when the container already existed, so
				// repeated calls accumulate entries.
				Element element3 = element.constructElement(doc);
				element2.appendChild(element3);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void appendToConfig(IOcspConfigElement element)
		{
			// No null check here: a null element throws, unlike in addElementByElementRootName.
			Element child = element.constructElement(doc);
			config.appendChild(child);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException" })]
		private void writeDocument(StreamResult result)
		{
			// A Transformer made without a stylesheet is the identity transform, copying the DOM
			// unchanged into result.
			TransformerFactory newInstance = TransformerFactory.newInstance();
			try
			{
				Transformer transformer = newInstance.newTransformer();
				DOMSource source = new DOMSource(doc);
				transformer.transform(source, result);
			}
			catch (System.Exception x)
			{
				// MapException converts the .NET exception to its Java counterpart; when none
				// maps, the original is rethrown untouched, otherwise it is logged and wrapped so
				// callers see only RALDEVIAException.
				Exception ex = ByteCodeHelper.MapException<Exception>(x, ByteCodeHelper.MapFlags.None);
				if (ex == null)
				{
					throw;
				}
				logger.error(messages[0], ex);
				throw new RALDEVIAException(messages[1], ex);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "java.lang.Exception" })]
		public AbstractOcspConfigurationCreator()
		{
			// The logger must be assigned before createDocument, and any failure building the
			// document propagates out of the constructor.
			logger = LoggerFactory.getLogger(ClassLiteral<AbstractOcspConfigurationCreator>.Value);
			createDocument();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException" })]
		public virtual void createConfiguration(IOcspConfigHolder configHolder)
		{
			// Each holder value is optional: null values, empty lists and a zero-length URL are
			// all skipped. Sections are added in this fixed order, so signing certificates precede
			// supported algorithms under config, followed by the signers and responsible-CA
			// containers.
			string defaultSigningAlgorithm = configHolder.getDefaultSigningAlgorithm();
			if (defaultSigningAlgorithm != null)
			{
				PreferredSignAlgElement preferredSignAlgElement = new PreferredSignAlgElement(defaultSigningAlgorithm);
				preferredSignAlgElement.constructElement(doc);
			}
			List signingCertificates = configHolder.getSigningCertificates();
			if (signingCertificates != null && !signingCertificates.isEmpty())
			{
				addOcspCertificatesEncoded(signingCertificates);
			}
			List supportedSigningAlgorithms = configHolder.getSupportedSigningAlgorithms();
			if (supportedSigningAlgorithms != null && !supportedSigningAlgorithms.isEmpty())
			{
				addSupportedSignAlgs(supportedSigningAlgorithms);
			}
			List signers = configHolder.getSigners();
			if (signers != null && !signers.isEmpty())
			{
				addListByRootName(OcspConfigTags.SignersTag, signers);
			}
			List responsibleCas = configHolder.getResponsibleCas();
			if (responsibleCas != null && !responsibleCas.isEmpty())
			{
				addListByRootName(OcspConfigTags.ResponsibleCAsTag, responsibleCas);
			}
			ECertificate encryptionCertificate = configHolder.getEncryptionCertificate();
			if (encryptionCertificate != null)
			{
				addOcspEncCertificate(encryptionCertificate);
			}
			string url = configHolder.getUrl();
			if (url != null && url.Length != 0)
			{
				setUrl(url);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException" })]
		public virtual string send(string url)
		{
			// Declared outside the try so the finally block can disconnect even when opening,
			// writing or reading fails.
			HttpURLConnection httpURLConnection = null;
			try
			{
				URL url2 = new URL(url);
				httpURLConnection = (HttpURLConnection)url2.openConnection();
				httpURLConnection.setAllowUserInteraction(true);
				httpURLConnection.setDoInput(true);
				// Output must be enabled before getOutputStream is called, or the connection will
				// not provide a request body.
				httpURLConnection.setDoOutput(true);
				httpURLConnection.setUseCaches(false);
				httpURLConnection.setRequestProperty(messages[3], messages[2]);
				// The document is serialized straight into the request body through a writer with
				// the charset named by messages[4]; flushing and closing it completes the body
				// before the reply is read.
				OutputStreamWriter writer = new OutputStreamWriter(httpURLConnection.getOutputStream(), messages[4]);
				StreamResult result = new StreamResult(writer);
				writeDocument(result);
				writer.flush();
				writer.close();
				InputStream inputStream = httpURLConnection.getInputStream();
				// The reply passes through StringOnlyObjectInputStream, so any class other than
				// String is refused; that refusal is an InvalidClassException, an IOException, and
				// is handled by the outer catch.
				ObjectInputStream objectInputStream = new StringOnlyObjectInputStream(inputStream);
				string response;
				try
				{
					// Only the first serialized object is read; anything after it is ignored.
					response = (string)objectInputStream.readObject();
				}
				catch (ClassNotFoundException classNotFound)
				{
					logger.error(messages[6]);
					throw new RALDEVIAException(messages[7], classNotFound);
				}
				objectInputStream.close();
				inputStream.close();
				return response;
			}
			catch (IOException ioException)
			{
				// Network, serialization and refused-class failures all end here and leave as
				// RALDEVIAException.
				logger.error(messages[5], ioException);
				throw new RALDEVIAException(messages[8], ioException);
			}
			finally
			{
				if (httpURLConnection != null)
				{
					httpURLConnection.disconnect();
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException" })]
		public virtual void saveToFile(File file)
		{
			// The file's URI path is given as a system ID, so the transformer opens and writes the
			// file itself.
			StreamResult result = new StreamResult(file.toURI().getPath());
			writeDocument(result);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException" })]
		public virtual byte[] getStreamAsByteArray()
		{
			// The whole document is buffered in memory and then copied out as a new array.
			ByteArrayOutputStream outputStream = new ByteArrayOutputStream();
			StreamResult result = new StreamResult(outputStream);
			writeDocument(result);
			return outputStream.toByteArray();
		}

		/// <summary>
		/// Calling this forces the static constructor to run, which fills messages.
		/// </summary>
		public static void EnsureInitialized() { }

		static AbstractOcspConfigurationCreator()
		{
			messages = new string[]
			{
				decode("G\u00076\u001B\nb\u00115Z\u0006ĲH#V\r#\u0011:KŐpř5ZAg\u00075N\u0012w\u001D)N\rf\u0005>_\u0008"),
				decode(""),
				decode("w\r#ON{\u00057"),
				decode(""),
				decode("V<\u001D\u0016Y"),
				decode("A\t<W\0m\u001CŪ\u001B\u0004p\u0006:HŐm\u000C:\u001B\u0008lH>C\u0002f\u0018/R\u000EmH3Z\u0015b\u001BŪ"),
				decode("P\r)M\rf\u001C|O\u0004mH<^\rf\u0006{X\u0004u\t+\u001B\u000Eh\u001D5Z\u000Cb\u000CŪ"),
				decode("F\u001A)T\u0013#\u001F3R\rfH)^\0g\u00015\\Ab\u0006(L\u0004q"),
				decode("@\u00075U\u0004`\u001C2T\u000F#.:R\rf\u000Car.#-#X\u0004s\u001C2T\u000F#\u00078X\u0014q\r?")
			};
		}

		/// <summary>
		/// Each character is XORed with one of five masks chosen by its index modulo 5, so the
		/// masks repeat every five characters; for index 7, 7 % 5 = 2 selects mask 91. The result
		/// is interned, so equal texts share one instance.
		/// </summary>
		private static string decode(string encoded)
		{
			char[] chars = encoded.ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				int mask;
				switch (i % 5)
				{
				case 0:
					mask = 3;
					break;
				case 1:
					mask = 104;
					break;
				case 2:
					mask = 91;
					break;
				case 3:
					mask = 59;
					break;
				default:
					mask = 97;
					break;
				}
				chars[i] = (char)(chars[i] ^ mask);
			}
			return string.Intern(new string(chars));
		}

		/// <summary>
		/// Limits Java deserialization of the HTTP reply to plain strings.
		/// </summary>
		private sealed class StringOnlyObjectInputStream : ObjectInputStream
		{
			public StringOnlyObjectInputStream(InputStream input)
				: base(input)
			{
			}

			/// <summary>
			/// resolveClass runs for each class descriptor in the stream before any object of that
			/// class is built, so throwing here stops every other type from being instantiated.
			/// </summary>
			protected override Class resolveClass(ObjectStreamClass desc)
			{
				if (desc.getName() != "java.lang.String")
				{
					throw new InvalidClassException(desc.getName(), "Unexpected class in response");
				}
				return base.resolveClass(desc);
			}
		}
	}
}
