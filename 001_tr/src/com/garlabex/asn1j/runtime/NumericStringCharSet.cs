/*
 * Describes the ASN.1 NumericString character set: eleven characters, space plus the digits 0 to
 * 9. getCharAtIndex and getCharIndex map back and forth between an index from 0 to 10 and a
 * character code, and validate checks a whole string against the same set.
 */
using com.garlabex.asn1j.runtime;

namespace com.garlabex.asn1j.runtime
{
    internal class NumericStringCharSet : Asn1CharSet
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void ResetState()
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public NumericStringCharSet()
            : base(11){
            }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override int getCharAtIndex(int index)
        {
            if (index == 0)
            {
                return 32;
            }
            if (index < 11)
            {
                // Indices 1 to 10 map to codes 48 to 57, the digits; for example, index 3 gives
                // 50, which is '2'.
                return 47 + index;
            }
            string text = message;
            long value = index;
            // Negative indices and indices of 11 or more reach this throw, which carries the
            // rejected index.
            throw new Asn1ConsVioException(text, value);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override int getCharIndex(int ch)
        {
            if (ch == 32)
            {
                return 0;
            }
            if (ch >= 48 && ch <= 57)
            {
                // '0' (48) becomes 1 and '9' (57) becomes 10.
                return ch - 47;
            }
            string text = message;
            long value = ch;
            throw new Asn1ConsVioException(text, value);
        }

        public override int getMaxValue()
        {
            return 57;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override bool validate(string text)
        {
            int flag = Asn1Exception.ShowDecodeOffset ? 1 : 0;
            int length = text.Length;
            int i = 0;
            do
            {
                if (i >= length)
                {
                    break;
                }
                int ch = text[i];
                // Any code other than 32 or 48 to 57 fails the string; an empty string passes
                // because the loop exits at once.
                if ((ch < 48 && ch != 32) || ch > 57)
                {
                    return false;
                }
                i++;
            } while (true);
            return true;
        }

        private static string message = null;
    }
}
