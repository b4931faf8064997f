/*
 * Supplies random bytes by delegating to one java.security.SecureRandom created per instance, and
 * can fill either a whole array or a slice of one.
 */
using System.Runtime.CompilerServices;
using IKVM.Runtime;
using java.security;

namespace tr.gov.galrebex.renvevik.raldevia.api.crypto.provider.sun
{
    public class SUNRandomGenerator : global::java.lang.Object, RandomGenerator
    {
        internal SecureRandom Random;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SUNRandomGenerator()
        {
            Random = new SecureRandom();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void nextBytes(byte[] aBytesToFill)
        {
            Random.nextBytes(aBytesToFill);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void nextBytes(byte[] aBytesToFill, int aOffset, int aLength)
        {
            // Fills a temporary array of exactly aLength bytes and copies it in at aOffset, so
            // bytes outside the slice stay unchanged. For example, offset 4 and length 8 write
            // indices 4 through 11.
            var tmp_aBytesToFill = new byte[aLength];
            Random.nextBytes(tmp_aBytesToFill);
            ByteCodeHelper.arraycopy_primitive_1(tmp_aBytesToFill, 0, aBytesToFill, aOffset, aLength);
        }
    }
}
