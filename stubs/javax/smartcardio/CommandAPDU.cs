// Stand-in for javax.smartcardio.CommandAPDU: a command APDU in short or extended form (ISO/IEC 7816-4 cases 1-4).
using System;

namespace javax.smartcardio
{
    public sealed class CommandAPDU : java.lang.Object
    {
        private readonly byte[] apdu;
        private int nc, ne, dataOffset;

        public CommandAPDU(byte[] apdu)
        {
            this.apdu = (byte[])apdu.Clone();
            Parse();
        }

        public CommandAPDU(int cla, int ins, int p1, int p2) : this(cla, ins, p1, p2, null, 0, 0, 0) { }

        public CommandAPDU(int cla, int ins, int p1, int p2, int ne) : this(cla, ins, p1, p2, null, 0, 0, ne) { }

        public CommandAPDU(int cla, int ins, int p1, int p2, byte[] data) : this(cla, ins, p1, p2, data, 0, data == null ? 0 : data.Length, 0) { }

        public CommandAPDU(int cla, int ins, int p1, int p2, byte[] data, int ne) : this(cla, ins, p1, p2, data, 0, data == null ? 0 : data.Length, ne) { }

        public CommandAPDU(int cla, int ins, int p1, int p2, byte[] data, int dataOffset, int dataLength, int ne)
        {
            if (dataLength > 65535) throw new java.lang.IllegalArgumentException("dataLength is too large");
            if (ne < 0 || ne > 65536) throw new java.lang.IllegalArgumentException("ne must not be negative or larger than 65536");
            this.ne = ne;
            nc = dataLength;
            if (dataLength == 0)
            {
                if (ne == 0)
                {
                    apdu = new byte[4];
                }
                else if (ne <= 256)
                {
                    apdu = new byte[5];
                    apdu[4] = (byte)(ne != 256 ? ne : 0);
                }
                else
                {
                    apdu = new byte[7];
                    if (ne != 65536) { apdu[5] = (byte)(ne >> 8); apdu[6] = (byte)ne; }
                }
            }
            else if (ne == 0)
            {
                if (dataLength <= 255)
                {
                    apdu = new byte[5 + dataLength];
                    apdu[4] = (byte)dataLength;
                    this.dataOffset = 5;
                }
                else
                {
                    apdu = new byte[7 + dataLength];
                    apdu[5] = (byte)(dataLength >> 8);
                    apdu[6] = (byte)dataLength;
                    this.dataOffset = 7;
                }
                Array.Copy(data, dataOffset, apdu, this.dataOffset, dataLength);
            }
            else if (dataLength <= 255 && ne <= 256)
            {
                apdu = new byte[6 + dataLength];
                apdu[4] = (byte)dataLength;
                this.dataOffset = 5;
                Array.Copy(data, dataOffset, apdu, 5, dataLength);
                apdu[apdu.Length - 1] = (byte)(ne != 256 ? ne : 0);
            }
            else
            {
                apdu = new byte[9 + dataLength];
                apdu[5] = (byte)(dataLength >> 8);
                apdu[6] = (byte)dataLength;
                this.dataOffset = 7;
                Array.Copy(data, dataOffset, apdu, 7, dataLength);
                if (ne != 65536) { apdu[apdu.Length - 2] = (byte)(ne >> 8); apdu[apdu.Length - 1] = (byte)ne; }
            }
            apdu[0] = (byte)cla;
            apdu[1] = (byte)ins;
            apdu[2] = (byte)p1;
            apdu[3] = (byte)p2;
        }

        private void Parse()
        {
            if (apdu.Length < 4) throw new java.lang.IllegalArgumentException("apdu must be at least 4 bytes long");
            if (apdu.Length == 4) return;
            int l1 = apdu[4] & 0xFF;
            if (apdu.Length == 5)
            {
                ne = l1 == 0 ? 256 : l1;
                return;
            }
            if (l1 != 0)
            {
                if (apdu.Length == 5 + l1) { nc = l1; dataOffset = 5; return; }
                if (apdu.Length == 6 + l1) { nc = l1; dataOffset = 5; int l2 = apdu[apdu.Length - 1] & 0xFF; ne = l2 == 0 ? 256 : l2; return; }
                throw new java.lang.IllegalArgumentException("Invalid APDU: length=" + apdu.Length + ", b1=" + l1);
            }
            if (apdu.Length < 7) throw new java.lang.IllegalArgumentException("Invalid APDU: length=" + apdu.Length + ", b1=" + l1);
            int l23 = ((apdu[5] & 0xFF) << 8) | (apdu[6] & 0xFF);
            if (apdu.Length == 7) { ne = l23 == 0 ? 65536 : l23; return; }
            if (l23 == 0) throw new java.lang.IllegalArgumentException("Invalid APDU: length=" + apdu.Length + ", b1=" + l1 + ", b2||b3=" + l23);
            if (apdu.Length == 7 + l23) { nc = l23; dataOffset = 7; return; }
            if (apdu.Length == 9 + l23)
            {
                nc = l23; dataOffset = 7;
                int le = ((apdu[apdu.Length - 2] & 0xFF) << 8) | (apdu[apdu.Length - 1] & 0xFF);
                ne = le == 0 ? 65536 : le;
                return;
            }
            throw new java.lang.IllegalArgumentException("Invalid APDU: length=" + apdu.Length + ", b1=" + l1 + ", b2||b3=" + l23);
        }

        public int getCLA() { return apdu[0] & 0xFF; }
        public int getINS() { return apdu[1] & 0xFF; }
        public int getP1() { return apdu[2] & 0xFF; }
        public int getP2() { return apdu[3] & 0xFF; }
        public int getNc() { return nc; }
        public int getNe() { return ne; }

        public byte[] getData()
        {
            byte[] data = new byte[nc];
            Array.Copy(apdu, dataOffset, data, 0, nc);
            return data;
        }

        public byte[] getBytes() { return (byte[])apdu.Clone(); }

        public override string toString() { return "CommmandAPDU: " + apdu.Length + " bytes, nc=" + nc + ", ne=" + ne; }
    }
}
