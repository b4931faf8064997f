/*
 * Creates pseudo-random output by chaining block-cipher encryptions over a 64-byte seed. setup
 * chooses the seed source, either an ISeed from the attribute map or a new MemorySeed. Each
 * fillBlock draws a fresh seed and splits it into four 16-byte words. In each round the fourth
 * word is encrypted under a key made from the second and third words. The ciphertext goes to the
 * output, and the ciphertext XORed with the first word becomes the new fourth word as the words
 * shift down. Errors are rethrown as RALDEVIARuntimeException.
 */
using System.Runtime.CompilerServices;
using IKVM.Runtime;
using tr.gov.galrebex.renvevik.raldevia.api.common;
using tr.gov.galrebex.renvevik.raldevia.api.common.crypto;
using tr.gov.galrebex.renvevik.raldevia.api.crypto;
using tr.gov.galrebex.renvevik.raldevia.api.crypto.alg;
using tr.gov.galrebex.renvevik.raldevia.api.crypto.@params;
using tr.gov.galrebex.renvevik.raldevia.api.crypto.provider.gnu;

namespace gnu.crypto.prng
{
    public class CipherSeededPrng : BasePRNG
    {
        internal static string SeedGeneratorName;

        private int outputBytes;

        /// <summary>
        /// Source of seed bytes; it must be set by setup before fillBlock, and clones share the
        /// same object.
        /// </summary>
        private ISeed seed;

        private int outputBits;

        private byte[] output;

        /// <summary>
        /// This is four 16-byte words: the XOR word, two key halves and the block being encrypted.
        /// </summary>
        private const int SeedLength = 64;

        private static string[] stringTable;

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public static void EnsureInitialized()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal CipherSeededPrng() : base(stringTable[1])
        {
            // The default output per fillBlock is 2048 bytes, which is 16384 bits.
            outputBytes = 2048;
            seed = null;
            outputBits = outputBytes * 8;
            output = null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private byte[] EncryptBlock(byte[] keyLeft, byte[] keyRight, byte[] input)
        {
            byte[] array = new byte[32];
            ByteCodeHelper.arraycopy_primitive_1(keyLeft, 0, array, 0, 16);
            ByteCodeHelper.arraycopy_primitive_1(keyRight, 0, array, 16, 16);
            GNUEncryptor.WarmUp();
            BufferedCipher bufferedCipher = new BufferedCipher(new GNUEncryptor(CipherAlg.phg));
            bufferedCipher.init(array, (AlgorithmParams)null);
            byte[] array2 = bufferedCipher.doFinal(input);
            byte[] array3 = new byte[16];
            ByteCodeHelper.arraycopy_primitive_1(array2, 0, array3, 0, 16);
            return array3;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private CipherSeededPrng(CipherSeededPrng other) : this()
        {
            seed = other.seed;
            ndx = other.ndx;
            buffer = (byte[])other.buffer.Clone();
            initialised = other.initialised;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void setup(java.util.Map attributes)
        {
            // A null map or a missing entry falls back to a new MemorySeed; a supplied entry that
            // is not an ISeed fails at the cast.
            if (attributes != null)
            {
                if (attributes.get(SeedGeneratorName) != null)
                {
                    seed = (ISeed)attributes.get(SeedGeneratorName);
                    return;
                }
            }
            seed = new MemorySeed();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void fillBlock()
        {
            try
            {
                byte[] seedBytes = seed.getSeed(SeedLength);
                // Rounds up to whole 128-bit blocks; with the defaults this is (16384 + 127) / 128
                // = 128 blocks, or 2048 output bytes.
                int blockCount = (outputBits + 127) / 128;
                output = new byte[blockCount * 16];
                byte[] array = new byte[16];
                byte[] array2 = new byte[16];
                byte[] array3 = new byte[16];
                byte[] array4 = new byte[16];
                ByteCodeHelper.arraycopy_primitive_1(seedBytes, 0, array, 0, 16);
                ByteCodeHelper.arraycopy_primitive_1(seedBytes, 16, array2, 0, 16);
                ByteCodeHelper.arraycopy_primitive_1(seedBytes, 32, array3, 0, 16);
                ByteCodeHelper.arraycopy_primitive_1(seedBytes, 48, array4, 0, 16);
                int offset = 0;
                for (int block = 0; block < blockCount; block++)
                {
                    byte[] array5 = EncryptBlock(array2, array3, array4);
                    for (int i = 0; i < 16; i++)
                    {
                        // The ciphertext is stored before the XOR below, so the output holds plain
                        // encryption results, while the chained word is the XORed value.
                        ByteCodeHelper.arraycopy_primitive_1(array5, 0, output, offset, 16);
                    }
                    for (int i = 0; i < array5.Length; i++)
                    {
                        array5[i] = (byte)(array5[i] ^ array[i]);
                    }
                    offset += 16;
                    // The words shift down one place, so the next round is keyed by the old third
                    // word and the new word, and it encrypts that new word.
                    array = array2;
                    array2 = array3;
                    array3 = array4;
                    array4 = array5;
                }
            }
            catch (System.Exception ex)
            {
                // .NET exceptions that cannot be mapped to a Java exception are rethrown
                // unchanged; mapped ones are wrapped with a prefix message followed by the cause's
                // message.
                java.lang.Exception cause = ByteCodeHelper.MapException<java.lang.Exception>(ex, ByteCodeHelper.MapFlags.None);
                if (cause == null)
                    throw;
                string message = new java.lang.StringBuilder().append(stringTable[0]).append(cause.getMessage()).toString();
                throw new RALDEVIARuntimeException(message, cause);
            }
            // buffer is replaced only after every block succeeds, so a failed fill leaves the
            // previous buffer in place.
            buffer = output;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object clone()
        {
            return new CipherSeededPrng(this);
        }

        static CipherSeededPrng()
        {
            string[] table = new string[2];
            SeedGeneratorName = Decode("\u000FuIDF\u001BuBEk\u001DdCR");
            table[0] = Decode("/uID99b^OkF");
            table[1] = Decode("\u0018wGG\u007F");
            stringTable = table;
        }

        /// <summary>
        /// Each character is XORed with one of five masks picked by position mod 5, and the result
        /// is interned.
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
                        mask = 124;
                        break;
                    case 1:
                        mask = 16;
                        break;
                    case 2:
                        mask = 44;
                        break;
                    case 3:
                        mask = 32;
                        break;
                    default:
                        mask = 25;
                        break;
                }
                chars[i] = (char)(chars[i] ^ mask);
            }
            return string.Intern(new string(chars));
        }

        /// <summary>
        /// Callers use this name as the map key when passing an ISeed to setup.
        /// </summary>
        public static string SEED_GENERATOR
        {
            get
            {
                return SeedGeneratorName;
            }
        }
    }
}
