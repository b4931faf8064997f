/*
 * Forwards every byte write, flush and close to a wrapped java.io OutputStream, and adds helpers
 * that write 16-bit and 32-bit integers most significant byte first through the single-byte write.
 * Each stream owns one Asn1Context, created in the constructor and handed out by getContext.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;
using OutputStream = java.io.OutputStream;

namespace com.garlabex.asn1j.runtime
{
    public abstract class Asn1OutputStream : OutputStream
    {
        private Asn1Context context;

        /// <summary>
        /// Target of all writes, flush and close; it is set once by the constructor and can be
        /// reached from subclasses.
        /// </summary>
        protected internal OutputStream UnderlyingStream;

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Throws(new string[]
			{
				"java.io.IOException"
			})]
        public override void write(byte[] b, int off, int len)
        {
            UnderlyingStream.write(b, off, len);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Throws(new string[]
			{
				"java.io.IOException"
			})]
        public virtual void write2Bytes(int i)
        {
            // High byte first: 0x1234 writes 0x12 then 0x34. The wrapped stream keeps only the low
            // eight bits of each int, so bits above 16 are dropped.
            write(i >> 8);
            write(i);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Throws(new string[]
			{
				"java.io.IOException"
			})]
        public override void write(byte[] b)
        {
            UnderlyingStream.write(b);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Throws(new string[]
			{
				"java.io.IOException"
			})]
        public override void write(int b)
        {
            UnderlyingStream.write(b);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Asn1OutputStream(OutputStream os)
        {
            context = new Asn1Context();
            this.UnderlyingStream = os;
        }

        public virtual Asn1Context getContext()
        {
            return context;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Throws(new string[]
			{
				"java.io.IOException"
			})]
        public virtual void write4Bytes(int i)
        {
            // Big-endian order: 0x01020304 becomes the bytes 01, 02, 03, 04, because each shift
            // leaves the wanted byte in the low eight bits.
            write(i >> 24);
            write(i >> 16);
            write(i >> 8);
            write(i);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Throws(new string[]
			{
				"java.io.IOException"
			})]
        public override void close()
        {
            UnderlyingStream.close();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Throws(new string[]
			{
				"java.io.IOException"
			})]
        public override void flush()
        {
            UnderlyingStream.flush();
        }
    }
}
