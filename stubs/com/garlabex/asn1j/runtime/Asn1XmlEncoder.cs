// Stand-in for the ASN.1 runtime's Asn1XmlEncoder interface (missing core of com.garlabex.asn1j.runtime): what XML encode methods call on their target.
namespace com.garlabex.asn1j.runtime
{
	public interface Asn1XmlEncoder : Asn1XmlXerEncoder
	{
		Asn1Context getContext();
		Asn1XmlEncodeHelper getHelper();
		void encodeStartDocument();
		void encodeEndDocument();
		void encodeStartElement(string elemName, string nsPrefix, bool terminate);
		void encodeEndElement(string elemName, string nsPrefix);
		void encodeEmptyElement(string elemName, string nsPrefix);
		void encodeAttr(string name, string value);
		void encodeNamedValueElement(string name);
		void encodeNamedValue(string name, string elemName, string nsPrefix);
		void encodeData(string data);
		void encodeHexStrValue(byte[] data);
		void encodeBinStrValue(byte[] bits, int numBits);
		void incrLevel();
		void decrLevel();
	}
}
