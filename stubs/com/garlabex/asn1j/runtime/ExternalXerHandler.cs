// Stand-in for the ASN.1 runtime's ExternalXerHandler (missing core of com.garlabex.asn1j.runtime): the SAX handler
// that fills an Asn1XmlExternal from XML. It works as the runtime's handler of the XER EXTERNAL does, matching the
// element names that the type's own XML encoder writes; the encoding CHOICE goes to its type's own handler.
namespace com.garlabex.asn1j.runtime
{
	internal class ExternalXerHandler : Asn1XerSaxHandler
	{
		private const int DirectReference = 1;

		private const int IndirectReference = 2;

		private const int DataValueDescriptor = 3;

		private const int Encoding = 4;

		private static readonly string[] Names = { "direct-reference", "indirect-reference", "data-value-descriptor", "encoding" };

		private readonly Asn1XmlExternal external;

		private readonly java.lang.StringBuffer textBuffer = new java.lang.StringBuffer();

		private Asn1XerSaxHandler childHandler;

		private int elementIndex = -1;

		public ExternalXerHandler(Asn1XmlExternal external)
		{
			this.external = external;
		}

		/// <summary>Elements in sequence order, each at most once; only the encoding is required.</summary>
		protected internal virtual int getElementID(string namespaceUri, string localName, string qName)
		{
			for (int i = elementIndex + 1; i < Names.Length; i++)
			{
				if (Names[i] == localName)
				{
					elementIndex = i;
					return i + 1;
				}
			}
			return -1;
		}

		public override void startElement(string namespaceUri, string localName, string qName, org.xml.sax.Attributes attributes)
		{
			if (mLevel == 0)
			{
				if (!matchXMLElemName(localName))
				{
					throw new Asn1XmlSaxUnexpElemExc(localName);
				}
			}
			else
			{
				if (childHandler == null || childHandler.isComplete() || !childHandler.consumeStartElement(namespaceUri, localName, qName, attributes))
				{
					childHandler = null;
					if (mLevel == 1)
					{
						int elementId = getElementID(namespaceUri, localName, qName);
						if (elementId == -1)
						{
							if (isDecodingAsGroup())
							{
								mConsumedStartElement = false;
								return;
							}
							throw new Asn1XmlSaxUnexpElemExc(localName);
						}
						mCurrElemID = elementId;
						if (elementId == Encoding)
						{
							external.encoding = new Asn1XmlExternal_encoding();
							childHandler = external.encoding.getSaxHandler();
							childHandler.Init(0);
						}
					}
					if (childHandler != null)
					{
						childHandler.startElement(namespaceUri, localName, qName, attributes);
					}
				}
				textBuffer.setLength(0);
			}
			mCurrState = 1;
			mLevel++;
		}

		public override void characters(char[] ch, int start, int length)
		{
			if ((mCurrState == 1 || mCurrState == 2) && mLevel >= 2)
			{
				if (childHandler != null)
				{
					childHandler.characters(ch, start, length);
					return;
				}
				mCurrState = 2;
				textBuffer.append(ch, start, length);
			}
		}

		public override void endElement(string namespaceUri, string localName, string qName)
		{
			mLevel--;
			if (mLevel == 1 && (mCurrState == 1 || mCurrState == 2))
			{
				try
				{
					switch (mCurrElemID)
					{
					case DirectReference:
						external.direct_reference = new Asn1ObjectIdentifier();
						external.direct_reference.decodeXML(textBuffer.toString(), null);
						break;
					case IndirectReference:
						external.indirect_reference = new Asn1Integer();
						external.indirect_reference.decodeXML(textBuffer.toString(), null);
						break;
					case DataValueDescriptor:
						external.data_value_descriptor = new Asn1ObjectDescriptor();
						external.data_value_descriptor.decodeXML(textBuffer.toString(), null);
						break;
					}
				}
				catch (Asn1Exception ex)
				{
					throw new org.xml.sax.SAXException(ex.getMessage());
				}
			}
			if (mLevel >= 0 && childHandler != null)
			{
				childHandler.endElement(namespaceUri, localName, qName);
				if (childHandler.isComplete())
				{
					childHandler = null;
				}
			}
			if (mLevel == 0)
			{
				setComplete();
			}
			mCurrState = 3;
		}

		public override void endGroup()
		{
			if (external.encoding == null)
			{
				throw new Asn1XmlSaxMisReqElemExc("encoding");
			}
			Asn1XmlExternal.SetSaxHandler(external, null);
		}

		public override void Init(int level)
		{
			base.Init(level);
			childHandler = null;
			elementIndex = -1;
			external.direct_reference = null;
			external.indirect_reference = null;
			external.data_value_descriptor = null;
			external.encoding = null;
		}
	}
}
