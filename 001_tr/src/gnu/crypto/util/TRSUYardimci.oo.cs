/*
 * Holds the key and the arbitrary-precision counter that TRSUYardimci reads and advances, and
 * renders the counter as a 16-byte block of decimal digit values for encryption.
 */
using System;

namespace gnu.crypto.util
{
    internal class CounterState : java.lang.Object
    {
        internal readonly global::java.math.BigInteger Step;
        internal global::java.math.BigInteger Counter;
        internal byte[] Key;
        internal readonly TRSUYardimci Owner;

        internal CounterState(TRSUYardimci owner)
        {
            Owner = owner;
            Step = new global::java.math.BigInteger("1");
            Counter = new global::java.math.BigInteger("0", 10);
            // Placeholder for the 32-byte initial key.
            Key = new byte[] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };
        }

        internal virtual byte[] GetCounterBytes()
        {
            // Subtracting the ASCII code of '0' turns each digit into a value from 0 to 9, and the
            // digits are right-aligned, so counter 123 gives thirteen zero bytes followed by 1, 2,
            // 3. More than 16 digits makes the destination offset negative, and Array.Copy throws.
            byte[] digits = global::java.lang.String.instancehelper_getBytes(Counter.toString(10));
            for (int i = 0; i < digits.Length; i++)
            {
                if ((sbyte)digits[i] > 0)
                {
                    digits[i] = (byte)(sbyte)((sbyte)digits[i] - 48);
                }
            }
            byte[] counterBytes = new byte[16];
            Array.Copy(digits, 0, counterBytes, 16 - digits.Length, digits.Length);
            return counterBytes;
        }

        internal virtual void IncrementCounter()
        {
            // Step is fixed at one, so each call raises the counter by exactly one.
            Counter = Counter.add(Step);
        }
    }
}
