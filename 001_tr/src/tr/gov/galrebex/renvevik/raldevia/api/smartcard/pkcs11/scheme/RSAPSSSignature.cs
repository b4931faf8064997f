/*
 * Verifies an RSA-PSS signature against a precomputed hash and reports the outcome as a boolean.
 * The signature is checked for the modulus byte length, run through the RSA public-key operation,
 * left-padded to the encoded-message length and passed to RSAPSS.decode with one bit fewer than
 * the modulus. A wrong length, a rejected RSA value, a malformed encoding and a digest failure all
 * come back as false, while a null key throws IllegalStateException.
 */
namespace tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.scheme
{
    using System.Runtime.CompilerServices;
    using global::java.math;
    using global::java.security.interfaces;
    using IKVM.Attributes;
    using IKVM.Runtime;
    
    
    #line 5 "typescript/sign/tr/gov/galrebex/renvevik/raldevia/api/smartcard/pkcs11/scheme/RSAPSSSignature.java"
    public class RSAPSSSignature : global::java.lang.Object
    {
        
        #line default
        #line 5 "typescript/sign/tr/gov/galrebex/renvevik/raldevia/api/smartcard/pkcs11/scheme/RSAPSSSignature.java"
        [MethodImpl(MethodImplOptions.NoInlining)]
        public RSAPSSSignature()
        {
        }
        
        #line default
        
        #line 12 "typescript/sign/tr/gov/galrebex/renvevik/raldevia/api/smartcard/pkcs11/scheme/RSAPSSSignature.java"
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Throws(new string[] { "java.lang.IllegalStateException" })]
        public virtual bool verifySignature(byte[] aSignature, global::java.security.PublicKey aPublicKey, byte[] aHash, global::java.security.MessageDigest aDigester, int aSlen)
        {
            if (aPublicKey == null)
            {
                throw new global::java.lang.IllegalStateException();
            }
            byte[] signature = aSignature;
            // The key must be an RSA public key; any other type fails the cast with an exception
            // instead of returning false.
            int modulusBits = ((global::java.security.interfaces.RSAKey)((global::java.security.interfaces.RSAPublicKey)aPublicKey)).getModulus().bitLength();
            int modulusLength = (modulusBits + 7) / 8;
            // A 2048-bit modulus needs exactly 256 signature bytes.
            if (signature.Length != modulusLength)
            {
                return false;
            }
            // Sign argument 1 reads the bytes as a non-negative number even when the first byte
            // has its top bit set.
            global::java.math.BigInteger signatureValue = new global::java.math.BigInteger(1, signature);
            BigInteger bigInteger;
            try
            {
                bigInteger = global::tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.scheme.RSA.verify(aPublicKey, signatureValue);
            }
            catch (global::java.lang.IllegalArgumentException)
            {
                return false;
            }
            // For a 2048-bit modulus, emBits is 2047 and emLength is 256.
            int emBits = modulusBits - 1;
            int emLength = (emBits + 7) / 8;
            byte[] encodedMessage = bigInteger.toByteArray();
            if (encodedMessage.Length > emLength)
            {
                return false;
            }
            // toByteArray drops leading zeros, so a 254-byte result gets two zero bytes in front
            // to restore the fixed length decode expects.
            if (encodedMessage.Length < emLength)
            {
                byte[] padded = new byte[emLength];
                global::java.lang.System.arraycopy(encodedMessage, 0, padded, emLength - encodedMessage.Length, encodedMessage.Length);
                encodedMessage = padded;
            }
            byte[] mHash = aHash;
            bool verified;
            try
            {
                RSAPSS rsapss = new global::tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.scheme.RSAPSS();
                verified = rsapss.decode(mHash, encodedMessage, emBits, aSlen, aDigester);
            }
            catch (global::java.lang.IllegalArgumentException)
            {
                verified = false;
            }
            catch (global::tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.SmartCardException)
            {
                verified = false;
            }
            return verified;
        }
    }
}
