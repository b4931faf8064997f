// Stand-in for javax.smartcardio.ResponseAPDU: response data followed by the status word SW1 SW2.
using System;

namespace javax.smartcardio
{
    public sealed class ResponseAPDU : java.lang.Object
    {
        private readonly byte[] apdu;

        public ResponseAPDU(byte[] apdu)
        {
            if (apdu.Length < 2) throw new java.lang.IllegalArgumentException("apdu must be at least 2 bytes long");
            this.apdu = (byte[])apdu.Clone();
        }

        public int getNr() { return apdu.Length - 2; }

        public byte[] getData()
        {
            byte[] data = new byte[apdu.Length - 2];
            Array.Copy(apdu, 0, data, 0, data.Length);
            return data;
        }

        public int getSW1() { return apdu[apdu.Length - 2] & 0xFF; }
        public int getSW2() { return apdu[apdu.Length - 1] & 0xFF; }
        public int getSW() { return (getSW1() << 8) | getSW2(); }
        public byte[] getBytes() { return (byte[])apdu.Clone(); }

        public override string toString() { return "ResponseAPDU: " + apdu.Length + " bytes, SW=" + getSW().ToString("x"); }
    }
}
