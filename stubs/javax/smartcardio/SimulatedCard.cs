// Device stand-in behind javax.smartcardio: a reader and a card whose APDU answers the test sets (no PC/SC here).
using System;
using System.Collections.Generic;

namespace javax.smartcardio
{
    /// <summary>
    /// A card in a <see cref="SimulatedCardTerminal"/>. Each transmitted command is recorded and
    /// answered by the responder; without one the card answers 6D00 (instruction not supported).
    /// </summary>
    public class SimulatedCard : Card
    {
        private readonly ATR atr;
        private readonly List<byte[]> commands = new List<byte[]>();
        private Func<byte[], byte[]> responder;
        private string protocol = "T=1";
        private bool connected;
        private bool exclusive;
        private readonly SimulatedChannel basicChannel;

        public SimulatedCard(byte[] atr)
        {
            this.atr = new ATR(atr);
            basicChannel = new SimulatedChannel(this);
        }

        /// <summary>Sets what the card answers: the full response APDU (data + SW1 SW2) for each command APDU.</summary>
        public void setResponder(Func<byte[], byte[]> responder) { this.responder = responder; }

        /// <summary>The command APDUs received so far, in order.</summary>
        public IList<byte[]> getCommands() { lock (commands) return commands.ToArray(); }

        internal Card Connect(string protocol)
        {
            if (protocol != "*" && protocol != "T=0" && protocol != "T=1" && protocol != "T=CL")
                throw new java.lang.IllegalArgumentException("Unsupported protocol " + protocol);
            this.protocol = protocol == "*" ? "T=1" : protocol;
            connected = true;
            return this;
        }

        internal byte[] Transmit(byte[] command)
        {
            if (!connected) throw new java.lang.IllegalStateException("Card has been disconnected");
            lock (commands) commands.Add((byte[])command.Clone());
            byte[] response = responder != null ? responder(command) : new byte[] { 0x6D, 0x00 };
            if (response == null) throw new CardException("no answer from card");
            return response;
        }

        public override ATR getATR() { return atr; }
        public override string getProtocol() { return protocol; }
        public override CardChannel getBasicChannel() { return basicChannel; }

        public override void beginExclusive()
        {
            if (exclusive) throw new CardException("Exclusive access already assigned");
            exclusive = true;
        }

        public override void endExclusive()
        {
            if (!exclusive) throw new java.lang.IllegalStateException("Exclusive access not assigned");
            exclusive = false;
        }

        public override void disconnect(bool reset)
        {
            connected = false;
            exclusive = false;
        }

        private sealed class SimulatedChannel : CardChannel
        {
            private readonly SimulatedCard card;
            internal SimulatedChannel(SimulatedCard card) { this.card = card; }
            public override Card getCard() { return card; }
            public override int getChannelNumber() { return 0; }
            public override ResponseAPDU transmit(CommandAPDU command) { return new ResponseAPDU(card.Transmit(command.getBytes())); }
        }
    }

    /// <summary>A reader that a test adds with <see cref="SimulatedReaders"/> and puts cards in and out of.</summary>
    public class SimulatedCardTerminal : CardTerminal
    {
        private readonly string name;
        private SimulatedCard card;

        public SimulatedCardTerminal(string name) { this.name = name; }

        public void insertCard(SimulatedCard card)
        {
            this.card = card;
            SimulatedReaders.Changed();
        }

        public void removeCard()
        {
            card = null;
            SimulatedReaders.Changed();
        }

        public override string getName() { return name; }

        public override Card connect(string protocol)
        {
            SimulatedCard c = card;
            if (c == null) throw new CardNotPresentException("No card present");
            return c.Connect(protocol);
        }

        public override bool isCardPresent() { return card != null; }

        public override bool waitForCardPresent(long timeout) { return SimulatedReaders.WaitFor(() => card != null, timeout); }

        public override bool waitForCardAbsent(long timeout) { return SimulatedReaders.WaitFor(() => card == null, timeout); }

        public override string toString() { return "Terminal: " + name; }
    }

    /// <summary>The readers that TerminalFactory.getDefault() lists.</summary>
    public static class SimulatedReaders
    {
        private static readonly object Sync = new object();
        private static CardTerminal[] terminals = new CardTerminal[0];
        private static int version;

        public static void setTerminals(params CardTerminal[] readers)
        {
            lock (Sync) terminals = (CardTerminal[])readers.Clone();
            Changed();
        }

        internal static CardTerminal[] Terminals { get { lock (Sync) return terminals; } }

        internal static int Version { get { lock (Sync) return version; } }

        internal static void Changed()
        {
            lock (Sync)
            {
                version++;
                System.Threading.Monitor.PulseAll(Sync);
            }
        }

        /// <summary>Waits until the condition holds; timeout 0 waits without limit. Returns whether it held.</summary>
        internal static bool WaitFor(Func<bool> condition, long timeout)
        {
            if (timeout < 0) throw new java.lang.IllegalArgumentException("timeout must not be negative");
            DateTime end = timeout == 0 ? DateTime.MaxValue : DateTime.UtcNow.AddMilliseconds(timeout);
            lock (Sync)
            {
                while (!condition())
                {
                    TimeSpan left = end == DateTime.MaxValue ? TimeSpan.FromMilliseconds(-1) : end - DateTime.UtcNow;
                    if (end != DateTime.MaxValue && left <= TimeSpan.Zero) return false;
                    System.Threading.Monitor.Wait(Sync, left);
                }
                return true;
            }
        }

        /// <summary>Waits until any reader changes after the given version; returns whether one did.</summary>
        internal static bool WaitForChange(int seen, long timeout)
        {
            return WaitFor(() => version != seen, timeout);
        }
    }
}
