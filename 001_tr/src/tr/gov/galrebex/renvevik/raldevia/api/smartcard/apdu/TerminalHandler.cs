namespace tr.gov.galrebex.renvevik.raldevia.api.smartcard.apdu
{
	/// <summary>Where APDU cards are found and talked to: the readers in a given card state, and a command transmitter for one of them.</summary>
	public interface TerminalHandler
	{
		java.util.List listCardTerminals(javax.smartcardio.CardTerminals.State aState);

		global::tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.functions.ICommandTransmitter getTransmitter(javax.smartcardio.CardTerminal aTerminal);
	}
}
