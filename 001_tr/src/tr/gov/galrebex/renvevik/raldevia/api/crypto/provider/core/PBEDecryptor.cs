/*
 * Decrypts data under a password-based algorithm by wrapping a second cipher. init accepts only a
 * Java PBEKey. It asks Crypto for a decryptor of the algorithm's underlying cipher, takes that
 * decryptor's internal cipher and initialises it with the same key and parameters. reset, process,
 * doFinal and getBlockSize then forward to that wrapped cipher, so init has to run before any of
 * them. Error texts are unmasked once into a static array when the class loads.
 */
namespace tr.gov.galrebex.renvevik.raldevia.api.crypto.provider.core {
    using System;
    using System.Runtime.CompilerServices;
    using System.Text;
    using java = global::java;
    using javax = global::javax;
    using ikvm.@internal;
    using ikvm.runtime;
    using global::tr.gov.galrebex.renvevik.raldevia.api.crypto.@params;
    using global::tr.gov.galrebex.renvevik.raldevia.api.crypto.alg;
    using global::tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions;
    
    
    public class PBEDecryptor : global::tr.gov.galrebex.renvevik.raldevia.api.crypto.Cipher {
        
        /// <summary>
        /// Set at construction. Its cipher algorithm picks the wrapped cipher, and
        /// getCipherAlgorithm reports it.
        /// </summary>
        private global::tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.PBEAlg pbeAlg;
        
        /// <summary>
        /// Null until init succeeds; each init call replaces it with a newly obtained cipher.
        /// </summary>
        private global::tr.gov.galrebex.renvevik.raldevia.api.crypto.Cipher cipher;
        
        /// <summary>
        /// Index 0 is the prefix of the wrong-key-type error, and index 1 is the full text used
        /// when a raw byte-array key is given.
        /// </summary>
        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
        private static string[] messages;

        public static void InitializeStatics() {
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public PBEDecryptor(global::tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.PBEAlg aPBEAlg) {
            this.pbeAlg = aPBEAlg;
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Throws("tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.CryptoException")]
        public override void init(global::java.security.Key aKey, global::tr.gov.galrebex.renvevik.raldevia.api.crypto.@params.AlgorithmParams aParams) {
            // A null key also fails this test because is returns false for null, and the message
            // then ends with the text null in place of the key's string form.
            if (!(aKey is global::javax.crypto.interfaces.PBEKey)) {
                string s = new global::java.lang.StringBuilder().append(messages[0]).append((object)aKey).toString();
                throw new global::tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.ArgErrorException(s);
            }
            // The wrapped cipher must be obtained first, because it is initialised on the next
            // line with the caller's unchanged key and parameters.
            cipher = Crypto.getDecryptor(pbeAlg.getCipherAlg()).getInternalCipher();
            cipher.init(aKey, aParams);
        }
        
        /// <summary>
        /// Raw byte keys are never accepted: this overload always throws, whatever arguments it
        /// gets, and leaves any earlier wrapped cipher in place.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Throws("tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.CryptoException")]
        public override void init(byte[] aKey, global::tr.gov.galrebex.renvevik.raldevia.api.crypto.@params.AlgorithmParams aParams) {
            string s = messages[1];
            throw new global::tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.ArgErrorException(s);
        }
        
        /// <summary>
        /// Forwards to the wrapped cipher, so it needs a prior successful init.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Throws("tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.CryptoException")]
        public override void reset() {
            cipher.reset();
        }
        
        /// <summary>
        /// Returns whatever the wrapped cipher produces for this chunk, with no extra handling
        /// here.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Throws("tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.CryptoException")]
        public override byte[] process(byte[] aData) {
            return cipher.process(aData);
        }
        
        /// <summary>
        /// Finishing, including any final block, is left entirely to the wrapped cipher.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Throws("tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.CryptoException")]
        public override byte[] doFinal(byte[] aData) {
            return cipher.doFinal(aData);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override int getBlockSize() {
            return cipher.getBlockSize();
        }
        
        /// <summary>
        /// Always false, because this class only decrypts.
        /// </summary>
        public override bool isEncryptor() {
            return false;
        }
        
        /// <summary>
        /// Reports the PBE algorithm itself rather than the underlying cipher algorithm that the
        /// wrapped cipher uses.
        /// </summary>
        public override global::tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.CipherAlg getCipherAlgorithm() {
            return pbeAlg;
        }
        
        /// <summary>
        /// Fills both entries before any method of the class can run, so both messages are always
        /// set when init reads them.
        /// </summary>
        static PBEDecryptor() {
            messages = new string[2];
            messages[0] = RevealText("0+ :~\u0010!v\u000BP<e=>kCe");
            messages[1] = RevealText("0+ :~\u0010!v0w\0iv>j\t 5/w\u001De\u0006\u0019Y\u001C<l{");
        }
        
        /// <summary>
        /// Uses the same scheme as the key class's helper but with its own five masks; for example,
        /// index 3 is XORed with 91, and index 6, as 6 modulo 5 is 1, is XORed with 69.
        /// </summary>
        private static string RevealText(string text) {
            char[] chars = global::java.lang.String.instancehelper_toCharArray(text);
            for (int i = 0; i < chars.Length; i++) {
                int mask;
                switch (i % 5) {
                    case 0:
                        mask = 121;
                        break;
                    case 1:
                        mask = 69;
                        break;
                    case 2:
                        mask = 86;
                        break;
                    case 3:
                        mask = 91;
                        break;
                    default:
                        mask = 18;
                        break;
                }
                chars[i] = (char)(chars[i] ^ mask);
            }
            return global::java.lang.String.instancehelper_intern(global::java.lang.String.newhelper(chars));
        }
    }
}
