/*
 * Wraps outgoing card commands and unwraps card responses with triple-DES secure messaging, using
 * the 24-byte key in secureMessagingKey_ABA. createEncryptedCommand copies a plain command, puts
 * its data behind a tag and a length byte, zero-pads it to whole 8-byte blocks and encrypts it
 * through TriDes. createDecryptedCommand does the reverse on a response that ends in a two-byte
 * status word. It returns either the tagged payload followed by 90 00, or a status word. Both
 * methods read the shared key field, which the constructor only allocates, so the key must be
 * filled in before either method is called.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;
using java.lang;
using java.security;
using javax.crypto;
using javax.crypto.spec;
using tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.akisExceptions;

namespace tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.commands
{
    public class SecureMessaging : Object
    {
        public bool isSecureMessagingActive;

        public PublicKey currentSecureMessagingGeneratingKey;

        /// <summary>
        /// The arcs of the rsaEncryption object identifier (1.2.840.113549.1.1.1), kept as
        /// integers.
        /// </summary>
        public int[] rsa_enc;

        /// <summary>
        /// One key is used in both directions, so commands and responses must be protected under
        /// the same session key.
        /// </summary>
        public byte[] secureMessagingKey_ABA;

        public byte[] AlternateKey;

        [Modifiers(Modifiers.Private | Modifiers.Final)] private byte SECURE_MSG_LE;

        [Modifiers(Modifiers.Private | Modifiers.Final)] private byte SECURE_MSG_TAG;

        [Modifiers(Modifiers.Private | Modifiers.Final)] private byte SECURE_MSG_SW;

        /// <summary>
        /// Four buffers of 162 bytes each, allocated zeroed by the constructor and exposed through
        /// the RSAPubKey1024_* properties.
        /// </summary>
        internal byte[] RsaPubKeyAkis12;

        internal byte[] RsaPubKeyAkis121;

        internal byte[] RsaPubKeyAkis122;

        internal byte[] RsaPubKeyAkis13;

        /// <summary>
        /// Uses DESede in ECB mode with no padding, so the data length must be a multiple of 8 and
        /// each block is handled on its own. Any java.lang.Exception, such as a bad key or length,
        /// is rethrown as a RuntimeException that carries only the original's text.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [ThrowsAttribute(new string[] {
        "tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.akisExceptions.AkisException"
    })]
        public virtual byte[] TriDes(byte[] keysABA, byte[] data, bool encrypt)
        {
            try
            {
                var keySpec = new SecretKeySpec(keysABA, "DESede");
                var cipher = Cipher.getInstance("DESede/ECB/NoPadding");
                cipher.init(encrypt ? Cipher.ENCRYPT_MODE : Cipher.DECRYPT_MODE, keySpec);
                return cipher.doFinal(data);
            }
            catch (Exception ex)
            {
                throw new RuntimeException(ex.toString());
            }
        }

        [LineNumberTable(new byte[]
        {
            159, 162, 136, 135, 135, 159, 17, 109, 141, 104,
            104, 136, byte.MaxValue, 163, 177, 89, byte.MaxValue, 163, 183, 90,
            byte.MaxValue, 163, 179, 89
        })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SecureMessaging()
        {
            isSecureMessagingActive = false;
            currentSecureMessagingGeneratingKey = null;
            rsa_enc = new [] {1, 2, 840, 113549, 1, 1, 1};
            secureMessagingKey_ABA = new byte[24];
            AlternateKey = new byte[24];
            // The signed literals are the unsigned bytes 0x96, 0x86 and 0x99. In the shown code,
            // 0x86 tags encrypted data and 0x99 tags an embedded status word.
            SECURE_MSG_LE = unchecked((byte)(-106));
            SECURE_MSG_TAG = unchecked((byte)(-122));
            SECURE_MSG_SW = unchecked((byte)(-103));
            RsaPubKeyAkis12 = new byte[162];
            RsaPubKeyAkis121 = new byte[162];
            RsaPubKeyAkis122 = new byte[162];
            RsaPubKeyAkis13 = new byte[162];
        }

        /// <summary>
        /// Expects a header of four bytes plus a length byte, followed by data. Example: a 3-byte
        /// body gives padded length 5, rounded up to 8, and the result CLA INS P1 P2 08 followed by
        /// the encryption of 86 03 d1 d2 d3 00 00 00, which is 13 bytes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [ThrowsAttribute(new string[] {
        "tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.akisExceptions.AkisException"
    })]
        public virtual byte[] createEncryptedCommand(byte[] command)
        {
            var buffer = new byte[256];
            ByteCodeHelper.arraycopy_primitive_1(command, 0, buffer, 0, command.Length);
            // Sets bit 0x04 in the first byte of the copy only; the caller's array is left
            // unchanged.
            buffer[0] = (byte) (buffer[0] | 4);

            // The data length comes from the array length, not from the Lc byte, so any trailing
            // byte after the data would be treated as data.
            var dataLength = command.Length - 5;
            // The two extra bytes are for the tag and the length byte. The total is rounded up to
            // a multiple of 8, as TriDes requires.
            var paddedLength = dataLength + 2;

            if (paddedLength % 8 > 0)
            {
                paddedLength += 8 - paddedLength % 8;
            }

            var offset = 4;
            // Replaces the original Lc with the length of the encrypted block. The 256-byte buffer
            // caps how large a command can be.
            buffer[offset++] = (byte) paddedLength;
            buffer[offset++] = SECURE_MSG_TAG;
            buffer[offset++] = (byte) dataLength;

            for (var i = 0; i < dataLength; i++)
            {
                buffer[offset + i] = command[i + 5];
            }

            offset += dataLength;
            var resultLength = paddedLength + 5;

            if (paddedLength > 0)
            {
                // Clears the padding that follows the data, up to the end of the block region.
                for (var i = offset; i < paddedLength + 5; i++)
                {
                    buffer[i] = 0;
                }

                var plain = new byte[paddedLength];
                ByteCodeHelper.arraycopy_primitive_1(buffer, 5, plain, 0, paddedLength);
                var encrypted = TriDes(secureMessagingKey_ABA, plain, true);

                if (encrypted == null)
                {
                    return null;
                }

                ByteCodeHelper.arraycopy_primitive_1(encrypted, 0, buffer, 5, encrypted.Length);
            }

            var result = new byte[resultLength];
            ByteCodeHelper.arraycopy_primitive_1(buffer, 0, result, 0, resultLength);
            return result;
        }

        /// <summary>
        /// Responses shorter than 3 bytes are passed back unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [ThrowsAttribute(new string[] {
        "tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.akisExceptions.AkisException"
    })]
        public virtual byte[] createDecryptedCommand(byte[] response)
        {
            if (response.Length < 3)
            {
                return response;
            }

            var statusWord1 = response[response.Length - 2];
            var statusWord2 = response[response.Length - 1];
            var remainder = response.Length % 8;

            // An error status with a length remainder of 2 or more is returned on its own.
            // Example: a 2-byte-plus response ending in 6A 82 returns 6A 82 and skips decryption.
            if ((statusWord1 != 0x90 || statusWord2 != 0) && statusWord1 != 0x61 && remainder >= 2)
            {
                return new byte[] { statusWord1, statusWord2 };
            }

            // A remainder below 2 drops the stray bytes. Otherwise the last two status bytes are
            // cut off. Example: 18 bytes gives 16 to decrypt, while 24 bytes decrypts all 24.
            var encrypted = new byte[remainder < 2 ? response.Length - remainder : response.Length - 2];
            ByteCodeHelper.arraycopy_primitive_1(response, 0, encrypted, 0, encrypted.Length);
            var decrypted = TriDes(secureMessagingKey_ABA, encrypted, false);

            if (decrypted == null || decrypted.Length == 0)
            {
                return null;
            }

            byte[] result;
            int index;

            // The decrypted block reads tag, length L, then L payload bytes. Example: 86 03 AA BB
            // CC ... becomes AA BB CC 90 00.
            if (decrypted[0] == SECURE_MSG_TAG)
            {
                result = new byte[decrypted[1] + 2];

                for (index = 0; index < result.Length - 2; index++)
                {
                    result[index] = decrypted[index + 2];
                }

                result[index] = 0x90;
                result[index + 1] = 0;

                // An embedded status follows the payload as 99, a length byte, then SW1 and SW2.
                // If it is neither 90 00 nor 61xx, only that status is returned.
                if (index + 2 < decrypted.Length && decrypted[index + 2] == SECURE_MSG_SW)
                {
                    if ((decrypted[index + 4] != 0x90 || decrypted[index + 5] != 0) && decrypted[index + 4] != 0x61)
                    {
                        return new byte[] { decrypted[index + 4], decrypted[index + 5] };
                    }
                }
            }
            else if (decrypted[0] == SECURE_MSG_SW)
            {
                // A status-only block holds the tag and a length byte, then two status bytes at
                // offsets 2 and 3.
                result = new byte[2];

                for (index = 0; index < result.Length; index++)
                {
                    result[index] = decrypted[index + 2];
                }

                // A non-success outer status overrides the status found in the decrypted block.
                if (statusWord1 != 0x90 || statusWord2 != 0)
                {
                    return new byte[] { statusWord1, statusWord2 };
                }
            }
            else
            {
                // An untagged block is returned whole, including any zero padding.
                result = decrypted;
            }

            return result;
        }

        /// <summary>
        /// Each getter returns the stored array itself, so a caller can change its contents in
        /// place.
        /// </summary>
        [Modifiers(Modifiers.Public | Modifiers.Final)]
        public byte[] RSAPubKey1024_Akis12
        {
            [HideFromJava] get => RsaPubKeyAkis12;
            [HideFromJava] private set => RsaPubKeyAkis12 = value;
        }

        [Modifiers(Modifiers.Public | Modifiers.Final)]
        public byte[] RSAPubKey1024_Akis121
        {
            [HideFromJava] get => RsaPubKeyAkis121;
            [HideFromJava] private set => RsaPubKeyAkis121 = value;
        }

        [Modifiers(Modifiers.Public | Modifiers.Final)]
        public byte[] RSAPubKey1024_Akis122
        {
            [HideFromJava] get => RsaPubKeyAkis122;
            [HideFromJava] private set => RsaPubKeyAkis122 = value;
        }

        [Modifiers(Modifiers.Public | Modifiers.Final)]
        public byte[] RSAPubKey1024_Akis13
        {
            [HideFromJava] get => RsaPubKeyAkis13;
            [HideFromJava] private set => RsaPubKeyAkis13 = value;
        }
    }
}
