namespace tr.gov.galrebex.renvevik.raldevia.api.smartcard.apdu
{
	/// <summary>The PC/SC readers of this computer (javax.smartcardio's default terminal factory), used over shared T=1 connections.</summary>
	public class PCTerminalHandler : java.lang.Object, TerminalHandler
	{
		public virtual java.util.List listCardTerminals(javax.smartcardio.CardTerminals.State aState)
		{
			return javax.smartcardio.TerminalFactory.getDefault().terminals().list(aState);
		}

		public virtual global::tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.functions.ICommandTransmitter getTransmitter(javax.smartcardio.CardTerminal aTerminal)
		{
			return new global::tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.functions.CommandTransmitterPCSC(aTerminal, false);
		}
	}
}
