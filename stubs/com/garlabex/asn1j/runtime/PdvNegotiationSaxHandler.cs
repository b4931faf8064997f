// Stand-in for the ASN.1 runtime's PdvNegotiationSaxHandler (missing core of com.garlabex.asn1j.runtime): the SAX
// handler that fills an Asn1XerEmbeddedPDV_identification_context_negotiation from XER. It works as the runtime's
// handler of the CHARACTER STRING negotiation does (same SEQUENCE), matching the element names that the type's own
// XER encoder writes.
namespace com.garlabex.asn1j.runtime
{
	internal class PdvNegotiationSaxHandler : Asn1XerSaxHandler
	{
		private const int PresentationContextId = 1;

		private const int TransferSyntax = 2;

		private static readonly string[] Names = { "presentation-context-id", "transfer-syntax" };

		private readonly Asn1XerEmbeddedPDV_identification_context_negotiation owner;

		private readonly java.lang.StringBuffer textBuffer = new java.lang.StringBuffer();

		private int lastElementIndex = -1;

		public PdvNegotiationSaxHandler(Asn1XerEmbeddedPDV_identification_context_negotiation owner)
		{
			this.owner = owner;
		}

		/// <summary>Both elements are required and come in sequence order, each once.</summary>
		protected internal virtual int getElementID(string namespaceUri, string localName, string qName)
		{
			int next = lastElementIndex + 1;
			if (next < Names.Length && Names[next] == localName)
			{
				lastElementIndex = next;
				return next + 1;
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
				mCurrState = 2;
				textBuffer.append(ch, start, length);
			}
		}

		public override void endElement(string namespaceUri, string localName, string qName)
		{
			if (--mLevel == 0)
			{
				setComplete();
			}
			else if (mLevel == 1 && (mCurrState == 1 || mCurrState == 2))
			{
				try
				{
					if (mCurrElemID == PresentationContextId)
					{
						owner.presentation_context_id = new Asn1Integer();
						owner.presentation_context_id.decodeXER(textBuffer.toString(), null);
					}
					else if (mCurrElemID == TransferSyntax)
					{
						owner.transfer_syntax = new Asn1ObjectIdentifier();
						owner.transfer_syntax.decodeXER(textBuffer.toString(), null);
					}
				}
				catch (Asn1Exception ex)
				{
					throw new org.xml.sax.SAXException(ex.getMessage());
				}
			}
			mCurrState = 3;
		}

		public override void endGroup()
		{
			if (owner.presentation_context_id == null)
			{
				throw new Asn1XmlSaxMisReqElemExc("presentation_context_id");
			}
			if (owner.transfer_syntax == null)
			{
				throw new Asn1XmlSaxMisReqElemExc("transfer_syntax");
			}
			Asn1XerEmbeddedPDV_identification_context_negotiation.SetSaxHandler(owner, null);
		}

		public override void Init(int level)
		{
			base.Init(level);
			lastElementIndex = -1;
			owner.presentation_context_id = null;
			owner.transfer_syntax = null;
		}
	}
}
