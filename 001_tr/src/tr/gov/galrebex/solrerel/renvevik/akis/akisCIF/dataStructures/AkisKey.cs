/*
 * Holds a one-byte key identifier paired with a KeyType. The parameterless constructor leaves the
 * identifier at 0 and the type null.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using java.lang;

namespace tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.dataStructures
{
    public class AkisKey : Object
    {
        protected internal byte mKeyID;

        protected internal KeyType mkeyType;

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[]
        {
            159, 140, 131, 104, 103, 103
        })]
        public AkisKey(byte keyID, KeyType keyType)
        {
            // The round trip through sbyte keeps the same bit pattern in an unchecked context, so
            // an ID of 0xC1 is stored as 0xC1.
            var num = (sbyte) keyID;
            mKeyID = (byte) num;
            mkeyType = keyType;
        }

        [LineNumberTable(new byte[]
        {
            159, 149, 104
        })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public AkisKey()
        {
        }

        public virtual byte getKeyID() =>
            (byte) mKeyID;

        public virtual KeyType getKeyType() => mkeyType;
    }
}
