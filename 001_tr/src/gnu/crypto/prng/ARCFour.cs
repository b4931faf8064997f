/*
 * Produces an RC4-style keystream as a pseudo-random source on top of BasePRNG. setup must run
 * first: it reads key bytes from the attribute map, runs the key schedule over sbox, then fills a
 * 256-byte buffer. Each later fillBlock call keeps stepping the same sbox, x and y, so the stream
 * carries on from where the previous block stopped. clone copies all of that state, so the copy
 * and the original yield the same following bytes independently.
 */
using System.Runtime.CompilerServices;
using tr.gov.galrebex.renvevik.raldevia.api.common.crypto;

namespace gnu.crypto.prng
{
    public class ARCFour : BasePRNG
    {
        internal static string KeyMaterialName;

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public static void EnsureInitialized()
        {
        }

        public const int ARCFOUR_SBOX_SIZE = 256;

        /// <summary>
        /// Permutation of the values 0..255, built by setup and reshuffled for every output byte;
        /// it stays null until setup runs.
        /// </summary>
        private byte[] sbox;

        /// <summary>
        /// Output-loop index; being a byte, it wraps at 256 on its own.
        /// </summary>
        private byte x;

        private byte y;

        private static string[] stringTable;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ARCFour() : base(stringTable[1])
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void fillBlock()
        {
            for (int i = 0; i < buffer.Length; i++)
            {
                // The byte cast wraps the index, e.g. x = 255 becomes 0, so sbox is never indexed
                // past 255.
                x = (byte)(x + 1);
                y = (byte)(y + sbox[x]);
                byte swap = sbox[x];
                sbox[x] = sbox[y];
                sbox[y] = swap;
                // The sum of two entries can reach 510, so it is masked back into range, e.g. 200
                // + 100 = 300 gives index 44.
                int index = (sbox[x] + sbox[y]) & 255;
                buffer[i] = sbox[index];
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object clone()
        {
            ARCFour result = new ARCFour();
            // The arrays are cloned, not shared, so stepping one generator does not alter the
            // other's permutation or pending buffer.
            result.sbox = sbox != null ? (byte[])sbox.Clone() : null;
            result.x = x;
            result.y = y;
            result.buffer = buffer != null ? (byte[])buffer.Clone() : null;
            result.ndx = ndx;
            result.initialised = initialised;
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void setup(java.util.Map attributes)
        {
            // The key is required under the attribute name exposed by ARCFOUR_KEY_MATERIAL; a
            // missing entry throws IllegalArgumentException.
            byte[] keyMaterial = (byte[])attributes.get(KeyMaterialName);
            if (keyMaterial == null)
            {
                string text = stringTable[0];
                throw new java.lang.IllegalArgumentException(text);
            }
            sbox = new byte[ARCFOUR_SBOX_SIZE];
            x = 0;
            y = 0;
            byte[] keyBlock = new byte[ARCFOUR_SBOX_SIZE];
            for (int i = 0; i < ARCFOUR_SBOX_SIZE; i++)
            {
                sbox[i] = (byte)i;
            }
            // The key is repeated cyclically to fill 256 bytes, e.g. a 5-byte key supplies bytes
            // 0..4 again and again as k wraps to 0. An empty key skips this loop, which avoids an
            // out-of-range read.
            if (keyMaterial.Length > 0)
            {
                int k = 0;
                for (int i = 0; i < ARCFOUR_SBOX_SIZE; i++)
                {
                    keyBlock[i] = keyMaterial[k++];
                    if (k >= keyMaterial.Length)
                        k = 0;
                }
            }
            int j = 0;
            for (int i = 0; i < ARCFOUR_SBOX_SIZE; i++)
            {
                // The sbyte casts can make j negative, but j & 255 still gives the value mod 256,
                // e.g. -3 & 255 = 253.
                j = j + (sbyte)sbox[i] + (sbyte)keyBlock[i];
                byte swap = sbox[i];
                sbox[i] = sbox[j & 255];
                sbox[j & 255] = swap;
            }
            // One block is produced at once so output is ready as soon as setup returns; a
            // LimitReachedException from this first fill is ignored.
            buffer = new byte[ARCFOUR_SBOX_SIZE];
            try
            {
                fillBlock();
            }
            catch (LimitReachedException)
            {
            }
        }

        static ARCFour()
        {
            string[] table = new string[2];
            KeyMaterialName = Decode("");
            table[0] = Decode("TGb`9@G\u0001H\u0013pqR\u0006\u00175~D_");
            table[1] = Decode("tgB@\u0019`g");
            stringTable = table;
        }

        /// <summary>
        /// Each character is XORed with one of five masks picked by its position mod 5, and the
        /// result is interned.
        /// </summary>
        private static string Decode(string text)
        {
            char[] chars = text.ToCharArray();
            for (int i = 0; i < chars.Length; i++)
            {
                int mask;
                switch (i % 5)
                {
                    case 0:
                        mask = 21;
                        break;
                    case 1:
                        mask = 21;
                        break;
                    case 2:
                        mask = 33;
                        break;
                    case 3:
                        mask = 38;
                        break;
                    default:
                        mask = 118;
                        break;
                }
                chars[i] = (char)(chars[i] ^ mask);
            }
            return string.Intern(new string(chars));
        }

        /// <summary>
        /// Callers use this name as the map key when passing key material to setup.
        /// </summary>
        public static string ARCFOUR_KEY_MATERIAL
        {
            get
            {
                return KeyMaterialName;
            }
        }
    }
}
