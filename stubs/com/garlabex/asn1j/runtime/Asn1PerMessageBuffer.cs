// Stand-in for the ASN.1 runtime's Asn1PerMessageBuffer interface (missing core of com.garlabex.asn1j.runtime): bit position and alignment of a PER buffer.
namespace com.garlabex.asn1j.runtime
{
	public interface Asn1PerMessageBuffer
	{
		int getMsgBitCnt();
		bool isAligned();
		void byteAlign();
		Asn1PerTraceHandler getTraceHandler();
	}
}
