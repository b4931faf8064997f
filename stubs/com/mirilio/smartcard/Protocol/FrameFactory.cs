// Stand-in for com.mirilio.smartcard.Protocol.FrameFactory: builds the T=1 R-blocks and S-blocks.
namespace com.mirilio.smartcard.Protocol
{
	public class FrameFactory : java.lang.Object
	{
		/// <summary>R-block acknowledging sequence number seq, with an error code (0 none, 1 parity/EDC, 2 other).</summary>
		public static Frame a(int source, int destination, int seq, int error)
		{
			return new Frame(source, destination, 0x80 | ((seq & 1) << 4) | (error & 0x0F), null);
		}

		/// <summary>S-block of the given type (0 RESYNCH request, 1 IFS request, 0x23 WTX response...) with its data.</summary>
		public static Frame a(int source, int destination, int type, byte[] data)
		{
			return new Frame(source, destination, 0xC0 | (type & 0x3F), data);
		}
	}
}
