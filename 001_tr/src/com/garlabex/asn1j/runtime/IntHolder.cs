/*
 * Mutable int box that decode fills, for example elemLength receiving element lengths.
 */
namespace com.garlabex.asn1j.runtime
{
    public sealed class IntHolder : java.lang.Object
    {
        public int value = 0;

        public IntHolder()
        {
        }

        public IntHolder(int i)
        {
            value = i;
        }
    }
}
