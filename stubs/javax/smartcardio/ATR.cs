// Stand-in for javax.smartcardio.ATR: a card's answer to reset and its historical bytes (ISO/IEC 7816-3).
using System;

namespace javax.smartcardio
{
    public sealed class ATR : java.lang.Object
    {
        private readonly byte[] atr;
        private int startHistorical, nHistorical;

        public ATR(byte[] atr)
        {
            this.atr = (byte[])atr.Clone();
            ParseHistorical();
        }

        /// <summary>
        /// T0's low nibble counts the historical bytes; they follow the interface bytes, which
        /// each Y nibble (TA..TD present bits) announces.
        /// </summary>
        private void ParseHistorical()
        {
            if (atr.Length < 2 || (atr[0] != 0x3B && atr[0] != 0x3F))
                return;
            int t0 = atr[1] & 0xFF;
            int n = t0 & 0x0F;
            int i = 1;
            int y = t0;
            while (true)
            {
                int next = i;
                if ((y & 0x10) != 0) next++;
                if ((y & 0x20) != 0) next++;
                if ((y & 0x40) != 0) next++;
                if ((y & 0x80) != 0)
                {
                    next++;
                    if (next >= atr.Length) return;
                    y = atr[next] & 0xFF;
                    i = next;
                    continue;
                }
                i = next;
                break;
            }
            int start = i + 1;
            if (start + n > atr.Length) return;
            startHistorical = start;
            nHistorical = n;
        }

        public byte[] getBytes() { return (byte[])atr.Clone(); }

        public byte[] getHistoricalBytes()
        {
            byte[] h = new byte[nHistorical];
            Array.Copy(atr, startHistorical, h, 0, nHistorical);
            return h;
        }

        public override bool equals(object obj)
        {
            return obj is ATR other && ((System.Collections.IStructuralEquatable)atr).Equals(other.atr, System.Collections.StructuralComparisons.StructuralEqualityComparer);
        }

        public override int hashCode() { return ((System.Collections.IStructuralEquatable)atr).GetHashCode(System.Collections.StructuralComparisons.StructuralEqualityComparer); }

        public override string toString() { return "ATR: " + atr.Length + " bytes"; }
    }
}
