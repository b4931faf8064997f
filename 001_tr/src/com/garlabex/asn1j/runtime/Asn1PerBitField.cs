/*
 * Holds a named span of bits as a start offset and a length in bits, with setters that change
 * either value without any range checks.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;

namespace com.garlabex.asn1j.runtime
{
    public class Asn1PerBitField : object
    {
        private string name;

        private int bitOffset;

        private int bitCount;

        /// <summary>
        /// The name is stored as given; i is the bit offset and i2 the bit count.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Asn1PerBitField(string str, int i, int i2)
        {
            this.name = str;
            bitOffset = i;
            bitCount = i2;
        }

        public virtual int getBitCount()
        {
            return bitCount;
        }

        public virtual int getBitOffset()
        {
            return bitOffset;
        }

        public virtual string getName()
        {
            return name;
        }

        public virtual void setBitCount(int i)
        {
            bitCount = i;
        }

        /// <summary>
        /// Takes the count first and the offset second, the reverse of the constructor's order of
        /// offset then count.
        /// </summary>
        public virtual void setBitCountAndOffset(int i, int i2)
        {
            bitCount = i;
            bitOffset = i2;
        }

        public virtual void setBitOffset(int i)
        {
            bitOffset = i;
        }
    }
}
