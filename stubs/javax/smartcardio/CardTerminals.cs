// Stand-in for javax.smartcardio.CardTerminals: the set of readers, filtered by card state.
namespace javax.smartcardio
{
    public abstract class CardTerminals : java.lang.Object
    {
        /// <summary>The card states the list can be filtered by.</summary>
        public sealed class State : java.lang.Object
        {
            public static readonly State ALL = new State("ALL");
            public static readonly State CARD_PRESENT = new State("CARD_PRESENT");
            public static readonly State CARD_ABSENT = new State("CARD_ABSENT");
            public static readonly State CARD_INSERTION = new State("CARD_INSERTION");
            public static readonly State CARD_REMOVAL = new State("CARD_REMOVAL");

            private readonly string name;
            private State(string name) { this.name = name; }
            public override string toString() { return name; }
        }

        public virtual java.util.List list()
        {
            return list(State.ALL);
        }

        public abstract java.util.List list(State state);

        /// <summary>The reader with this name, or null.</summary>
        public virtual CardTerminal getTerminal(string name)
        {
            java.util.Iterator it = list().iterator();
            while (it.hasNext())
            {
                CardTerminal t = (CardTerminal)it.next();
                if (t.getName() == name) return t;
            }
            return null;
        }

        public virtual void waitForChange()
        {
            waitForChange(0);
        }

        public abstract bool waitForChange(long timeout);
    }
}
