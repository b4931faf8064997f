/*
 * Receives callbacks when a card is removed, absent, inserted or present at a CardTerminal.
 */
using javax.smartcardio;


namespace tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.functions
{
	public interface SmartCardEventListener
	{
		void cardRemoved(CardTerminal ct);

		void cardAbsent(CardTerminal ct);

		void cardInserted(CardTerminal ct);

		void cardPresent(CardTerminal ct);
	}
}
