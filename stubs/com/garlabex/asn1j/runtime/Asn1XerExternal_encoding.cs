// Stand-in for the ASN.1 runtime's Asn1XerExternal_encoding (missing core of com.garlabex.asn1j.runtime): the
// encoding CHOICE of Asn1XerExternal (single-ASN1-type, octet-aligned, arbitrary). Its BER/PER coding and
// printing are those of the XML variant Asn1XmlExternal_encoding; the XER writer and the SAX handler's element
// matching (the XER element names, as the XML variant's encoder writes them) are its own.
namespace com.garlabex.asn1j.runtime
{
	[System.Serializable]
	public class Asn1XerExternal_encoding : Asn1XmlExternal_encoding
	{
		public Asn1XerExternal_encoding()
		{
		}

		public Asn1XerExternal_encoding(byte choiceId, Asn1Type element) : base(choiceId, element)
		{
		}

		/// <summary>Writes the chosen alternative under the element names that Asn1XerExternal's XML sibling uses.</summary>
		public override void encode(Asn1XerEncoder encoder, string elemName)
		{
			if (elemName == null)
			{
				elemName = "CHOICE";
			}
			if (elemName.Length > 0)
			{
				encoder.encodeStartElement(elemName);
				encoder.incrLevel();
			}
			switch (getChoiceID())
			{
			case 1:
				encoder.getContext().eventDispatcher.startElement("single_ASN1_type", -1);
				((Asn1OpenType)getElement()).encode(encoder, "single-ASN1-type");
				encoder.getContext().eventDispatcher.endElement("single_ASN1_type", -1);
				break;
			case 2:
				encoder.getContext().eventDispatcher.startElement("octet_aligned", -1);
				((Asn1OctetString)getElement()).encode(encoder, "octet-aligned");
				encoder.getContext().eventDispatcher.endElement("octet_aligned", -1);
				break;
			case 3:
				encoder.getContext().eventDispatcher.startElement("arbitrary", -1);
				((Asn1BitString)getElement()).encode(encoder, "arbitrary");
				encoder.getContext().eventDispatcher.endElement("arbitrary", -1);
				break;
			default:
				throw new Asn1InvalidChoiceOptionException();
			}
			if (elemName.Length > 0)
			{
				encoder.decrLevel();
				encoder.encodeEndElement(elemName);
			}
		}

		[System.NonSerialized]
		private Asn1XerSaxHandler xerHandler;

		/// <summary>The runtime's dispatch handler for this CHOICE, matching the XER element names.</summary>
		public override Asn1XerSaxHandler getSaxHandler()
		{
			if (xerHandler == null)
			{
				xerHandler = new XerEncodingHandler(this);
			}
			xerHandler.Init(0);
			return xerHandler;
		}

		private sealed class XerEncodingHandler : Asn1XerDispatchHandler
		{
			private static readonly string[] Names = { "single-ASN1-type", "octet-aligned", "arbitrary" };

			internal XerEncodingHandler(Asn1XerExternal_encoding encoding) : base(encoding)
			{
			}

			protected internal override int getElementID(string namespaceUri, string localName, string qName)
			{
				// One alternative per value: once one is read, any further element is unexpected.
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
		}

		protected Asn1XerExternal_encoding(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
		{
		}
	}
}
