// Stand-in for the ASN.1 runtime's EmbeddedPdvIdentificationHandler (missing core of com.garlabex.asn1j.runtime):
// the SAX handler that fills an Asn1XmlEmbeddedPDV_identification CHOICE from XML. It works as the runtime's
// handler of the XML CHARACTER STRING identification does (same six alternatives), matching the element names that
// the type's own XML encoder writes; the constructed alternatives go to their types' own handlers.
namespace com.garlabex.asn1j.runtime
{
	internal class EmbeddedPdvIdentificationHandler : Asn1XerSaxHandler
	{
		private static readonly string[] Names = { "syntaxes", "syntax", "presentation-context-id", "context-negotiation", "transfer-syntax", "fixed" };

		private readonly Asn1XmlEmbeddedPDV_identification identification;

		private readonly java.lang.StringBuffer textBuffer = new java.lang.StringBuffer();

		private Asn1XerSaxHandler childHandler;

		public EmbeddedPdvIdentificationHandler(Asn1XmlEmbeddedPDV_identification identification)
		{
			this.identification = identification;
		}

		/// <summary>One alternative per value: once one is read, any further element is unexpected.</summary>
		protected internal virtual int getElementID(string namespaceUri, string localName, string qName)
		{
			if (mCurrElemID > 0)
			{
				return -1;
			}
			for (int i = 0; i < Names.Length; i++)
			{
				if (Names[i] == localName)
				{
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
						if (elementId == 1)
						{
							Asn1XmlEmbeddedPDV_identification_syntaxes syntaxes = new Asn1XmlEmbeddedPDV_identification_syntaxes();
							identification.set_syntaxes(syntaxes);
							childHandler = syntaxes.getSaxHandler();
							childHandler.Init(0);
						}
						else if (elementId == 4)
						{
							Asn1XmlEmbeddedPDV_identification_context_negotiation negotiation = new Asn1XmlEmbeddedPDV_identification_context_negotiation();
							identification.set_context_negotiation(negotiation);
							childHandler = negotiation.getSaxHandler();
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
			if (mLevel == 1)
			{
				try
				{
					bool hasContent = mCurrState == 1 || mCurrState == 2;
					if (hasContent)
					{
						switch (mCurrElemID)
						{
						case 2:
							Asn1ObjectIdentifier syntax = new Asn1ObjectIdentifier();
							identification.set_syntax(syntax);
							syntax.decodeXML(textBuffer.toString(), null);
							break;
						case 3:
							Asn1Integer presentationContextId = new Asn1Integer();
							identification.set_presentation_context_id(presentationContextId);
							presentationContextId.decodeXML(textBuffer.toString(), null);
							break;
						case 5:
							Asn1ObjectIdentifier transferSyntax = new Asn1ObjectIdentifier();
							identification.set_transfer_syntax(transferSyntax);
							transferSyntax.decodeXML(textBuffer.toString(), null);
							break;
						case 6:
							identification.set_fixed();
							break;
						}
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
			childHandler = null;
		}

		public override void Init(int level)
		{
			base.Init(level);
			childHandler = null;
		}
	}
}
