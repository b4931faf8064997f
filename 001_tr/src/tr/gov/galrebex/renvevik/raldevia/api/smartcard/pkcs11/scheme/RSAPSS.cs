/*
 * Checks an EMSA-PSS encoded message against a message hash, following the PKCS#1 verification
 * steps. The static constructor fills an error-message table by XOR-ing each character with a key
 * that repeats every five positions, and decode takes its messages from that table by index.
 * decode unmasks the data block with an MGF1 mask derived from the embedded hash, checks the zero
 * padding and the 1 separator, extracts the salt, then rehashes and compares. One digester serves
 * both MGF1 and the final hash.
 */
namespace tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.scheme
{
    using System.Runtime.CompilerServices;
    using IKVM.Attributes;
    using IKVM.Runtime;
    
    
    #line 5 "typescript/sign/tr/gov/galrebex/renvevik/raldevia/api/smartcard/pkcs11/scheme/RSAPSS.java"
    public class RSAPSS : global::java.lang.Object
    {
        
        #line default
        private static string[] ErrorMessages;
        
        static RSAPSS()
        {
            string[] messages = new string[3];
            messages[0] = DecodeString("");
            messages[1] = DecodeString("");
            messages[2] = DecodeString("y1\u000B\u0018");
            ErrorMessages = messages;
        }
        
        private static string DecodeString(string text)
        {
            char[] chars = text.ToCharArray();
            for (int index = 0; index < chars.Length; index++)
            {
                chars[index] = (char)(chars[index] ^ KeyAt(index));
            }
            return string.Intern(new string(chars));
        }
        
        private static int KeyAt(int index)
        {
            switch (index % 5)
            {
                case 0:
                    return 10;
                case 1:
                    return 125;
                case 2:
                    return 110;
                case 3:
                    return 118;
                default:
                    return 121;
            }
        }
        
        #line 39 "typescript/sign/tr/gov/galrebex/renvevik/raldevia/api/smartcard/pkcs11/scheme/RSAPSS.java"
        [MethodImpl(MethodImplOptions.NoInlining)]
        public RSAPSS()
        {
        }
        
        #line default
        
        #line 54 "typescript/sign/tr/gov/galrebex/renvevik/raldevia/api/smartcard/pkcs11/scheme/RSAPSS.java"
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.SmartCardException" })]
        public virtual bool decode(byte[] mHash, byte[] EM, int emBits, int sLen, global::java.security.MessageDigest aDigester)
        {
            if (sLen < 0)
            {
                throw new global::java.lang.IllegalArgumentException(global::tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.scheme.RSAPSS.ErrorMessages[2]);
            }
            int hashLength = mHash.Length;
            // The block must hold the hash, the salt and the fixed bytes; for example, a 32-byte
            // hash with a 32-byte salt needs emBits of at least 8*32 + 8*32 + 9 = 521.
            if (emBits < 8 * hashLength + 8 * sLen + 9)
            {
                throw new global::java.lang.IllegalArgumentException(global::tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.scheme.RSAPSS.ErrorMessages[0]);
            }
            int emLength = (emBits + 7) / 8;
            // The final byte of the array must be the 188 (0xBC) trailer.
            if (EM[EM.Length - 1] != 188)
            {
                return false;
            }
            // The 8*emLength-emBits top bits of the first byte must be zero; for emBits 2047 and
            // emLength 256 one bit is unused, so the mask is 255<<7 and a first byte of 0x80
            // fails.
            if (((sbyte)EM[0] & (255 << (8 - (8 * emLength - emBits)))) != 0)
            {
                return false;
            }
            // With emLength 256 and a 32-byte hash, bytes 0-222 are the masked data, bytes 223-254
            // are the hash, and the trailer sits at 255.
            byte[] maskedDB = new byte[emLength - hashLength - 1];
            byte[] hash = new byte[hashLength];
            global::java.lang.System.arraycopy(EM, 0, maskedDB, 0, emLength - hashLength - 1);
            global::java.lang.System.arraycopy(EM, emLength - hashLength - 1, hash, 0, hashLength);
            global::tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.scheme.MGF1 mgf = new global::tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.scheme.MGF1(aDigester);
            byte[] dbMask;
            try
            {
                dbMask = mgf.generateMask(hash, emLength - hashLength - 1);
            }
            catch (global::java.security.DigestException ex)
            {
                throw new global::tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.SmartCardException(global::tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.scheme.RSAPSS.ErrorMessages[1], ex);
            }
            int i = 0;
            while (i < maskedDB.Length)
            {
                maskedDB[i] = (byte)(maskedDB[i] ^ dbMask[i]);
                i++;
            }
            // The mask also covers the unused top bits, so they are cleared again after unmasking.
            maskedDB[0] = (byte)(maskedDB[0] & (255 >> (8 * emLength - emBits)));
            // Continuing the example with a 32-byte salt, bytes 0-189 must be 0, byte 190 must be
            // 1, and the salt fills bytes 191-222.
            for (i = 0; i < emLength - hashLength - sLen - 2; i++)
            {
                if (maskedDB[i] != 0)
                {
                    return false;
                }
            }
            if (maskedDB[i] != 1)
            {
                return false;
            }
            byte[] salt = new byte[sLen];
            global::java.lang.System.arraycopy(maskedDB, maskedDB.Length - sLen, salt, 0, sLen);
            // Reset drops any state left in the digester, which MGF1 also used, before the final
            // hash is built.
            aDigester.reset();
            byte[] computedHash;
            // Eight zero bytes, the message hash and the salt are hashed while holding the
            // digester's lock, so other code that locks the same object cannot interleave updates.
            lock (aDigester)
            {
                i = 0;
                while (i < 8)
                {
                    aDigester.update((byte)0);
                    i++;
                }
                aDigester.update(mHash, 0, hashLength);
                aDigester.update(salt, 0, sLen);
                computedHash = aDigester.digest();
            }
            return global::java.util.Arrays.equals(hash, computedHash);
        }
    }
}
