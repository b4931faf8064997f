// Stand-in for the ASN.1 runtime's Asn1XerEncoder interface (missing core of com.garlabex.asn1j.runtime): what XER encode methods call on their target.
namespace com.garlabex.asn1j.runtime
{
	public interface Asn1XerEncoder : Asn1XmlXerEncoder
	{
		Asn1Context getContext();
		void encodeStartDocument();
		void encodeEndDocument();
		void encodeStartElement(string elemName);
		void encodeEndElement(string elemName);
		void encodeEmptyElement(string elemName);
		void encodeNamedValueElement(string name);
		void encodeNamedValue(string name, string elemName);
		void encodeData(string data);
		void encodeHexStrValue(byte[] data);
		void encodeBinStrValue(byte[] bits, int numBits);
		void encodeRealValue(double value, string elemName);
		void incrLevel();
		void decrLevel();
		int getState();
	}
}
