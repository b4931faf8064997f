// Stand-in for com.mirilio.ccid.b: a CCID card reader (USB device, not present here); a card talks to it through these calls.
namespace com.mirilio.ccid
{
	public abstract class b : java.lang.Object
	{
		/// <summary>Sends one command APDU and returns the response APDU (data and SW1 SW2).</summary>
		public abstract byte[] Transmit(byte[] apdu);

		public abstract void DisConnectCard();

		public abstract bool isCardPresent();
	}
}
