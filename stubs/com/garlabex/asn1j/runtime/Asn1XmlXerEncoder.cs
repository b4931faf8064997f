// Stand-in for the ASN.1 runtime's Asn1XmlXerEncoder interface (missing core of com.garlabex.asn1j.runtime): raw text output shared by the XER and XML encoders.
namespace com.garlabex.asn1j.runtime
{
	public interface Asn1XmlXerEncoder
	{
		void copy(string text);
		void copy(byte b);
		void copy(byte[] data);
		void copy(byte[] data, int offset, int length);
		void indent();
	}
}
