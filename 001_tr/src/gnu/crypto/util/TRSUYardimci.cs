/*
 * Turns a message into output by running each full 32-byte block through a counter-driven
 * generator. The block is hashed into the shared key, the key encrypts successive counter values,
 * two such encryptions form the block's output, and two more become the next key. Encrypt drives
 * NextBlock, which calls Reseed and then EncryptBlock, and all of them change one CounterState.
 * Trailing bytes that do not fill a block are returned unchanged beside the result in a
 * CipherResult.
 */
using System;
using System.Runtime.CompilerServices;
using System.Text;
using tr.gov.galrebex.renvevik.raldevia.api.crypto.alg;
using tr.gov.galrebex.renvevik.raldevia.api.crypto;
using tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions;
using tr.gov.galrebex.renvevik.raldevia.api.crypto.@params;
using tr.gov.galrebex.renvevik.raldevia.api.crypto.provider.gnu;
using tr.gov.galrebex.renvevik.raldevia.api.crypto.util;

namespace gnu.crypto.util
{
    internal class TRSUYardimci : java.lang.Object
    {
        /// <summary>
        /// Cipher used by every EncryptBlock call; because it is static and mutable, changing it
        /// affects all instances.
        /// </summary>
        internal static CipherAlg DefaultCipher = CipherAlg.pgw;
        /// <summary>
        /// Created lazily by GetInstance; neither the constructor nor Main sets it.
        /// </summary>
        private static TRSUYardimci instance;
        private CounterState state;
        private const int BlockSize = 32;
        private const int CounterLength = 16;

        public static byte[] Concat(byte[] first, byte[] second)
        {
            byte[] combined = new byte[first.Length + second.Length];
            Array.Copy(first, 0, combined, 0, first.Length);
            Array.Copy(second, 0, combined, first.Length, second.Length);
            return combined;
        }

        public static TRSUYardimci GetInstance()
        {
            if (instance == null)
            {
                instance = new TRSUYardimci();
            }
            return instance;
        }

        /// <summary>
        /// Synchronized locks the instance, so concurrent calls cannot interleave their updates to
        /// the shared key and counter.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public virtual CipherResult Encrypt(byte[] message)
        {
            // Inputs shorter than one block are rejected along with null, so every accepted
            // message yields at least one block.
            if (message == null || message.Length < BlockSize)
            {
                throw new CryptoException("Sifrelenecek mesaj null olamaz!");
            }
            // For 1093 bytes the remainder is 5, so the result holds 1088 bytes from 34 blocks and
            // the last 5 bytes go to the remainder.
            int remainderLength = message.Length % BlockSize;
            byte[] result = new byte[message.Length - remainderLength];
            int blockIndex = 0;
            while ((blockIndex + 1) * BlockSize <= message.Length)
            {
                byte[] block = new byte[BlockSize];
                Array.Copy(message, blockIndex * BlockSize, block, 0, BlockSize);
                // Each plaintext block only seeds the state; the output bytes come from encrypted
                // counters, not from the block itself.
                byte[] output = NextBlock(block);
                Array.Copy(output, 0, result, blockIndex * BlockSize, BlockSize);
                blockIndex++;
            }
            byte[] remainder = new byte[remainderLength];
            Array.Copy(message, message.Length - remainder.Length, remainder, 0, remainder.Length);
            return new CipherResult(result, remainder);
        }

        private TRSUYardimci()
        {
            state = new CounterState(this);
        }

        /// <summary>
        /// Advances the counter five times per call, once in Reseed and once after each of the four
        /// encryptions; the counter only grows, so one instance never encrypts the same counter
        /// value twice.
        /// </summary>
        private byte[] NextBlock(byte[] seed)
        {
            Reseed(seed);
            byte[] firstHalf = EncryptBlock(state.Key, state.GetCounterBytes());
            state.IncrementCounter();
            byte[] secondHalf = EncryptBlock(state.Key, state.GetCounterBytes());
            state.IncrementCounter();
            byte[] output = Concat(firstHalf, secondHalf);
            // The next key comes from the two counters after the output ones, so the key that
            // produced this output is replaced before the method returns.
            byte[] firstKeyHalf = EncryptBlock(state.Key, state.GetCounterBytes());
            state.IncrementCounter();
            byte[] secondKeyHalf = EncryptBlock(state.Key, state.GetCounterBytes());
            state.IncrementCounter();
            state.Key = Concat(firstKeyHalf, secondKeyHalf);
            return output;
        }

        private void Reseed(byte[] input)
        {
            // The new key is hash(hash(key || input) || key || input), so it depends on the old
            // key and, through it, on every earlier input.
            byte[] digest = DigestUtil.digest(DigestAlg.phw, Concat(state.Key, input));
            state.Key = DigestUtil.digest(DigestAlg.phw, Concat(digest, Concat(state.Key, input)));
            state.IncrementCounter();
        }

        private byte[] EncryptBlock(byte[] key, byte[] data)
        {
            // A fresh cipher is built for each call, so no cipher state carries over between
            // blocks; only the key and counter link them.
            BufferedCipher cipher = new BufferedCipher(new GNUEncryptor(DefaultCipher));
            cipher.init(key, (AlgorithmParams)null);
            return cipher.doFinal(data);
        }

        internal static void PrintHex(string label, byte[] data)
        {
            System.Console.Out.Write(label + "(" + data.Length + ")");
            for (int i = 0; i < data.Length; i++)
            {
                // Pads single-digit values with a leading zero, so 0x0a prints as 0a.
                string hex = (data[i] & 0xFF).ToString("x");
                System.Console.Out.Write(" " + (hex.Length != 2 ? "0" + hex : hex));
            }
            System.Console.Out.WriteLine();
        }

        public static void Main(string[] args)
        {
            byte[] message = new byte[1093];
            // Uses its own instance rather than GetInstance, so its state is separate from the
            // shared one.
            TRSUYardimci generator = new TRSUYardimci();
            PrintHex("Anahtar", generator.state.Key);
            PrintHex("Counter", generator.state.GetCounterBytes());
            byte[] seed = new byte[BlockSize];
            using (var rng = System.Security.Cryptography.RandomNumberGenerator.Create())
            {
                rng.GetBytes(seed);
            }
            generator.Reseed(seed);
            PrintHex("Veri ", generator.state.GetCounterBytes());
            PrintHex("Sonuc", generator.EncryptBlock(generator.state.Key, generator.state.GetCounterBytes()));
            CipherResult result = generator.Encrypt(message);
            PrintHex("mSonuc ", result.getmSonuc());
            PrintHex("mKalan", result.getmKalan());
        }
    }

    /// <summary>
    /// Holds the processed bytes and the unprocessed tail that Encrypt returns; both arrays are
    /// stored as given.
    /// </summary>
    public class CipherResult : java.lang.Object
    {
        public virtual byte[] getmKalan()
        {
            return remainder;
        }

        public virtual byte[] getmSonuc()
        {
            return this.result;
        }

        public CipherResult(byte[] aSonuc, byte[] aKalan)
        {
            this.result = aSonuc;
            remainder = aKalan;
        }

        private byte[] result;

        private byte[] remainder;
    }
}
