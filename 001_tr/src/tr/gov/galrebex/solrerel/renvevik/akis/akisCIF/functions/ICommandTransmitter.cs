/*
 * Sends command APDUs to a smart card and returns their responses, reads the card's ATR, closes
 * the terminal and reports the command buffer size.
 */
using java.lang;
using javax.smartcardio;


namespace tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.functions
{
	public interface ICommandTransmitter
	{
		[global::IKVM.Attributes.Throws(new string[] { "javax.smartcardio.CardException" })]
		ResponseAPDU transmit(CommandAPDU capdu);

		[global::IKVM.Attributes.Throws(new string[] { "javax.smartcardio.CardException" })]
		ATR atr();

		void closeCardTerminal();

		int getCommandBufferSize();
	}
}
