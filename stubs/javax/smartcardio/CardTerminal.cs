// Stand-in for javax.smartcardio.CardTerminal: a card reader.
namespace javax.smartcardio
{
    public abstract class CardTerminal : java.lang.Object
    {
        public abstract string getName();
        public abstract Card connect(string protocol);
        public abstract bool isCardPresent();
        public abstract bool waitForCardPresent(long timeout);
        public abstract bool waitForCardAbsent(long timeout);
    }
}
