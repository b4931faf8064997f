// Stand-in for the ASN.1 runtime's event-handler interfaces (missing core of com.garlabex.asn1j.runtime):
// IAsn1XmlEventHandler, Asn1NamedEventHandler, Asn1TaggedEventHandler, Asn1InputStream and Asn1BerDecoder.
namespace com.garlabex.asn1j.runtime
{
	/// <summary>Receives element start/end events by element name.</summary>
	public interface IAsn1XmlEventHandler
	{
		void startElement(string name, int index);
		void endElement(string name, int index);
	}

	/// <summary>Receives named element events and character data while a message is decoded.</summary>
	public interface Asn1NamedEventHandler : IAsn1XmlEventHandler
	{
		void characters(string text, short typeCode);
	}

	/// <summary>Receives BER elements by tag while a message is parsed (Asn1BerDecodeBuffer.parse).</summary>
	public interface Asn1TaggedEventHandler
	{
		void startElement(Asn1Tag tag, int length, byte[] header);
		void contents(byte[] data);
		void endElement(Asn1Tag tag);
	}

	/// <summary>Marks decode buffers that read from a stream.</summary>
	public interface Asn1InputStream
	{
	}

	/// <summary>Decodes one value of a given type from a BER buffer (used by enumerated types' DECODER).</summary>
	public interface Asn1BerDecoder
	{
		Asn1Type decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength);
	}
}
