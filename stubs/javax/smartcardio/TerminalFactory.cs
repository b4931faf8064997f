// Stand-in for javax.smartcardio.TerminalFactory: the default factory lists the readers a test registered with SimulatedReaders (no PC/SC service here).
namespace javax.smartcardio
{
    public sealed class TerminalFactory : java.lang.Object
    {
        private static readonly TerminalFactory Default = new TerminalFactory();
        private readonly CardTerminals readers = new SimulatedCardTerminals();

        private TerminalFactory() { }

        public static TerminalFactory getDefault()
        {
            return Default;
        }

        public string getType()
        {
            return "PC/SC";
        }

        public CardTerminals terminals()
        {
            return readers;
        }

        public override string toString()
        {
            return "TerminalFactory for type PC/SC";
        }

        private sealed class SimulatedCardTerminals : CardTerminals
        {
            // Presence seen by the last list(CARD_INSERTION/CARD_REMOVAL) call, per reader.
            private readonly System.Collections.Generic.Dictionary<CardTerminal, bool> seen = new System.Collections.Generic.Dictionary<CardTerminal, bool>();

            public override java.util.List list(State state)
            {
                java.util.ArrayList result = new java.util.ArrayList();
                lock (seen)
                {
                    foreach (CardTerminal terminal in SimulatedReaders.Terminals)
                    {
                        bool present = terminal.isCardPresent();
                        seen.TryGetValue(terminal, out bool wasPresent);
                        bool take;
                        if (state == State.ALL) take = true;
                        else if (state == State.CARD_PRESENT) take = present;
                        else if (state == State.CARD_ABSENT) take = !present;
                        else if (state == State.CARD_INSERTION) take = present && !wasPresent;
                        else take = !present && wasPresent;
                        if (state == State.CARD_INSERTION || state == State.CARD_REMOVAL)
                            seen[terminal] = present;
                        if (take) result.add(terminal);
                    }
                }
                return result;
            }

            public override bool waitForChange(long timeout)
            {
                return SimulatedReaders.WaitForChange(lastVersion, timeout) && Mark();
            }

            private int lastVersion = SimulatedReaders.Version;

            private bool Mark()
            {
                lastVersion = SimulatedReaders.Version;
                return true;
            }
        }
    }
}
