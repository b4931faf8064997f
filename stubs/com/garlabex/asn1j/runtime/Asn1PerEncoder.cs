// Stand-in for the ASN.1 runtime's Asn1PerEncoder interface (missing core of com.garlabex.asn1j.runtime): the PER primitives value encoders call.
namespace com.garlabex.asn1j.runtime
{
	public interface Asn1PerEncoder
	{
		void encodeBit(bool value);
		void encodeInt(long value, bool signExtend, bool encodeLen);
		void encodeConsWholeNumber(long value, long range);
	}
}
