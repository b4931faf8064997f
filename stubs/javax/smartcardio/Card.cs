// Stand-in for javax.smartcardio.Card and CardChannel: a connection to a card and its logical channels.
namespace javax.smartcardio
{
    public abstract class Card : java.lang.Object
    {
        public abstract ATR getATR();
        public abstract string getProtocol();
        public abstract CardChannel getBasicChannel();
        public abstract void beginExclusive();
        public abstract void endExclusive();
        public abstract void disconnect(bool reset);
    }

    public abstract class CardChannel : java.lang.Object
    {
        public abstract Card getCard();
        public abstract int getChannelNumber();
        public abstract ResponseAPDU transmit(CommandAPDU command);
    }
}
